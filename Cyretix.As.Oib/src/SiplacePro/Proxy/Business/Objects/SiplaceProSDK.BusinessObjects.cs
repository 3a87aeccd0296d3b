/*
 * Acts as the client-side proxy for a printer board object held by a remote service. Constructors
 * and Load fetch or create the server object over a service channel. LoadData copies the returned
 * data contract into this instance and its Comments and ExternalLinks collections, and change
 * handlers push collection edits back to the service. Constructors, Load, Reload and LoadObjects
 * wrap their remote call in a retry loop bounded by the session's MaxNumberOfRetryAttempts, which
 * forces a liveness check while the service is marked down. LockObject is held around LoadData and
 * each instance's remote calls, and search, notification and hierarchy methods walk this object,
 * then Comments, then ExternalLinks, before falling back to the On... hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using UIType = Cyretix.As.Oib.SiplacePro.Proxy.Types;



    // Class Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterBoard 

    [Serializable, SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class PrinterBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Attributes

        /// <summary>
        /// Comment texts keyed by an Int32, each entry also carrying an Int64 record id from the
        /// server. It is created on the first LoadData and updated in place on later loads, so it
        /// stays null until data has been loaded.
        /// </summary>
        private DictionaryProxy<Int32, System.String> _fieldComments;
        /// <summary>
        /// Ordered external link objects; like _fieldComments it is built on the first LoadData and
        /// reused afterwards, and it gets change handlers only when this object is not a resource
        /// object.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        #endregion
        #region Methods
        /// <summary>
        /// Runs after binary deserialization, when field values exist but no session is attached
        /// yet. The session must be set first because the cache call and the parent fixup below
        /// both go through it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Binds the instance to the session reserved for deserialization, not to the session
            // that originally created it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are registered here, and only when a session was obtained;
            // other objects are not placed in the static cache.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Runs last, so parent links are restored only after the object is bound to its
            // session and, if a resource object, cached.
            SetParentsAfterDeserialization();
        }
        #region Constructors

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PrinterBoard(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBoard(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoard()
            : base()
        {
            // Every public constructor has this shape: open a TransactionScope on the session,
            // take LockObject, and retry the create call until it succeeds or count reaches
            // MaxNumberOfRetryAttempts. Commit is reached only when no exception escapes the loop;
            // an unexpected exception rethrown inside skips it and the using block disposes the
            // scope.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                // Attempt counter that this method never changes itself; it is only altered
                // through the ref arguments to ReliableChannelHelper, so those calls decide how
                // many passes the loop makes.
                Int32 count = 0;
                lock (LockObject)
                {
                    // Exits by break after a successful create, or when count reaches
                    // MaxNumberOfRetryAttempts. With a limit of 3 and three counted failures,
                    // control leaves the loop and goes on to Commit without LoadData having run.
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked down and the session is not still
                            // initializing, a liveness check replaces the remote call for this
                            // pass; continue restarts the loop so the check's effect on
                            // IsServiceAlive and count is seen before the next attempt.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            // With no folder given, the object is created in the session's
                            // temporary folder for the PrinterBoard server type, identified by its
                            // Int64 OID.
                            Int64 id = SessionInstance.GetTempFolder(ObjectServerType.PrinterBoard).OID_Long;
                            // The service creates the object and returns its data contract, which
                            // LoadData copies into this instance, its collections and the
                            // session's object cache.
                            this.LoadData(GetChannel().CreateFromFolder_Long(id));
                            // A successful call marks the service alive, so later calls on this
                            // session skip the liveness check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            // Communication failures go to the shared handler, which receives
                            // count by reference and so decides whether the loop tries again or
                            // ends.
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            // Socket errors get the same retry handling as communication errors.
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown at once without a retry,
                            // which also skips Commit.
                            Logger.DoLog("PrinterBoard(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // Reached once the loop ends without an escaping exception, finishing the
                // transaction opened at the top.
                rollback.Commit();
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PrinterBoard(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBoardProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoard(Folder folder)
            : base()
        {
            // Same retry and transaction pattern as the parameterless constructor, but the new
            // object is created in the caller's folder instead of the temporary folder.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                Int32 count = 0;
                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            // folder must not be null: its OID_Long is read inside the try, so a
                            // null folder raises NullReferenceException, which falls to the
                            // general catch and is logged and rethrown without a retry.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                rollback.Commit();
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PrinterBoard(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBoard(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoard(System.String strName,System.String strUserText)
            : base()
        {
            // Creates the object in the temporary folder with an initial name and user text, using
            // the same retry and transaction handling.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                Int32 count = 0;
                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            Int64 id = SessionInstance.GetTempFolder(ObjectServerType.PrinterBoard).OID_Long;
                            // Name and user text are passed to the service exactly as received,
                            // including null or empty values.
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(id,strName,strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoard(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                rollback.Commit();
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoard(Folder folder,System.String strName,System.String strUserText)
            : base()
        {
            // Combines an explicit folder with name and user text; the folder OID and both strings
            // go to a single service call.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                Int32 count = 0;
                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            // A null folder fails here with NullReferenceException and is rethrown
                            // from the general catch without a retry.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                rollback.Commit();
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use PrinterBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoard(Folder folder,System.String strName)
            : base()
        {
            // Creates the object in the given folder with only a name; no user text is sent.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                Int32 count = 0;
                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            // The folder OID and the name are the only inputs the service receives
                            // for this variant.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                rollback.Commit();
            }
        }

        /// <summary>
        /// Session-aware counterpart of the parameterless constructor: base(session) attaches the
        /// given session, so SessionInstance below supplies the transaction, retry limit, temporary
        /// folder and channel.
        /// </summary>
        public PrinterBoard(Session session)
            : base(session)
        {
            using (var rollback = new TransactionScope(SessionInstance))
            {
                Int32 count = 0;
                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            // The temporary folder is looked up through this object's own session,
                            // not through any shared default.
                            Int64 id = SessionInstance.GetTempFolder(ObjectServerType.PrinterBoard).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolder_Long(id));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoard(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                rollback.Commit();
            }
        }
        /// <summary>
        /// Creates the object in the given folder through the supplied session, with the usual
        /// retry loop.
        /// </summary>
        public PrinterBoard(Folder folder, Session session)
            : base(session)
        {
            using (var rollback = new TransactionScope(SessionInstance))
            {
                Int32 count = 0;
                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            // folder.OID_Long is read on each attempt, so a null folder ends
                            // construction with a rethrown NullReferenceException.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                rollback.Commit();
            }
        }
        /// <summary>
        /// Temporary-folder creation with name and user text, bound to the supplied session.
        /// </summary>
        public PrinterBoard(System.String strName,System.String strUserText, Session session)
            : base(session)
        {
            using (var rollback = new TransactionScope(SessionInstance))
            {
                Int32 count = 0;
                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            Int64 id = SessionInstance.GetTempFolder(ObjectServerType.PrinterBoard).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(id,strName,strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoard(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                rollback.Commit();
            }
        }
        /// <summary>
        /// Folder, name and user text variant bound to the supplied session.
        /// </summary>
        public PrinterBoard(Folder folder,System.String strName,System.String strUserText, Session session)
            : base(session)
        {
            using (var rollback = new TransactionScope(SessionInstance))
            {
                Int32 count = 0;
                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                rollback.Commit();
            }
        }
        /// <summary>
        /// Folder and name variant bound to the supplied session; no user text is sent.
        /// </summary>
        public PrinterBoard(Folder folder,System.String strName, Session session)
            : base(session)
        {
            using (var rollback = new TransactionScope(SessionInstance))
            {
                Int32 count = 0;
                lock (LockObject)
                {
                    while (count < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                                continue;
                            }

                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                rollback.Commit();
            }
        }
        /// <summary>
        /// Wraps an existing server object by OID. Unlike the public constructors it opens no
        /// TransactionScope; Load fetches the object with its own retry loop.
        /// </summary>
        internal PrinterBoard(Int64 nOid, Session session) : base(session)
        {
            this.Load(nOid);
        }

        /// <summary>
        /// Same as the OID constructor but locates the existing object by a path string.
        /// </summary>
        internal PrinterBoard(String strPath, Session session) : base(session)
        {
            this.Load(strPath);
        }

        /// <summary>
        /// Builds the proxy from a data contract already received, making no remote call;
        /// LoadObjects uses this for objects fetched in bulk.
        /// </summary>
        internal PrinterBoard(Contracts.Data.Business.Objects.PrinterBoard dataObject, Session session)
            : base(session)
        {
            this.LoadData(dataObject);
        }
        
        /// <summary>
        /// The explicit cast throws InvalidCastException when dataObject is not a PrinterBoard data
        /// contract, so only that type may be passed.
        /// </summary>
        internal PrinterBoard(Contracts.Data.Architecture.BaseClasses.NamedObjectBase dataObject, Session session)
            : base(session)
        {
            this.LoadData((Contracts.Data.Business.Objects.PrinterBoard)dataObject);
        }
        
        
        /// <summary>
        /// Resolves many OIDs at once: cached instances come from the session cache and one
        /// LoadMultiple request fetches the rest. Example: ids [5, 7, 9] with 7 cached gives {7}
        /// from the cache, the list shrinks to [5, 9], and only those two are requested. The
        /// caller's list is modified in place.
        /// </summary>
        internal static Dictionary<Int64, NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, Session session)
        {
            // Capacity is the requested count, the most entries the result can hold.
            Dictionary<Int64, NamedObjectBase> resultsObjects = new Dictionary<Int64, NamedObjectBase>(idsOfObjects.Count);            
            Dictionary<Int64, Contracts.Data.Business.Objects.PrinterBoard> resultsDataObjects = null;

            //load objects from the cache
            foreach (Int64 nOid in idsOfObjects)
            {
                // The as cast drops a cached object of another type, so that OID is fetched from
                // the service instead.
                PrinterBoard obj = session.ObjectCache.GetServerObject(nOid) as PrinterBoard;
                // Dictionary.Add throws ArgumentException if the same cached OID appears twice in
                // idsOfObjects.
                if (obj != null) resultsObjects.Add(nOid, obj);
            }
            //remove found objects from the list            
            foreach (KeyValuePair<Int64, NamedObjectBase> kvp in resultsObjects) idsOfObjects.Remove(kvp.Key);

            //If all was in the cache, return the result.
            if (idsOfObjects.Count == 0) return resultsObjects;

            //Otherwise, call the service for the remaining objects
            Int32 count = 0;

            // Same retry rule as the constructors but driven directly by the session parameter,
            // and with no LockObject because no instance exists yet.
            while (count < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The liveness check and the attempt counter belong to the given session, so a
                    // down service affects every caller sharing it.
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                        continue;
                    }
                    
                    // One request returns a dictionary keyed by OID for all remaining ids; the
                    // channel is fetched from SessionManager here because GetChannel needs an
                    // instance.
                    resultsDataObjects = SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinterBoard>("IPrinterBoard", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    // Failures here retry the bulk request as a whole; there is no per-id retry.
                    ReliableChannelHelper.HandleCommunicationError(ref count, cex, session);
                }
                catch (SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref count, sex, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("PrinterBoard.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            //No results
            if (resultsDataObjects == null) return resultsObjects;

            //Add the missing objects to the results
            foreach (KeyValuePair<Int64, Contracts.Data.Business.Objects.PrinterBoard> kvp in resultsDataObjects)
            {
                // An entry with a null value is skipped, leaving that OID absent from the result
                // rather than mapped to null.
                if ((kvp.Value as Contracts.Data.Business.Objects.PrinterBoard) != null)
                {
                    // Each wrapper goes through LoadData, which also registers it in the session's
                    // object cache.
                    PrinterBoard obj = new PrinterBoard((Contracts.Data.Business.Objects.PrinterBoard)kvp.Value, session);
                    resultsObjects.Add(kvp.Key, obj);
                }
            }

            // Holds cached and freshly loaded objects together; if the retries ran out without a
            // response, only the cached ones.
            return resultsObjects;
        }

        



        #endregion Constructors
        /// <summary>
        /// Fetches an existing object by OID with the retry loop, holding LockObject throughout,
        /// and opens no transaction.
        /// </summary>
        private void Load(Int64 nOid)
        {
            Int32 count = 0;

            lock (LockObject)
            {
                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            continue;
                        }

                        // LoadNi_Long returns the data contract for the OID, which LoadData
                        // applies to this instance.
                        this.LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterBoard.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Path-based counterpart of Load(Int64); the path string is sent to the service as given.
        /// </summary>
        private void Load(String strPath)
        {
            Int32 count = 0;

            lock (LockObject)
            {
                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            continue;
                        }

                        // LoadNi is the path-based service call; its result is applied the same
                        // way as the OID load.
                        this.LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterBoard.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Entry point used through the base type: data of any other contract type is ignored
        /// without error because the as cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.PrinterBoard obj = data as Contracts.Data.Business.Objects.PrinterBoard;

            if (obj != null) this.LoadData(obj);
        }
        
        /// <summary>
        /// Copies a data contract into this proxy: resolves the OID, updates base fields, caches
        /// the object, then brings both collections in line with the data and sets IsLoaded.
        /// Callers that already hold LockObject can call this because C# lock is reentrant on the
        /// same thread.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.PrinterBoard data)
        {
            lock (LockObject)
            {
                // data must not be null; its OID is read here before any other check.
                Logger.DoLog("Loading PrinterBoard with OID: {0}", data.OID_Long);

                // A resource object is loaded only once; later calls, including Reload, return
                // here and leave its state untouched.
                if (IsLoaded && IsResourceObject == true)
                {
                    return;
                }

                // Cleared for the duration of the load, so if anything below throws, IsLoaded
                // stays false.
                IsLoaded = false;

                // A negative OID that the session has mapped is replaced by its mapped value
                // before use; for example -3 mapped to 1200 makes this object and its cache entry
                // use 1200. The data contract itself is changed, and an unmapped negative OID is
                // kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data);

                // Cached under the resolved OID after base.LoadData, so the cached instance
                // already carries its base fields.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                if (_fieldComments == null) 
                {
                    // A single false entry is passed to the dictionary proxy as its delete policy
                    // list; its effect is decided inside DictionaryProxy.
                    List<Boolean> deletePolicyDescriptors = new List<Boolean>();
                    deletePolicyDescriptors.Add(false);
                    // Resource objects get a proxy with no association id and no handlers, so
                    // edits to their Comments trigger no service calls from this class.
                    if (IsResourceObject == true)
                    {
                        _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, false, deletePolicyDescriptors);
                    }
                    else
                    {
                        // Other objects bind the dictionary to its association id and route add,
                        // remove and clear to the handlers below, which forward each change to the
                        // service.
                        _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, AssociationId.PrinterBoard_m_spComments, false, deletePolicyDescriptors);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(this.OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(this.OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(this.OnCommentsClearing);
                    }
                    // Load associated collection
                    if (data.Comments_CR_Long != null)
                    {
                        // Each record maps a key to a pair of record id and text; the record id is
                        // stored alongside the text so later loads can tell whether an entry
                        // changed.
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, System.String>> dataCollectionRecord in data.Comments_CR_Long)
                        {
                            _fieldComments.AddInternal(dataCollectionRecord.Key, dataCollectionRecord.Value.Value, dataCollectionRecord.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // Later loads update the existing dictionary in place. The helper supplies
                        // keys marked for removal; keys refreshed in the loop below are taken off
                        // that list so they are not removed a second time.
                        List<Int32> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, System.String>> dataCollectionRecord in data.Comments_CR_Long)
                        {
                            // A record whose key and record id both match is left alone. Example:
                            // current {2: (11, "b")} and incoming {2: (12, "c")} differ in record
                            // id, so key 2 is removed and re-added with 12 and "c".
                            if (!_fieldComments.ContainsCollectionRecord(dataCollectionRecord.Key, dataCollectionRecord.Value.Key))
                            {
                                if (_fieldComments.ContainsKey(dataCollectionRecord.Key))
                                {
                                    _fieldComments.RemoveInternal(dataCollectionRecord.Key);
                                    itemsToBeRemoved.Remove(dataCollectionRecord.Key);
                                }

                                _fieldComments.AddInternal(dataCollectionRecord.Key, dataCollectionRecord.Value.Value, dataCollectionRecord.Value.Key);
                            }
                        }
                    
                        // Keys still on the list after the loop are dropped from the dictionary.
                        foreach (Int32 itemToBeRemoved in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(itemToBeRemoved);
                        }
                    }
                    else
                    {
                        // A null incoming collection empties the dictionary.
                        _fieldComments.ClearInternal();
                    }
                }
                // External links follow the same create-once rule as Comments.
                if (_fieldExternalLinks == null) 
                {
                    if (IsResourceObject == true)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Non-resource lists are bound to their association id and also forward
                        // swap and move, besides add, remove and clear, to the service through
                        // handlers.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterBoard_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(this.OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(this.OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(this.OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(this.OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(this.OnExternalLinksMoving);
                    }
                    // Load associated collection
                    if (data.ExternalLinks != null)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            // GetOrCreateNonserver yields an ExternalLink wrapper for each
                            // contract, tied to this list and association; -1 is passed as the
                            // record id.
                            ExternalLink newItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.PrinterBoard_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(newItem, -1L);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // On later loads the helper maps positions in the incoming list to
                        // existing ExternalLink instances that can be kept; key i means the i-th
                        // incoming item.
                        Dictionary<Int64, ExternalLink> itemsToBeReused = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                        List<ExternalLink> syncList = new List<ExternalLink>(data.ExternalLinks.Count);

                        Int32 i = 0;
                        foreach (Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            ExternalLink newItem = null;

                            // A reused instance is refreshed from its new data; any other position
                            // gets a wrapper from GetOrCreateNonserver.
                            if (itemsToBeReused.ContainsKey(i))
                            {
                                newItem = itemsToBeReused[i];
                                newItem.LoadData(item);
                            }
                            else
                            {
                                newItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.PrinterBoard_m_spExternalLinks, false);
                            }

                            // syncList follows the order of data.ExternalLinks. Example: incoming
                            // [A, B] where only B's old instance is reusable gives {1: B}, so
                            // index 0 gets a new wrapper and index 1 the refreshed B.
                            syncList.Add(newItem);
                            i++;
                        }

                        // The list is replaced by syncList in one step, keeping the same ListProxy
                        // instance.
                        _fieldExternalLinks.SyncInternal(syncList);
                    }
                    else
                    {
                        // A null incoming list empties it.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                // Runs after both collections are in place and before the OnLoadDataComplete hook;
                // IsLoaded becomes true only after the hook returns.
                UpdateObjectType(UIType.ObjectType.PrinterBoard);
                this.OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Single reload attempt with no liveness check and no retry; any failure, including a
        /// communication error, is logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // Read and apply happen under one lock, so no other locked call on this
                    // instance sees a half-applied reload.
                    Contracts.Data.Business.Objects.PrinterBoard dataLatest = GetChannel().LoadNi_Long(OID_Long);
                    this.LoadData(dataLatest);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Refetches server state by this object's OID with the full retry loop and reapplies it
        /// through LoadData, which keeps the existing collection instances and updates them in
        /// place; a loaded resource object is left as it is.
        /// </summary>
        public override void Reload()
        {
            Int32 count = 0;
            lock (LockObject)
            {
                while (count < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref count);
                            continue;
                        }

                        Contracts.Data.Business.Objects.PrinterBoard dataLatest = GetChannel().LoadNi_Long(OID_Long);
                        this.LoadData(dataLatest);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref count, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterBoard.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Handler for DictionaryAdding on non-resource objects: sends key and text to the service
        /// inside a transaction and returns the service's Int64 result to the dictionary proxy. The
        /// casts throw InvalidCastException if args holds other types.
        /// </summary>
        private Int64 OnCommentsAdding(Object sender, DictionaryChangeArgs args)
        {
            Int64 result = -1;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The only comment handler that returns a service value; if the call throws,
                    // Commit is skipped and result is never returned.
                    result = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (System.String)(args.Value));
                }
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Removes the entry by key on the server and returns -1, since the remove call yields no
        /// value.
        /// </summary>
        private Int64 OnCommentsRemoving(Object sender, DictionaryChangeArgs args)
        {
            Int64 result = -1;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                }
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Clears all comments of this object on the server and returns -1.
        /// </summary>
        private Int64 OnCommentsClearing(Object sender, DictionaryChangeArgs args)
        {
            Int64 result = -1;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Checks the item's session against this object's before anything is sent, then adds the
        /// link by its OID and returns -1.
        /// </summary>
        private Int64 OnExternalLinksAdding(Object sender, ListChangeArgs args)
        {
            Int64 result = -1;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                // Runs before the lock and the service call, so an exception here sends nothing
                // and skips Commit.
                this.ValidateObjectSessionInstances(args.Item);

                lock (LockObject)
                {
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// The server removes by position, so the index is read from ExternalLinks at call time;
        /// the item must still be in the list when this handler runs.
        /// </summary>
        private Int64 OnExternalLinksRemoving(Object sender, ListChangeArgs args)
        {
            Int64 result = -1;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(OID_Long,ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Clears every link of this object on the server and returns -1.
        /// </summary>
        private Int64 OnExternalLinksClearing(Object sender, ListChangeArgs args)
        {
            Int64 result = -1;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Value1 and Value2 are passed unchanged as the two positions to swap.
        /// </summary>
        private Int64 OnExternalLinksSwapping(Object sender, ListChangeArgs args)
        {
            Int64 result = -1;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(OID_Long,args.Value1,args.Value2);
                }
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Value1 and Value2 go to the service unchanged as the source and target positions of the
        /// move.
        /// </summary>
        private Int64 OnExternalLinksMoving(Object sender, ListChangeArgs args)
        {
            Int64 result = -1;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(OID_Long,args.Value1,args.Value2);
                }
                rollback.Commit();
            }
            return result;
        }




        #region Properties

        
        
        /// <summary>
        /// No summary available for this element.
        /// </summary>
        [Documentation("Comments"), TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true), CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Int32, System.String> Comments
        {
            // Null until the first LoadData; after that the same instance is kept across reloads.
            get
            {
                return _fieldComments;
            }
        }
        
        
        
        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents."), TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true), CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Null before the first LoadData; reloads update this same list instance rather than
            // replacing it.
            get
            {
                return _fieldExternalLinks;
            }
        }
        

        #endregion Properties

        #region IProxy Members

        /// <summary>
        /// Gets the Service System Object proxy
        /// </summary>
        private Contracts.Service.Business.Objects.IPrinterBoard GetChannel()
        {
            // A channel is requested from SessionManager on each call, keyed by the contract name
            // and this object's session, so calls go to the session this object is bound to.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinterBoard>("IPrinterBoard", SessionInstance);
        }




        #endregion IProxy Members

        /// <summary>
        /// Exposes the same per-session channel to IProxy callers.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Routes a create notification by its association id: comments and external links go to
        /// their collection, any other id to the custom hook. The collections are used directly, so
        /// this expects LoadData to have run.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId associationId = (AssociationId)notificationCreate.AID_Int;

            switch (associationId)
            {
                case AssociationId.PrinterBoard_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    return;
                case AssociationId.PrinterBoard_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    return;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    return;
            }
        }

        /// <summary>
        /// Each collection is asked in turn; the first that handles the OID ends the search with
        /// true, and the custom hook decides only when neither does.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// This class handles no property updates itself; every packet goes to the custom hook in
        /// arrival order.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                OnCustomProcessUpdateNotification(packet);            }
        }

        /// <summary>
        /// The Int32 overload widens the OID and delegates; the Int64 overloads do the work.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }
        
        /// <summary>
        /// Public wrapper around InternalFindObject that logs the start only at debug level but
        /// always logs the outcome in finally.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            
            try
            {
                result = InternalFindObject(nOid);                
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Also runs after an exception, when result is still null, so a failed search logs
                // both the error and a "did not find" line.
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid,result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object",nOid, ToString());
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }        
        
        /// <summary>
        /// Logging wrapper for the deep search, with the same start and outcome logging as
        /// FindObject.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid,ToString());
            
            try
            {
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else 
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }            
        }

        /// <summary>
        /// Validates the dictionary, then collects child server objects through
        /// InternalGetChildServerObjects; the finally line logs the total entries in the
        /// dictionary, including any present before the call.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded,Int32 nHierarchyLevel,Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // Checked before the try, so the finally block never reads Count on a null dictionary.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded,nHierarchyLevel,ToString());

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel, ToString(), dictServerObjects.Count);
            }            
        }

        /// <summary>
        /// Null check, then delegation to InternalGetChildSubObjects with error logging; no start
        /// or outcome is logged.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper for InternalFindServerObject, with start and outcome logging as in
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId,ToString());
            
            try
            {
                result = InternalFindServerObject(nServerObjectId);                
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId,result.GetType().Name, ToString());
                }
                else 
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object",nServerObjectId, ToString());
                }       
            }             
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }
        
        /// <summary>
        /// Logging wrapper for InternalIsReferencedInHierarchy; the finally line logs false when an
        /// exception occurred.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean result = false;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid,ToString());
            
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);                
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid,result, ToString());
            }            
        }

        /// <summary>
        /// Undoes a change on an object.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read; any further entries are ignored
            // here.
            UndoProperty undoProperty = operation[0];
            PropertyId entry = undoProperty.Id;
            Object obj = undoProperty.Value;
            
            // The custom hook receives the stored value and returns the value to keep, which is
            // written back into the same undo entry.
            obj = OnCustomUndo(entry, obj);

            undoProperty.Value = obj;
        }




        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        
        /// <summary>
        /// Matches this object's own OID first, otherwise defers to InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        
        /// <summary>
        /// Depth-first search in fixed order: this object, the Comments dictionary and its
        /// contents, the ExternalLinks list and its contents, then the custom hook. The first hit
        /// wins, so an OID found in two places resolves to the earlier one.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try 
            {
                IObject result = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                // Collections are null before the first LoadData and are then skipped.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    result =  ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
            
                    if (result != null)
                    {
                        return result;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    result =  ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
            
                    if (result != null)
                    {
                        return result;
                    }
                }
                
                // Reached only when neither collection matched; the hook's result, possibly null,
                // is returned as is.
                result = OnInternalFindObjectDeep(nOid);
            
                return result;
                
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        
        /// <summary>
        /// Unlike the deep search, the collection objects' own OIDs are not compared; only what
        /// each collection reports as a server object counts.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try 
            {
                IObject result = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    result =  ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
            
                    if (result != null) 
                    {
                        return result;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    result =  ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
            
                    if (result != null) 
                    {
                        return result;
                    }
                }
                
                // The custom hook decides when neither collection reports a match.
                result = OnInternalFindServerObject(nServerObjectId);
            
                return result;
                
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Collects server objects below this one into dictServerObjects, skipping any collection
        /// that is a resource object.
        /// </summary>
        public override void InternalGetChildServerObjects(
            Boolean bOnlyIncludeLoaded, 
            Int32 nHierarchyLevel, 
            Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The increment affects only this call's copy: a call with level 0 passes 1 to the
                // collections and the hook, while the caller's value stays 0.
                nHierarchyLevel++;
            
                if (_fieldComments != null)
                {
                    if (!_fieldComments.IsResourceObject)
                    {
                        ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    if (!_fieldExternalLinks.IsResourceObject)
                    {
                        ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                
                // The hook receives the same incremented level as the collections.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects sub-objects, skipping collections that are resource or named objects; no
        /// hierarchy level is tracked.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try 
            {
            
                if (_fieldComments != null)
                {
                    if (!_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                    {
                        ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    if (!_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                    {
                        ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                    }
                }
                
                // Called even when both collections were skipped or null, so the hook always gets
                // a chance to add entries.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        
        /// <summary>
        /// True when the OID is this object, either collection object, anything inside them, or
        /// whatever the custom hook reports; checks stop at the first match.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try 
            {

                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                return OnInternalIsReferencedInHierarchy(nOid);
            
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterBoard.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Methods
    }
}
