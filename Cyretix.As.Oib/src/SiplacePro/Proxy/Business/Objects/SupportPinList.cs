/*
 * Client proxy for a support pin list held by a remote service, reached through
 * System.ServiceModel channels. Every creation or load path ends in LoadData. LoadData maps
 * temporary negative OIDs, caches the object in the session, and builds or reconciles three
 * collections: integer-keyed comment texts, string-keyed support pin positions and an ordered list
 * of external links. On server objects, edits to those collections fire change events whose
 * handlers forward each edit to the channel inside a TransactionScope. Most channel calls share
 * one retry loop, held under LockObject and bounded by MaxNumberOfRetryAttempts. Notifications and
 * find, child and reference queries visit the collections in order: comments, then positions, then
 * links, then custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region using

    using System;
    using System.ComponentModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    #endregion

    /// <summary>
    /// ProxyBiz.SupportPinList Class
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
    public sealed partial class SupportPinList : ServerObjectBase, IDeserializationCallback, IUndo, IProxy
    {
        #region Fields

        /// <summary>
        /// Comment texts keyed by integer. Each entry also carries a collection-record OID, taken
        /// from the contract on load or returned by OnCommentsAdding. Null until the first
        /// LoadData; later loads reconcile it in place instead of replacing it.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Support pin position proxies keyed by string, built from the contract objects. Unlike
        /// comments, entries are stored with record OID -1, and the add handler returns no record
        /// OID from the server.
        /// </summary>
        private DictionaryProxy<string, SupportPinPosition> _fieldSupportPinPositions;
        /// <summary>
        /// Ordered external link proxies. Order matters here: the remove, swap and move handlers
        /// send positions rather than keys to the server, so the local order must match the
        /// server's.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        #endregion

        #region Implementation of Interface IDeserializationCallback

        /// <summary>
        /// Restores runtime state after binary deserialization. The session is set first, because
        /// the cache registration below and the parent rebuild at the end both run against it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {            
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are registered, as static cache entries under their OID. With
            // a null session registration is skipped, but parent links are still rebuilt.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // initialize members
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor (the new empty object is automatically stored in the CommandSession object folder)
		/// !!!!!!!!!!! Don't use this constructor !!!!!!!!!!!
		/// Use parameterized constructor instead where you specify a session
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList()
        {
            // No session reaches the base constructor here, so SessionInstance is whatever
            // ServerObjectBase supplies. The scope covers the whole creation. Commit runs only if
            // the lock block exits without an exception, so a rethrown error leaves the scope
            // disposed without commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Attempt counter for the loop below. It is passed by reference to both helper
                // calls, so they are what move it toward the limit.
                int retries = 0;
                lock (LockObject)
                {
                    // The lock is held for the whole loop, liveness probes included. The loop ends
                    // on break, on a rethrown exception, or when retries reaches
                    // MaxNumberOfRetryAttempts.
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is marked dead and not initializing, no creation
                            // call is made. The probe gets the counter by reference and the loop
                            // restarts, so probes count against the same limit as failed calls.
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // Without a folder, the object is created in the session's temporary
                            // folder for this object type. The server returns the full data
                            // contract, and LoadData turns it into this proxy's state.
                            long OID_LongTemp = SessionInstance.GetTempFolder(ObjectServerType.SupportPinList).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(OID_LongTemp));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            // Success is the normal way out. The only other exits are a rethrown
                            // exception or the counter reaching the limit.
                            break;

                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket failures count as transient: the helper
                            // receives the counter by reference and the loop tries again.
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged. It leaves both
                            // the lock and the scope, so the Commit below is skipped.
                            Logger.DoLog("SupportPinList(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Reached once the loop has ended, either by break or by the counter reaching
                // MaxNumberOfRetryAttempts.
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor (the new empty object is automatically stored in the CommandSession object folder)
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList(Folder folder)
        {
            // Same retry and transaction pattern as the parameterless constructor. The object is
            // created in the caller's folder instead of the temporary folder.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // folder is dereferenced inside the try. A null folder raises
                            // NullReferenceException, which the general catch logs and rethrows.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SupportPinList(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor (the new empty object is automatically stored in the CommandSession object folder)
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList(string strName, string strUserText)
        {
            // Creates the object in the temporary folder with a name and user text set at
            // creation. Retry, lock and commit behave as in the parameterless constructor.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            long OID_LongTemp = SessionInstance.GetTempFolder(ObjectServerType.SupportPinList).OID_Long;
                            // Name and user text go to the server unchanged; this code does not
                            // validate them.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(OID_LongTemp, strName, strUserText));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SupportPinList(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList(Folder folder, string strName, string strUserText)
        {
            // Combines both choices: the caller's folder plus an initial name and user text, under
            // the same retry and commit pattern.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // The folder's OID selects the target folder. A null folder fails
                            // inside the try and is logged and rethrown.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinList(Folder folder, string strName)
        {
            // Folder plus name only. The server call below takes no user text.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // Uses the name-only creation call with the folder's OID.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// The session goes to the base constructor first, so every SessionInstance access in this
        /// body refers to that session. The body matches the parameterless constructor.
        /// </summary>
        public SupportPinList(Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // The temporary folder is looked up per object type in the given
                            // session.
                            long OID_LongTemp = SessionInstance.GetTempFolder(ObjectServerType.SupportPinList).OID_Long;
                            // LoadData runs inside the lock, and LoadData takes LockObject again.
                            // The nested lock is allowed because C# lock is re-entrant on the same
                            // thread.
                            LoadData(GetChannel().CreateFromFolder_Long(OID_LongTemp));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SupportPinList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Counterpart of the folder constructor with an explicit session.
        /// </summary>
        public SupportPinList(Folder folder, Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // Creates the object in the given folder through the session's
                            // channel.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SupportPinList(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Counterpart of the name and user text constructor with an explicit session. The object
        /// goes to that session's temporary folder.
        /// </summary>
        public SupportPinList(string strName, string strUserText, Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // Temporary folder lookup and creation both run against the explicit
                            // session.
                            long OID_LongTemp = SessionInstance.GetTempFolder(ObjectServerType.SupportPinList).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(OID_LongTemp, strName, strUserText));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SupportPinList(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Folder, name and user text with an explicit session. This is the most specific public
        /// creation path.
        /// </summary>
        public SupportPinList(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // A null folder fails here inside the try, so the general catch logs
                            // and rethrows it.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Folder and name with an explicit session. No user text is sent.
        /// </summary>
        public SupportPinList(Folder folder, string strName, Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retries = 0;
                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }

                            // Name-only creation in the given folder.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                            // Managing that the service is alive
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("SupportPinList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

		/// <summary>
	    /// Constructor
	    /// </summary>
	    internal SupportPinList(long nOid, Session session) : base(session)
	    {
		    // Loads an existing object by OID. Unlike the public constructors, no TransactionScope
		    // is opened on this path.
		    Load(nOid);
		}

        internal SupportPinList(string strPath, Session session) : base(session)
        {
            // Loads an existing object by path, with the same retry pattern as the OID load.
            Load(strPath);
        }

        internal SupportPinList(Contracts.Data.Business.Objects.SupportPinList data, Session session) : base(session)
        {
            // Builds the proxy from an already fetched contract, with no server call. LoadObjects
            // uses this for batch results.
            LoadData(data);
        }

        internal SupportPinList(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // Direct cast: a contract of any other type throws InvalidCastException instead of
            // being skipped.
            LoadData((Contracts.Data.Business.Objects.SupportPinList)data);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Batch loader that serves ids from the session cache and fetches only the rest with one
        /// LoadMultiple call. The caller's list is changed in place. Example: ids [5, 7, 9] with 7
        /// cached. The result first holds 7, the list shrinks to [5, 9], and only those two are
        /// requested.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            Dictionary<long, NamedObjectBase> dictLoadedObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            // Update the cache first
            foreach (long oid_LongLocal in idsOfObjects)
            {
                // The as-cast yields null when an id is missing from the cache or cached as
                // another type, so those ids stay in the list to be fetched.
                SupportPinList obj = session.ObjectCache.GetServerObject(oid_LongLocal) as SupportPinList;
                if (obj != null)
                {
                    dictLoadedObjects.Add(oid_LongLocal, obj);
                }
            }
            // Determine the remaining objects
            foreach(KeyValuePair<long, NamedObjectBase> loaded in dictLoadedObjects)
            {
                // Removal runs in a second loop because removing items from idsOfObjects while the
                // first foreach enumerates it would throw InvalidOperationException.
                idsOfObjects.Remove(loaded.Key);
            }
            // Already all found in client cache
            if (idsOfObjects.Count == 0)
            {
                // If every id was cached, the method returns without touching the channel.
                return dictLoadedObjects;
            }

            // begin WCF Proxy Pattern
            Dictionary<long, Contracts.Data.Business.Objects.SupportPinList> data = null;
            
            // Static path, so there is no instance lock; the counter and liveness flags come from
            // the session argument.
            int retries = 0;
            while (retries < session.MaxNumberOfRetryAttempts)
            {
                try
                {                    
                    if ((!session.IsServiceAlive) && (!session.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref retries);
                        continue;
                    }

                    // The channel is fetched again on every attempt, so a retry after a
                    // communication error asks SessionManager for the channel anew.
                    Contracts.Service.Business.Objects.ISupportPinList channel = SessionManager.GetChannel<Contracts.Service.Business.Objects.ISupportPinList>("ISupportPinList", session);

                    // Only the ids not found in the cache are sent; the response maps each id to
                    // its contract.
                    data = channel.LoadMultiple(idsOfObjects);

                    // Managing that the service is alive
                    session.IsServiceAlive = true;
                    
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, session);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("SupportPinList.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // end WCF Proxy Pattern

            if (data != null)
            {
                // If every attempt fails with communication errors, data stays null and only the
                // cached objects are returned.
                foreach(KeyValuePair<long, Contracts.Data.Business.Objects.SupportPinList> itemData in data)
                {
                    // Null contract values are skipped, so their ids are simply absent from the
                    // result.
                    if (itemData.Value != null)
                    {
                        // Each contract becomes a proxy through the data constructor, which runs
                        // LoadData for it.
                        SupportPinList biz = new SupportPinList(itemData.Value, session);
                        // Cached ids were removed from the request list earlier, so server keys
                        // should not repeat a key already added here.
                        dictLoadedObjects.Add(itemData.Key, biz as NamedObjectBase);
                    }
                }
            }

            // don't update the cache, as iObjects have been created on the local side
            
            return dictLoadedObjects;
        }

        #endregion

		#region Methods

        #region Overrides

		/// <summary>
		/// Load By singular OID
		/// </summary>
		/// <param name="nOid">Singular OID to load by</param>
		private void Load(long nOid)
		{
            // Single-object load by OID. The retry loop runs under LockObject and no transaction
            // scope is opened. LoadNi_Long returns the contract that LoadData applies.
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }

                        // LoadData is re-entered under the same lock, which the C# lock allows on
                        // the same thread.
                        LoadData(GetChannel().LoadNi_Long(nOid));

                        // Managing that the service is alive
                        SessionInstance.IsServiceAlive = true;

                        break;                    
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("SupportPinList.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}

        /// <summary>
        /// Path-based load, same retry pattern as the OID overload; the server resolves the path.
        /// </summary>
        private void Load(string strPath)
        {
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }

                        // The path is passed unchanged to LoadNi.
                        LoadData(GetChannel().LoadNi(strPath));

                        // Managing that the service is alive
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("SupportPinList.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Base-typed entry point for loading. A contract of another type makes the as-cast return
        /// null, and the call then does nothing.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.SupportPinList dataObj = data as Contracts.Data.Business.Objects.SupportPinList;
            if (dataObj != null)
            {
                LoadData(dataObj);
            }
        }
	
		/// <summary>
        /// Load By Data Object
		/// </summary>
        /// <param name="data">Data Object</param>
        internal void LoadData(Contracts.Data.Business.Objects.SupportPinList data)
		{	
			// Everything below runs under LockObject, so reconciliation does not interleave with
			// the collection change handlers, which take the same lock.
			lock (LockObject)
			{	
                // Logged before the negative-id mapping, so the log can show a temporary OID
                // rather than the final one.
                Logger.DoLog("Loading SupportPinList with OID: {0}", data.OID_Long);

                // Resource objects are loaded only once; later calls are ignored. Server objects
                // are reconciled on every call, which is how Reload refreshes them.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

			    // Cleared while collections are rebuilt and set again only at the end. An
			    // exception partway through leaves IsLoaded false.
			    IsLoaded = false;	
  
			    // map negative internal id to real database id
			    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

			    // set the internal id to the global overwritable one
				SetOid(data.OID_Long);

				// Runs after the negative OID has been mapped and SetOid applied. The base data,
				// the cache key and the collection owners therefore all use the real id. Example:
				// a contract arriving with -3, while MapOids maps -3 to 1042, is loaded and cached
				// as 1042. The mapping also rewrites OID_Long on the contract object itself.
				base.LoadData(data);
        
                // store the object in the cache
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);				
        
				#region Comments Collection

                // First load builds the dictionary; later loads reconcile the existing one, so
                // references held by callers stay valid.
                if (_fieldComments == null)
                {
                    List<bool> bReadOnly = new List<bool>();
                    bReadOnly.Add(false);
                    // Resource objects get a dictionary without an association id, and none of
                    // this class's change handlers are attached to it.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, bReadOnly);
                    }
                    else
                    {
                        // Default behavior for server objects => create the dictionary
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.SupportPinList_m_spComments, false, bReadOnly);
                        // For server objects, adds, removals and clears on the public dictionary
                        // invoke the handlers below, which call the channel.
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }

                    // A null comment map on first load leaves the dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        // Contract shape: comment key maps to a pair of (collection-record OID,
                        // text). Both parts are kept so the record OID can be compared on the next
                        // reload.
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> current in data.Comments_CR_Long)
                        {
                            int nTheKey = current.Key;
                            string strTheValue = current.Value.Value;
                            long nTheSubOid = current.Value.Key;
                            _fieldComments.AddInternal(nTheKey, strTheValue, nTheSubOid);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // The helper receives the dictionary by reference and yields the keys to
                        // delete after the merge loop below.
                        List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        foreach(KeyValuePair<int, KeyValuePair<long, string>> newItem in data.Comments_CR_Long)
                        {
                            int theKey = newItem.Key;
                            string theValue = newItem.Value.Value;
                            long nTheSubOid = newItem.Value.Key;
                            // An entry changes only when this exact key and record-OID pair is
                            // absent. A pair already present is left alone, even if the text
                            // differs.
                            if (!_fieldComments.ContainsCollectionRecord(theKey, nTheSubOid))
                            {
                                // A key present under another record OID is replaced. Example: key
                                // 2 held with record 11 arrives with record 12. It is removed,
                                // dropped from itemsToBeRemoved so the final pass does not remove
                                // the new entry, and re-added with record 12.
                                if (_fieldComments.ContainsKey(theKey))
                                {
                                    _fieldComments.RemoveInternal(theKey);
                                    itemsToBeRemoved.Remove(theKey);
                                }
                                _fieldComments.AddInternal(theKey, theValue, nTheSubOid);
                            }
                        }

                        // Keys the helper marked are removed last, after all adds and
                        // replacements.
                        foreach(int removeKey in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(removeKey);
                        }
                    }
                    else
                    {
                        // On reload, a null comment map empties the dictionary. On first load,
                        // null only meant nothing was added.
                        _fieldComments.ClearInternal();
                    }
                }

				#endregion
        
				#region SupportPinPositions Collection

                // Same first-load versus reconcile split as comments, for string-keyed position
                // proxies.
                if (_fieldSupportPinPositions == null)
                {
                    List<bool> bReadOnly = new List<bool>();
                    bReadOnly.Add(false);
                    // Resource objects get no association id and no change handlers, as with
                    // comments.
                    if (IsResourceObject)
                    {
                        _fieldSupportPinPositions = new DictionaryProxy<string, SupportPinPosition>(SessionInstance, this, false, bReadOnly);
                    }
                    else
                    {
                        // Default behavior for server objects => create the dictionary
                        _fieldSupportPinPositions = new DictionaryProxy<string, SupportPinPosition>(SessionInstance, this, AssociationId.SupportPinList_m_spSupportPinPositions, false, bReadOnly);
                        // Server objects forward position adds, removals and clears to the channel
                        // through these handlers.
                        _fieldSupportPinPositions.DictionaryAdding += new DictionaryChangeEvent(OnSupportPinPositionsAdding);
                        _fieldSupportPinPositions.DictionaryRemoving += new DictionaryChangeEvent(OnSupportPinPositionsRemoving);
                        _fieldSupportPinPositions.DictionaryClearing += new DictionaryChangeEvent(OnSupportPinPositionsClearing);
                    }

                    // Null positions on first load leave the dictionary empty.
                    if (data.SupportPinPositions != null)
                    {
                        foreach (KeyValuePair<string, Contracts.Data.Business.Objects.SupportPinPosition> current in data.SupportPinPositions)
                        {
                            string nTheKey = current.Key;
                            Contracts.Data.Business.Objects.SupportPinPosition objTheValue = current.Value;
                            // A position proxy is obtained for each contract, with the owning
                            // dictionary and association id passed along.
                            SupportPinPosition objNewVal = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SupportPinPosition, SupportPinPosition>(SessionInstance, objTheValue, _fieldSupportPinPositions, AssociationId.SupportPinList_m_spSupportPinPositions, false);
                            // Positions are stored with record OID -1, since the server hands back
                            // no collection-record OID for them.
                            _fieldSupportPinPositions.AddInternal(nTheKey, objNewVal, -1);
                        }
                    }
                }
                else
                {
                    if (data.SupportPinPositions != null)
                    {
                        Dictionary<string,Contracts.Data.Business.Objects.SupportPinPosition> newIndexesAndObjectsData;
                        // Returns the entries to drop and, through the out parameter, incoming
                        // contracts keyed by string that count as new or changed.
                        Dictionary<string,SupportPinPosition> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, SupportPinPosition, Contracts.Data.Business.Objects.SupportPinPosition>(_fieldSupportPinPositions, data.SupportPinPositions, out newIndexesAndObjectsData);
                        foreach(KeyValuePair<string,Contracts.Data.Business.Objects.SupportPinPosition> newItem in data.SupportPinPositions)
                        {
                            string nTheKey = newItem.Key;
                            Contracts.Data.Business.Objects.SupportPinPosition objTheValue = newItem.Value;
                            // A proxy is obtained for every incoming entry, even one that ends up
                            // matching neither branch below.
                            SupportPinPosition objNewVal = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SupportPinPosition, SupportPinPosition>(SessionInstance, objTheValue, _fieldSupportPinPositions, AssociationId.SupportPinList_m_spSupportPinPositions, false);
                            // Three cases. A missing key is added. A present key listed in
                            // newIndexesAndObjectsData is removed and re-added with the fresh
                            // proxy. A present key not listed keeps its current entry.
                            if (!_fieldSupportPinPositions.ContainsKey(nTheKey))
                            {
                                _fieldSupportPinPositions.AddInternal(nTheKey, objNewVal, -1);
                            }
                            else if (newIndexesAndObjectsData.ContainsKey(nTheKey))
                            {
                                _fieldSupportPinPositions.RemoveInternal(nTheKey);
                                _fieldSupportPinPositions.AddInternal(nTheKey, objNewVal, -1);
                            }
                        }

                        // Entries the helper marked as dropped are removed from the dictionary.
                        foreach(KeyValuePair<string, SupportPinPosition> removeItem in itemsToBeRemoved)
                        {
                            _fieldSupportPinPositions.RemoveInternal(removeItem.Key);
                        }

                        foreach(KeyValuePair<string, SupportPinPosition> newItem in itemsToBeRemoved)
                        {
                            if (newItem.Value != null)
                            {
                                newItem.Value.SetParent(_fieldSupportPinPositions, false, true);
                                newItem.Value.AddToServerObjectSubObjectCache(_fieldSupportPinPositions);
                            }
                        }
                    }
                    else
                    {
                        // On reload, null positions clear the dictionary.
                        _fieldSupportPinPositions.ClearInternal();
                    }
                }

				#endregion
        
				#region ExternalLinks Collection

				// The list is built once and reconciled on later loads, matching the two
				// dictionaries.
				if (_fieldExternalLinks == null)
                {
                    // Resource objects get no association id and no list change handlers.
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Default behavior for server objects => create the list
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.SupportPinList_m_spExternalLinks, false, false);
                        // Five handlers are wired. Besides add, remove and clear, swap and move
                        // also go to the server, because the server keeps the same order.
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }

					// Null links on first load leave the list empty.
					if (data.ExternalLinks != null)
					{
						foreach (Contracts.Data.Business.Objects.ExternalLink current in data.ExternalLinks)
						{
                            // Each link contract yields a proxy, appended in contract order.
                            ExternalLink objNewVal = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, current, _fieldExternalLinks, AssociationId.SupportPinList_m_spExternalLinks, false);
                            // Appended with record OID -1, like positions.
                            _fieldExternalLinks.AddInternal(objNewVal, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
                        // Maps positions in the incoming list to existing link proxies that can be
                        // reused.
                        Dictionary<long, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        // The replacement list is sized to the incoming count and filled in server
                        // order.
                        List<ExternalLink> newList = new List<ExternalLink>(data.ExternalLinks.Count);

						// i is the position in the incoming list and must match the keys of
						// newIndexesAndObjects.
						int i = 0;
						foreach (Contracts.Data.Business.Objects.ExternalLink current in data.ExternalLinks)
						{
							ExternalLink objNewVal = null;
                            // Example: three incoming links, with the map holding positions 0 and
                            // 2. Positions 0 and 2 reuse their proxies and reload them from the
                            // new contract. Position 1 gets a proxy from GetOrCreateNonserver.
                            if (newIndexesAndObjects.ContainsKey(i))
                            {
                                objNewVal = newIndexesAndObjects[i]; 
                                objNewVal.LoadData(current);
                            }
                            else
                            {
                                objNewVal = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, current, _fieldExternalLinks, AssociationId.SupportPinList_m_spExternalLinks, false);
                            }
							newList.Add(objNewVal);
                            ++i;
						}

                        // The complete ordered list is handed over in one step, rather than as
                        // item-by-item edits.
                        _fieldExternalLinks.SyncInternal(newList);
					}
					else
					{
                        // On reload, null links clear the list.
                        _fieldExternalLinks.ClearInternal();
					}
				}
                
				#endregion
                
                // update the data's object type
                UpdateObjectType(ObjectType.SupportPinList);

                // The hook runs after all three collections are in place and receives the mapped
                // contract. IsLoaded is still false while it runs.
                OnLoadDataComplete(data);
                
                IsLoaded = true;
            }
		}

        /// <summary>
        /// Reload variant with a single attempt: no liveness check and no retry loop. Any
        /// exception, communication errors included, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // Loads by the current OID, which is already the mapped real id if this object
                    // began with a temporary one.
                    Contracts.Data.Business.Objects.SupportPinList oData = GetChannel().LoadNi_Long(OID_Long);                   
                    LoadData(oData);

                    // Managing that the service is alive
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		/// <summary>
		/// Reloads this object with current server data
		/// </summary>
        public override void Reload()
		{
            // Refreshes this object from the server by its OID with the usual retry loop under
            // LockObject.
            int retries = 0;
            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }

                        // Fetched again on each attempt. A failure before LoadData leaves local
                        // state untouched.
                        Contracts.Data.Business.Objects.SupportPinList oData = GetChannel().LoadNi_Long(OID_Long);                    

                        // For a resource object already loaded, LoadData returns at once, so
                        // Reload does not change it.
                        LoadData(oData);

                        // Managing that the service is alive
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("SupportPinList.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}	

		#region On Collection Add, Remove, Clear, Swap, Move

        /// <summary>
        /// Runs when a comment is added to a server object's dictionary. The value returned is the
        /// server's collection-record OID for the new entry, and it goes back to the dictionary
        /// proxy.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            // Each change event opens its own transaction scope, and the lock is taken inside it.
            // Commit is skipped if the channel call throws.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Key and value are cast to int and string. Arguments of other types throw
                    // InvalidCastException before any server call.
                    nCollectionRecordOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

		/// <summary>
		/// Removes a comment on the server by key only; the record OID is not sent. It always
		/// returns -1.
		/// </summary>
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The key is cast to int to match the server signature.
                    GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

		/// <summary>
		/// Clears every comment of this object on the server in one call and returns -1.
		/// </summary>
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

        /// <summary>
        /// Adds a position on the server under its string key. Only the position's OID is sent, not
        /// its data. It returns -1, since no record OID comes back.
        /// </summary>
        private long OnSupportPinPositionsAdding(object sender, DictionaryChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Session validation runs inside the scope but before the lock, so a failing check
                // prevents the channel call and the commit.
                ValidateObjectSessionInstances(args.Value);
                lock (LockObject)
                {
                    // args.Value must be a SupportPinPosition, or the cast throws before the call.
                    GetChannel().SupportPinPositionsAdd_Long(OID_Long, (string)args.Key,((SupportPinPosition)args.Value).OID_Long);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

		/// <summary>
		/// Removes a position on the server by string key and returns -1.
		/// </summary>
		private long OnSupportPinPositionsRemoving(object sender, DictionaryChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().SupportPinPositionsRemove_Long(OID_Long, (string)args.Key);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

		/// <summary>
		/// Clears all positions of this object on the server and returns -1.
		/// </summary>
		private long OnSupportPinPositionsClearing(object sender, DictionaryChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().SupportPinPositionsClear_Long(OID_Long);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

        /// <summary>
        /// Adds a link on the server by sending only its OID. No index is sent. It returns -1.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Checks the link's session before the lock and the channel call, as for
                // positions.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

		/// <summary>
		/// The server removes links by position, so the index is looked up in the local list when
		/// the event fires.
		/// </summary>
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Example: removing the second of three links sends index 1. IndexOf is
                    // evaluated inside the lock.
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

		/// <summary>
		/// Clears all links of this object on the server and returns -1.
		/// </summary>
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

		/// <summary>
		/// Swaps two positions on the server. Value1 and Value2 are passed as received, e.g.
		/// swapping 0 and 2 sends (0, 2).
		/// </summary>
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

		/// <summary>
		/// Moves a link on the server from one position to another, again passing Value1 and Value2
		/// unchanged.
		/// </summary>
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			long nCollectionRecordOid = -1;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }

			return nCollectionRecordOid;
		}

		#endregion

		#endregion

        #endregion

        #region Properties

        /// <summary>
        /// Comments
        /// </summary>
        [Documentation("Comments")]        
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            // Null until LoadData has run. Afterwards the same instance is returned across
            // reloads, because reloads reconcile the dictionary in place.
            get
            {
                return _fieldComments;
            }
        }
        
        /// <summary>
        /// Collection that lists existing SupportPinPositions
        /// </summary>
        [Documentation("Collection that lists existing SupportPinPositions")]        
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.SupportPinPositionCollection_Token1)]
        [CollectionType("SupportPinPosition",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.SupportPinPositionCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<string, SupportPinPosition> SupportPinPositions
        {
            // Returns the live dictionary. On server objects, edits made through it reach the
            // channel through the change handlers.
            get
            {
                return _fieldSupportPinPositions;
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]        
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Returns the ordered link list. Its order mirrors the server's, which the index-based
            // handlers depend on.
            get
            {
                return _fieldExternalLinks;
            }
        }

        #endregion

		#region IProxy Members
	    /// <summary>
	    /// The server channel instance
	    /// </summary>
	    private Contracts.Service.Business.Objects.ISupportPinList GetChannel()
	    {
			// The channel is resolved from SessionManager on every call, keyed by contract name
			// and this object's session; no channel is held in a field.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.ISupportPinList>("ISupportPinList", SessionInstance);
	    }

	    /// <summary>
	    /// The real proxy object
	    /// </summary>
	    object IProxy.GetProxy()
	    {
		    // Returns the same channel as GetChannel, typed as object for the IProxy interface.
		    return GetChannel();
	    }

	    #endregion

        #region Notifications

        #region CreateNotification

        /// <summary>
        /// Routes a server create notification to the collection whose association id it carries.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The integer association id is cast to the AssociationId enum and compared with the
            // three association ids used when the collections were built.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.SupportPinList_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.SupportPinList_m_spSupportPinPositions:
                    _fieldSupportPinPositions.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.SupportPinList_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    // Other association ids go to the custom hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        #endregion

        #region DeleteNotification

        /// <summary>
        /// Asks each collection in turn whether it held the deleted sub-object. The first
        /// collection that returns true ends the search. The order is comments, then positions,
        /// then links.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Expects LoadData to have built all three collections, since they are used here
            // without null checks.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldSupportPinPositions.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            // Only reached when no collection claimed the OID; the custom hook's answer becomes
            // the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion
        #region UpdateNotification

        /// <summary>
        /// Each update packet goes to the custom hook; none are applied to the collections here.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                OnCustomProcessUpdateNotification(packet);
            }
        }

        #endregion

        #endregion

        #region Overrides

        #region IObject Members

        /// <summary>
        /// The int overload widens to long without loss and forwards to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The start message is written only at debug
        /// level, but the result message in finally is always written.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

            try
            {    
                // If this throws, returnObject is still null, so finally logs "did not find"
                // before the exception is rethrown.
                returnObject = InternalFindObject(nOid);
                return returnObject;
            }

            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
                                 nOid, returnObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper for the deep search. The finally logging also runs when
        /// InternalFindObjectDeep throws.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

            try
            {
                returnObject = InternalFindObjectDeep(nOid);
                return returnObject;
            }

            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
                                 nOid, returnObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
            }
        }

        /// <summary>
        /// The argument is checked before the try, because finally reads dictServerObjects.Count; a
        /// null dictionary would fail there instead.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

            try
            {
                // Results are added to the caller's dictionary rather than returned.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }

            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count includes any entries the dictionary held before the call, not only
                // those added by this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Null-checked up front, then child sub-objects are collected into the caller's list;
        /// errors are logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }

            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper for the server-object search, same pattern as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());

            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
                return returnObject;
            }

            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
                                 nServerObjectId, returnObject.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// On an exception bReturn is still false, so finally logs false before the exception is
        /// rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReturn = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

            try
            {
                bReturn = InternalIsReferencedInHierarchy(nOid);
                return bReturn;
            }

            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {

                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", 
                    nOid, bReturn, ToString());
            }
        }

        #endregion

        #region IUndo Members

        /// <summary>
        /// Only the first property of the operation is handled. OnCustomUndo can swap in a
        /// replacement value, which is written back onto that same UndoProperty.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId nPropertyId = property.Id;
			object oValue = property.Value;
            oValue = OnCustomUndo(nPropertyId, oValue); 
            property.Value = oValue;
        }

        #endregion

        #region IOObject Members

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches this object first; otherwise the search goes to InternalFindSubObject, and the
        /// collections are not walked here.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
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
                Logger.DoLog("SupportPinList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Depth-first search. This object is checked, then each collection's own OID, then its
        /// contents, in the order comments, positions, links. The first match wins, so a later
        /// collection is never searched once an earlier one returns a result.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

				IObject returnValue = null;
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    // The cast to InternalIObject reaches the collection's explicit interface
                    // implementation of the deep search.
                    returnValue = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }
                if (_fieldSupportPinPositions != null)
                {
                    if (_fieldSupportPinPositions.OID_Long == nOid)
                    {
                        return _fieldSupportPinPositions;
                    }

                    returnValue = ((InternalIObject)_fieldSupportPinPositions).InternalFindObjectDeep(nOid);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    returnValue = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }

				// Reached only when neither this object nor any collection matched; the hook
				// result, possibly null, is returned.
				returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #region FindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, the collections' own OIDs are not compared. Each collection is
        /// only asked to search its contents for a server object.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
				IObject returnValue = null;
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    returnValue = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }

                if (_fieldSupportPinPositions != null)
                {
                    returnValue = ((InternalIObject)_fieldSupportPinPositions).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    returnValue = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }

                // The custom hook is the last fallback. Its null result means the OID was not
                // found.
                returnValue = OnInternalFindServerObject(nServerObjectId);
                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region GetChildServerObjects

        /// <summary>
        /// The level is raised once before descending, so collections see the caller's level plus
        /// one. Example: a call with 0 passes 1. The increment is local to this call.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                // Resource collections are skipped; only non-resource collections add their server
                // objects.
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldSupportPinPositions != null && !_fieldSupportPinPositions.IsResourceObject)
                {
                    ((InternalIObject)_fieldSupportPinPositions).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the raised level, like the collections.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region GetChildSubObjects

        /// <summary>
        /// Collections that are resource or named objects are skipped; only plain sub-object
        /// collections add their children to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldSupportPinPositions != null && !_fieldSupportPinPositions.IsResourceObject && !_fieldSupportPinPositions.IsNamedObject)
                {
                    ((InternalIObject)_fieldSupportPinPositions).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                // The hook runs after the three collections, so its entries follow theirs in the
                // list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region IsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True if the OID is this object, a collection's own OID or anything referenced inside a
        /// collection. Checks run in the order comments, positions, links.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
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

                    // A nested match returns true at once, and later collections are not checked.
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldSupportPinPositions != null)
                {
                    if (_fieldSupportPinPositions.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldSupportPinPositions).InternalIsReferencedInHierarchy(nOid))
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

                // Reached only when no collection matched; the custom hook decides the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SupportPinList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
