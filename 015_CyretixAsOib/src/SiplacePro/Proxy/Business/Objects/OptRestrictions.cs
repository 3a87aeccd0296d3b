/*
 * Client-side proxy for a server-held object that holds a list of rule sub-objects, an Int32-keyed
 * comment dictionary and a list of external links. Constructors either ask the remote service to
 * create a new object or load an existing one by OID, path or already received data. Every path
 * ends in LoadData, which fills or resynchronizes the three collection proxies and registers the
 * instance in the session object cache. For non-resource objects, edits on those collections raise
 * handlers that send each change to the service inside a session TransactionScope. Remote calls
 * share one alive-check and retry pattern guarded by LockObject.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Resources;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using NamedObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;
    using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
    using OptRestrictionsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions;
    using OptRestrictionRuleData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule;
    using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
    
    /// <summary>
    /// Sealed proxy type. The editor attribute names a UI editor by string only. Serializable
    /// together with IDeserializationCallback lets a binary-serialized copy reattach itself to a
    /// session after it has been read back.
    /// </summary>
    [Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class OptRestrictions : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Proxy list of rule sub-objects. It is null until the first LoadData, which creates it.
        /// For non-resource objects it also wires the five change handlers that send edits to the
        /// service.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictionRule> _fieldOptRestrictionRules;

        /// <summary>
        /// Comment entries keyed by an Int32 category. Each entry also carries an Int64 record id
        /// from the server, which LoadData compares on later loads to find entries whose record has
        /// changed.
        /// </summary>
        private DictionaryProxy<System.Int32, string> _fieldComments;

        /// <summary>
        /// Proxy list of external link objects. LoadData creates and resynchronizes it exactly like
        /// the rule list, with its own association id and handlers.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Returns this same instance typed as its NamedObjectBase base, so callers get the base
        /// view without writing a cast.
        /// </summary>
        [Model(false)]
        public NamedObjectBase AsNamedObjectBase
        {
            get
            {
                return this;
            }
        }

        #region IDeserializationCallback Members

        /// <summary>
        /// Runs once the serializer has rebuilt the object graph. The session is assigned first
        /// because the cache registration just below reads _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            
            // Only resource objects are registered again, as static cache entries under the long
            // OID. If no session is available, registration is skipped but parent reassignment
            // still runs.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion
        #region Constructors


        /// <summary>
        /// Creates an object of type 'OptRestrictions'.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictions()
        {
            // Asks the service to create a new object in the session's temporary folder for this
            // object type, then applies the returned data. No session is passed to the base here,
            // so SessionInstance is whatever the base parameterless constructor provides.
            using (new Log4NetRuntimeContextScope("OptRestrictions()"))
            {
                // The scope wraps the remote create. Commit is reached only when no exception
                // escapes the loop, so a rethrown error disposes the scope without committing it.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Retry counter passed by ref to the helpers so they can advance it. The loop
                    // ends in one of three ways: on success through break, on a rethrown
                    // non-communication exception, or once the counter reaches
                    // MaxNumberOfRetryAttempts.
                    Int32 numberOfAttempts = 0;
                    // LockObject serializes this object's remote calls. LoadData takes the same
                    // lock again, which the .NET Monitor allows on the same thread.
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is marked dead and the session is not
                                // initializing, the create is not attempted. ForceCheckAlive
                                // probes the connection, and the loop then tests again. While the
                                // session is initializing, the call goes ahead even if the service
                                // is marked dead.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    // No folder was given, so the temporary folder registered for
                                    // ObjectServerType.OptRestrictions becomes the parent of the
                                    // new object.
                                    long optRestrictionsFolderOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID_Long;
                                    // The server creates the object and returns its data. LoadData
                                    // then assigns the OID, fills the collections and caches this
                                    // instance.
                                    LoadData(GetChannel().CreateFromFolder_Long(optRestrictionsFolderOid));
                                    // A successful round trip marks the service alive again, so
                                    // the next remote call skips the ForceCheckAlive branch.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                // WCF communication failures go to the helper together with the
                                // counter. The loop then runs again unless the counter has reached
                                // the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                // Socket errors get exactly the same handling as communication
                                // failures.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with this constructor's signature
                                // and rethrown unchanged, which skips Commit.
                                Logger.DoLog("OptRestrictions(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an object of type 'OptRestrictions'.
        /// </summary>
        /// <param name="folder">The parent folder of the new object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionsProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictions(Folder folder)
        {
            // Same create-and-load sequence as the parameterless constructor, but the caller's
            // folder is the parent. The folder's OID is read inside the try, so a null folder
            // raises a NullReferenceException that is logged and rethrown.
            using (new Log4NetRuntimeContextScope("OptRestrictions(ProxyBiz.Folder folder)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 numberOfAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    // The parent OID is sent as a long. The server's returned data
                                    // becomes this instance's state through LoadData.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an object of type 'OptRestrictions' and set its name and user text.
        /// </summary>
        /// <param name="strName">The new name string for the object.</param>
        /// <param name="strUserText">The new user text string for the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictions(String strName, String strUserText)
        {
            // Creates the object in the temporary folder and hands the name and user text to the
            // server in the same create call.
            using (new Log4NetRuntimeContextScope("OptRestrictions(string strName,string strUserText)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 numberOfAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    long optRestrictionsFolderOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID_Long;
                                    // Name and user text travel with the create request, and
                                    // LoadData applies whatever values the server returns.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(optRestrictionsFolderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("OptRestrictions(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an object of type 'OptRestrictions' and put it into a specified folder.
        /// </summary>
        /// <param name="folder">The parent folder of the new object.</param>
        /// <param name="strName">The new name string for the object.</param>
        /// <param name="strUserText">The new user text string for the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictions(Folder folder, String strName, String strUserText)
        {
            // Folder, name and user text are all sent in one create call. A null folder fails
            // inside the try and is logged and rethrown.
            using (new Log4NetRuntimeContextScope("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 numberOfAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    // The created object's data, including the name and user text
                                    // as the server stored them, is applied by LoadData.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an object of type 'OptRestrictions' and put it into a specified folder.
        /// </summary>
        /// <param name="folder">The parent folder of the new object.</param>
        /// <param name="strName">The new name string for the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictions(Folder folder, String strName)
        {
            // Creates the object in the given folder with only a name. User text is left to the
            // server.
            using (new Log4NetRuntimeContextScope("OptRestrictions(ProxyBiz.Folder folder,string strName)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 numberOfAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    // The folder OID and name go to the name-only create call on
                                    // the channel.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
		#endregion

        #region Constructors for connecting to a SPI adapter

        /// <summary>
        /// Creates an object of type 'OptRestrictions' and connects to a specified SPI adapter using the provided session.
        /// </summary>
        /// <param name="session">The instance of the session to connect to the SPI adapter.</param>
        public OptRestrictions(Session session)
            :
            base(session)
        {
            // Session-aware form of the parameterless constructor. base(session) binds
            // SessionInstance before the body runs, so the temporary folder lookup, the channel
            // and the cache all belong to the given session.
            using (new Log4NetRuntimeContextScope("OptRestrictions(ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 numberOfAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    // The temporary folder is looked up in the supplied session,
                                    // not in a default one.
                                    long optRestrictionsFolderOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(optRestrictionsFolderOid));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("OptRestrictions(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an object of type 'OptRestrictions' and connects to a specified SPI adapter using the provided session.
        /// </summary>
        /// <param name="folder">The parent folder of the new object.</param>
        /// <param name="session">The instance of the session to connect to the SPI adapter.</param>
        public OptRestrictions(Folder folder, Session session)
            :
            base(session)
        {
            // Creates the object under the given folder using the supplied session. The retry and
            // transaction rules are the same as in the other creating constructors.
            using (new Log4NetRuntimeContextScope("OptRestrictions(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 numberOfAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an object of type 'OptRestrictions' and set its name and user text using the provided session.
        /// </summary>
        /// <param name="strName">The new name string for the object.</param>
        /// <param name="strUserText">The new user text string for the object.</param>
        /// <param name="session">The instance of the session to connect to the SPI adapter.</param>
        public OptRestrictions(String strName, String strUserText, Session session)
            :
            base(session)
        {
            // Creates the object in the supplied session's temporary folder, passing the name and
            // user text along.
            using (new Log4NetRuntimeContextScope("OptRestrictions(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 numberOfAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    long optRestrictionsFolderOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(optRestrictionsFolderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("OptRestrictions(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an object of type 'OptRestrictions' and put it into a specified folder using the provided session.
        /// </summary>
        /// <param name="folder">The parent folder of the new object.</param>
        /// <param name="strName">The new name string for the object.</param>
        /// <param name="strUserText">The new user text string for the object.</param>
        /// <param name="session">The instance of the session to connect to the SPI adapter.</param>
        public OptRestrictions(Folder folder, String strName, String strUserText, Session session)
            :
            base(session)
        {
            // Session-bound create with folder, name and user text in one remote call.
            using (new Log4NetRuntimeContextScope("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 numberOfAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an object of type 'OptRestrictions' and put it into a specified folder using the provided session.
        /// </summary>
        /// <param name="folder">The parent folder of the new object.</param>
        /// <param name="strName">The new name string for the object.</param>
        /// <param name="session">The instance of the session to connect to the SPI adapter.</param>
        public OptRestrictions(Folder folder, String strName, Session session)
            :
            base(session)
        {
            // Session-bound create with folder and name only.
            using (new Log4NetRuntimeContextScope("OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 numberOfAttempts = 0;
                    lock (LockObject)
                    {
                        while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Loads an existing object by OID through Load's retry loop. Unlike the creating
        /// constructors, no TransactionScope is opened.
        /// </summary>
        internal OptRestrictions(Int64 nOid, Session session)
            :
            base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing object by path string through the path overload of Load.
        /// </summary>
        internal OptRestrictions(String strPath, Session session)
            :
            base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps data that has already been fetched, as LoadObjects does, without any remote call.
        /// </summary>
        internal OptRestrictions(OptRestrictionsData data, Session session)
            :
            base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// Accepts base-typed data and casts it directly. Data of any other type throws
        /// InvalidCastException before LoadData runs.
        /// </summary>
        internal OptRestrictions(NamedObjectBaseData data, Session session)
            :
            base(session)
        {
            LoadData((OptRestrictionsData)data);
        }
		#endregion

        #region LoadObjects

        /// <summary>
        /// BULK loads multiple objects at once.
        /// </summary>
        /// <param name="idsOfObjects">List of object ids of objects to be loaded.</param>
        /// <param name="session">The instance of the session to connect to the SPI adapter.</param>
        /// <returns>Dictionary of object id as key and boiler plate object as value of all objects that could be loaded.</returns>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Bulk load. Ids already cached as OptRestrictions are taken from the cache, and the
            // rest are fetched in one LoadMultiple call. Example: ids [5, 7, 9] with 7 cached
            // gives 7 from the cache, removes 7 from the caller's list, and requests [5, 9] from
            // the server.
            Dictionary<long, NamedObjectBase> loadedObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            //get cached Items
            foreach (long objectId in idsOfObjects)
            {
                // The as-cast gives null both for a cache miss and for a cached object of another
                // type. Both cases fall through to the server request.
                OptRestrictions objectInstance = session.ObjectCache.GetServerObject(objectId) as OptRestrictions;

                if (objectInstance != null)
                {
                    loadedObjects.Add(objectId, objectInstance);
                }
            }

            //remove already cached objects that were already loaded. 
            //We need to do this in seperate step, to not modify collection we are iterating in a foreach
            foreach (KeyValuePair<long, NamedObjectBase> kv in loadedObjects)
            {
                // The caller's list is changed in place, so after the call it holds only the ids
                // that were requested from the server.
                idsOfObjects.Remove(kv.Key);
            }

            //nothing left to load?
            if (idsOfObjects.Count == 0)
            {
                // Everything was cached, so there is no channel call and no retry loop.
                return loadedObjects;
            }

            // Stays null if no attempt succeeds. The result then contains only the cached objects,
            // and no exception is raised for that case.
            Dictionary<Int64, OptRestrictionsData> dicprxb = null;
            Int32 numberOfAttempts = 0;

            // The method is static, so there is no LockObject to take. Only the session's retry
            // limit and alive flag govern the loop.
            while (numberOfAttempts < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!session.IsServiceAlive) && (!session.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref numberOfAttempts);
                        // continue re-tests the loop condition, so the request is tried again
                        // after the probe only while attempts remain.
                        continue;
                    }

                    // The as-cast leaves dicprxb null if the service returns any other dictionary
                    // type, which leads to the cached-only result.
                    dicprxb = SessionManager.GetChannel<IOptRestrictions>("IOptRestrictions", session).LoadMultiple(idsOfObjects) as Dictionary<Int64, OptRestrictionsData>;

                    session.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, session);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptRestrictions.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            //construct boiler plate objects for non cached objects
            if (dicprxb != null)
            {
                foreach (KeyValuePair<Int64, OptRestrictionsData> kv in dicprxb)
                {
                    // Ids that the server returns with a null value are skipped. Such objects are
                    // absent from the result rather than mapped to null.
                    if (kv.Value != null)
                    {
                        // The data constructor runs LoadData, which also adds each new instance to
                        // the session cache.
                        OptRestrictions obj = new OptRestrictions(kv.Value, session);
                        loadedObjects.Add(kv.Key, obj);
                    }
                }
            }

            return loadedObjects;
        }

        #endregion

        #region load and reload
        
        /// <summary>
        /// Fetches the object's data by OID under the shared lock, with the same alive-check and
        /// retry rules as the constructors. If every attempt fails, LoadData is never called and no
        /// exception reaches the caller.
        /// </summary>
        private void Load(Int64 nOid)
        {
            Int32 numberOfAttempts = 0;

            lock (LockObject)
            {
                while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                        }
                        else
                        {
                            // LoadNi_Long returns the full data record, which LoadData applies to
                            // this instance.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("OptRestrictions.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Path-based counterpart of Load(Int64). The string is passed unchanged to the channel's
        /// LoadNi.
        /// </summary>
        private void Load(String strPath)
        {
            Int32 numberOfAttempts = 0;

            lock (LockObject)
            {
                while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                        }
                        else
                        {
                            // The server resolves the path and returns the data record. The OID
                            // this instance ends up with comes from that data.
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("OptRestrictions.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for base-typed data. Anything that is not OptRestrictions data is ignored
        /// without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            OptRestrictionsData castedData = data as OptRestrictionsData;

            if (castedData != null)
            {
                LoadData(castedData);
            }
        }

        internal void LoadData(OptRestrictionsData data)
        {
            // The whole load runs under LockObject. The change handlers take the same lock, so
            // resynchronizing the collections cannot interleave with a remote edit on this
            // instance.
            lock (LockObject)
            {
                Logger.DoLog("Loading OptRestrictions with OID: {0}", data.OID_Long);
                // Resource objects load only once. A second LoadData on a loaded resource object
                // returns before touching the OID, the cache or the collections.
                if (IsLoaded && IsResourceObject)
                {
                    //Object is already initialized and data should not to be loaded again
                    return;
                }

                // IsLoaded stays false until all three collections are rebuilt. If any step
                // throws, the object is left marked as not loaded.
                IsLoaded = false;

                //fix OID for new objects -> changing them to real OID now
                if ( (data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)) )
                {
                    // Example: a new object reported as -3 with MapOids[-3] = 1200 is stored and
                    // cached under 1200. A negative OID without a mapping is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before caching, so both see the final
                // value.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Registration happens on every load that is not skipped, not only the first one,
                // always under the final OID.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // First load creates the proxy here. Resource objects get a proxy without an
                // association id and no change handlers, so this class sends none of their edits.
                // Other objects are bound to their association id and send every add, remove,
                // clear, swap and move.
                if (_fieldOptRestrictionRules == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldOptRestrictionRules = new ListProxy<OptRestrictionRule>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldOptRestrictionRules = new ListProxy<OptRestrictionRule>(SessionInstance, this, AssociationId.OptRestrictions_m_spOptRestrictionRules, false, false);
                        _fieldOptRestrictionRules.ListAdding += OnOptRestrictionRulesAdding;
                        _fieldOptRestrictionRules.ListRemoving += OnOptRestrictionRulesRemoving;
                        _fieldOptRestrictionRules.ListClearing += OnOptRestrictionRulesClearing;
                        _fieldOptRestrictionRules.ListSwapping += OnOptRestrictionRulesSwapping;
                        _fieldOptRestrictionRules.ListMoving += OnOptRestrictionRulesMoving;
                    }
                    // Each server item is resolved through ObjectInstanceHelper with this list and
                    // association id, then appended in server order. A null list from the server
                    // leaves the new proxy empty.
                    if (data.OptRestrictionRules != null)
                    {
                        foreach (OptRestrictionRuleData listItemData in data.OptRestrictionRules)
                        {
                            OptRestrictionRule listItemObject = ObjectInstanceHelper.GetOrCreateNonserver<OptRestrictionRuleData, OptRestrictionRule>(SessionInstance, listItemData, _fieldOptRestrictionRules, AssociationId.OptRestrictions_m_spOptRestrictionRules, false);
                            _fieldOptRestrictionRules.AddInternal(listItemObject);
                        }
                    }
                }
                else if (data.OptRestrictionRules != null)
                {
                    // Reload path. The helper maps positions in the incoming data to existing
                    // local objects. Those positions refresh the local object in place, the rest
                    // are resolved anew, and SyncInternal replaces the list contents with the
                    // result in server order.
                    Dictionary<Int64, OptRestrictionRule> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldOptRestrictionRules, data.OptRestrictionRules);

                    List<OptRestrictionRule> newList = new List<OptRestrictionRule>(data.OptRestrictionRules.Count);

                    // Position in the incoming list. It is widened to Int64 for the lookup in the
                    // helper's dictionary.
                    Int32 index = 0;
                    foreach (OptRestrictionRuleData listItemData in data.OptRestrictionRules)
                    {
                        OptRestrictionRule listItemObject = null;
                        if (newIndexesAndObjects.ContainsKey(index))
                        {
                            listItemObject = newIndexesAndObjects[index];
                            // Example: if the helper returned an entry for index 0, that existing
                            // instance keeps its identity and only reloads its data. Index 1
                            // without an entry is resolved through ObjectInstanceHelper instead.
                            listItemObject.LoadData(listItemData);
                        }
                        else
                        {
                            listItemObject = ObjectInstanceHelper.GetOrCreateNonserver<OptRestrictionRuleData, OptRestrictionRule>(SessionInstance, listItemData, _fieldOptRestrictionRules, AssociationId.OptRestrictions_m_spOptRestrictionRules, false);
                        }
                        newList.Add(listItemObject);
                        index++;
                    }

                    // The list is replaced in one step after the full new order is known, not item
                    // by item during the loop.
                    _fieldOptRestrictionRules.SyncInternal(newList);
                }
                else 
                {
                    // A null list from the server empties the local list instead of leaving the
                    // old items in place.
                    _fieldOptRestrictionRules.ClearInternal();
                }


                // Comments follow the same create-or-resynchronize pattern. The token list handed
                // to the proxy has exactly one entry, false.
                if (_fieldComments == null)
                {
                    List<Boolean> keyTypeTokens = new List<Boolean>();
                    keyTypeTokens.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<Int32, string>(SessionInstance, this, false, keyTypeTokens);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<Int32, string>(SessionInstance, this, AssociationId.OptRestrictions_m_spComments, false, keyTypeTokens);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, string>> keyValuePair in data.Comments_CR_Long)
                        {
                            // Each server entry maps a category key to a pair of record id and
                            // text. The record id is stored with the text so later loads can
                            // compare records.
                            _fieldComments.AddInternal(keyValuePair.Key, keyValuePair.Value.Value, keyValuePair.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // Computed before the update pass. The field is passed by ref, so the
                        // helper is allowed to replace the dictionary instance itself.
                        List<Int32> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, string>> keyValuePair in data.Comments_CR_Long)
                        {
                            // An entry is rewritten only when its key and record id pair is not
                            // already held. Example: local key 1 holds record 10, and incoming key
                            // 1 brings record 12 with new text. Key 1 is removed, added again with
                            // record 12, and taken off the removal list so the final sweep keeps
                            // it. Incoming key 1 with record 10 is left untouched.
                            if (!_fieldComments.ContainsCollectionRecord(keyValuePair.Key, keyValuePair.Value.Key))
                            {
                                if (_fieldComments.ContainsKey(keyValuePair.Key))
                                {
                                    _fieldComments.RemoveInternal(keyValuePair.Key);
                                    itemsToBeRemoved.Remove(keyValuePair.Key);
                                }
                                _fieldComments.AddInternal(keyValuePair.Key, keyValuePair.Value.Value, keyValuePair.Value.Key);
                            }
                        }
                        // Keys still on the list are deleted after all updates, so removals never
                        // disturb the update pass.
                        foreach (Int32 key in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null comment map from the server clears every local entry.
                        _fieldComments.ClearInternal();
                    }
                }

                // External links use the same creation and handler wiring as the rule list, under
                // their own association id.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.OptRestrictions_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (ExternalLinkData listItemData in data.ExternalLinks)
                        {
                            ExternalLink listItemObject = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, listItemData, _fieldExternalLinks, AssociationId.OptRestrictions_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(listItemObject);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // Same position-based resynchronization as for the rules. Existing link
                    // instances are refreshed in place, and the list is then replaced in server
                    // order.
                    Dictionary<Int64, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                    List<ExternalLink> newList = new List<ExternalLink>(data.ExternalLinks.Count);

                    Int32 index = 0;
                    foreach (ExternalLinkData listItemData in data.ExternalLinks)
                    {
                        ExternalLink listItemObject = null;
                        if (newIndexesAndObjects.ContainsKey(index))
                        {
                            listItemObject = newIndexesAndObjects[index];
                            listItemObject.LoadData(listItemData);
                        }
                        else
                        {
                            listItemObject = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, listItemData, _fieldExternalLinks, AssociationId.OptRestrictions_m_spExternalLinks, false);
                        }
                        newList.Add(listItemObject);
                        index++;
                    }

                    _fieldExternalLinks.SyncInternal(newList);
                }
                else 
                {
                    // A null links list from the server clears the local list.
                    _fieldExternalLinks.ClearInternal();
                }


                // The closing steps run in a fixed order: the object type is set, then the
                // OnLoadDataComplete hook receives the raw data, and only then does IsLoaded
                // become true. The hook therefore still sees the object as not loaded.
                UpdateObjectType(ObjectType.OptRestrictions);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload with no alive check and no retry. Any exception, communication
        /// errors included, is logged and rethrown, and IsServiceAlive is set only after LoadData
        /// succeeds.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    OptRestrictionsData dat = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(dat);

                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptRestrictions.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Public reload using the standard retry loop. For a resource object that is already
        /// loaded, LoadData returns early, so the fetched data is discarded.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                Int32 numberOfAttempts = 0;

                lock (LockObject)
                {
                    while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                            }
                            else
                            {
                                // Data is fetched by the current OID, so the object must have been
                                // loaded or created before Reload is called.
                                OptRestrictionsData dat = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(dat);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, e, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("OptRestrictions.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Add/Remove/Move/Swap

        /// <summary>
        /// Sends a rule addition. ValidateObjectSessionInstances runs before the lock and the
        /// remote call, so if it throws nothing is sent and Commit is skipped. The rule is
        /// identified to the service by its OID.
        /// </summary>
        private Int64 OnOptRestrictionRulesAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnOptRestrictionRulesAdding"))
            {
                // The list handlers never compute a sort index, so -1 is returned in every case.
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        GetChannel().OptRestrictionRulesAdd_Long(OID_Long, ((OptRestrictionRule)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// Sends a rule removal. The service receives a position, not an OID.
        /// </summary>
        private Int64 OnOptRestrictionRulesRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnOptRestrictionRulesRemoving"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        // The position is the index the rule has in OptRestrictionRules at the
                        // moment this handler runs.
                        GetChannel().OptRestrictionRulesRemove_Long(OID_Long, OptRestrictionRules.IndexOf((OptRestrictionRule)args.Item));
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// Clearing sends one call for the whole list rather than one removal per item.
        /// </summary>
        private Int64 OnOptRestrictionRulesClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnOptRestrictionRulesClearing"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        GetChannel().OptRestrictionRulesClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// Value1 and Value2 are forwarded unchanged as the two positions to swap. No bounds check
        /// happens in this class.
        /// </summary>
        private Int64 OnOptRestrictionRulesSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnOptRestrictionRulesSwapping"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        GetChannel().OptRestrictionRulesSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// Sends a move with Value1 and Value2 passed through in that order, with no local check of
        /// either position.
        /// </summary>
        private Int64 OnOptRestrictionRulesMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnOptRestrictionRulesMoving"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        GetChannel().OptRestrictionRulesMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// Unlike the list handlers, this returns the Int64 that CommentsAdd2_Long sends back
        /// instead of -1. The key and value arrive as object and are cast inside the lock, so a
        /// wrong key type throws InvalidCastException before the call, and Commit is skipped.
        /// </summary>
        private Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        sortIndex = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (System.String)args.Value);
                    }
                    transactionScope.Commit();
                }
                return sortIndex;
            }
        }

        /// <summary>
        /// Sends a comment removal by category key. The key is cast to Int32 just as in the add
        /// handler.
        /// </summary>
        private Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// Clears all comments on the server with a single call. The return value stays -1.
        /// </summary>
        private Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// External link addition, with the same order as the rule handler: validation first, then
        /// the locked remote call, then Commit. If validation throws, nothing is sent.
        /// </summary>
        private Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// The removed link is sent as its current index in ExternalLinks, read when the handler
        /// runs.
        /// </summary>
        private Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// One remote call clears all links on the server.
        /// </summary>
        private Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// Swap positions are forwarded unchanged from the change arguments.
        /// </summary>
        private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }

        /// <summary>
        /// Move positions are forwarded in the order Value1, Value2, just as for rules.
        /// </summary>
        private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                Int64 sortIndex = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {

                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }

                return sortIndex;
            }
        }
        #endregion

        /// <summary>
        /// Collection which contains all optimization restriction rules in this object.
        /// </summary>
        [Documentation("OptRestrictionRules")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("OptRestrictionRule", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.OptRestrictionRuleCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictionRule> OptRestrictionRules
        {
            // Null before the first LoadData. After that, LoadData only changes the contents and
            // never replaces the proxy instance.
            get
            {
                return _fieldOptRestrictionRules;
            }
        }

        /// <summary>
        /// Collection of key/value pairs of comments. Key defines the category of the comment.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<System.Int32, System.String> Comments
        {
            // Null until the first LoadData. Later loads update entries in place, but the helper
            // call that receives the field by ref may swap the instance.
            get
            {
                return _fieldComments;
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
        {
            // Null until the first LoadData. After that, the same proxy instance is kept and
            // resynchronized.
            get
            {
                return _fieldExternalLinks;
            }
        }

        /// <summary>
        /// Asked of the service on every read, never cached. Returns false without any call when
        /// SessionInstance is null, and also returns false when all attempts are used up.
        /// </summary>
        [Model(false)]
        public System.Boolean HasConflicts
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool HasConflicts"))
                {
                    bool flag = false;
                    if (SessionInstance != null)
                    {
                        int num = 0;

                        lock (LockObject)
                        {
                            while (num < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                                        // continue skips the service call for this pass and lets
                                        // the loop condition decide whether another attempt
                                        // follows.
                                        continue;
                                    }

                                    // The value comes straight from the server for the current
                                    // OID. Marking the service alive happens only after it
                                    // returns.
                                    flag = GetChannel().get_HasConflicts_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref num, ex, SessionInstance);
                                }
                                catch (SocketException ex2)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref num, ex2, SessionInstance);
                                }
                                catch (Exception ex3)
                                {
                                    Logger.DoLog("OptRestrictions:bool HasConflicts: Got exception!", Logger.LogLevel.Error, ex3);
                                    throw;
                                }
                            }
                        }
                    }

                    return flag;
                }
            }
        }

        /// <summary>
        /// Retrieves an instance that implements "IOptRestrictions" 
        /// </summary>
        /// <returns>An instance that implements "IOptRestrictions"</returns>
        private IOptRestrictions GetChannel()
        {
			// A channel is requested from SessionManager on every call, keyed by the interface
			// name and this object's session. Each object therefore talks to the adapter of its
			// own session.
			return SessionManager.GetChannel<IOptRestrictions>("IOptRestrictions", SessionInstance);
        }

        #region IProxy implementation

        /// <summary>
        /// Retrieves the associated channel instance.
        /// </summary>
        /// <returns>The channel instance that is associated with this object instance.</returns>
        object IProxy.GetProxy()
        {
            // Exposes the same per-session channel through IProxy, typed as object.
            return GetChannel();
        }

        #endregion IProxy implementation


        #region Notification Processing

        /// <summary>
        /// Create notifications are routed by association id to the matching collection proxy, and
        /// any other id goes to the custom hook. The collection fields are dereferenced directly,
        /// so LoadData must have run first.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.OptRestrictions_m_spOptRestrictionRules:
                    _fieldOptRestrictionRules.ProcessCreateNotification(notificationCreate);
                    return;
                case AssociationId.OptRestrictions_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    return;
                case AssociationId.OptRestrictions_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    return;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    return;
            }
        }

        /// <summary>
        /// Offers the deleted OID to rules, comments and links in that order and stops at the first
        /// that claims it. The custom hook is asked only when none of them does.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldOptRestrictionRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                Int32 version = packet.Version;
                Int32 propertyId = packet.PropertyId_Int;
                #pragma warning disable 612, 618
                OnCustomProcessUpdateNotification(packet);
                #pragma warning restore 612, 618
            }
        }
        #endregion

        #region IObject implementation

        /// <summary>
        /// This API is obsolete. It is the same as FindObject but parameter nOid 
        /// is int. SIPO has OIDs as long and therefore you should only use 
        /// FindObject overload that takes an OID of type long.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>If an object which has the given OID exists, it will be returned. If not null will be returned!</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so this overload behaves exactly like the long
            // one.
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Searches this object and its sub-objects through InternalFindObject. The start message
        /// is logged only at debug level. The finally block logs an outcome on every call,
        /// including a did-not-find line when an exception escapes.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject searchedObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                searchedObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptRestrictions.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (searchedObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, searchedObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return searchedObject;
        }

        /// <summary>
        /// This API is obsolete. It is the same as FindObjectDeep but parameter nOid 
        /// is int. SIPO has OIDs as long and therefore you should only use 
        /// FindObjectDeep overload that takes an OID of type long.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>If an object which has the given OID exists, it will be returned. If not null will be returned!</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep that adds a runtime context scope. As in
        /// FindObject, the finally block logs a did-not-find line even when the search throws.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject searchedObject = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }

                try
                {
                    searchedObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptRestrictions.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (searchedObject != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, searchedObject.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }

                return searchedObject;
            }
        }

        /// <summary>
        /// dictServerObjects is checked before anything is logged or traversed. The final log
        /// reports the dictionary's total count, which includes entries the caller put in before
        /// the call.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptRestrictions.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Null check, then a direct call into the internal traversal. There is no start or end
        /// logging here, only error logging.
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
                Logger.DoLog("OptRestrictions.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This API is obsolete. It is the same as FindServerObject but parameter nServerObjectId 
        /// is int. SIPO has OIDs as long and therefore you should only use 
        /// FindServerObject overload that takes an OID of type long.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object to find.</param>
        /// <returns>If an object which has the given OID exists, it will be returned. If not null will be returned!</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally logging of the
        /// result as FindObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject searchedObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                searchedObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptRestrictions.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (searchedObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, searchedObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return searchedObject;
        }

        /// <summary>
        /// This API is obsolete. It is the same as IsReferencedInHierarchy but parameter nOid 
        /// is int. SIPO has OIDs as long and therefore you should only use 
        /// IsReferencedInHierarchy overload that takes an OID of type long.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>True if an object with the requested OID is found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. If the search throws, the
        /// finally block still logs false as the result before the exception propagates.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean bIsReferenced = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }

                try
                {
                    bIsReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptRestrictions.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, ToString());
                }

                return bIsReferenced;
            }
        }

        #endregion IObject implementation

        #region IUndo Members

        // Undo the given operation
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read. Its value passes through
            // OnCustomUndo, and the result is written back into that same UndoProperty. Any
            // further properties in the operation are not touched here.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
			
              value = OnCustomUndo(propertyId, value);
          
			undoProperty.Value = value;
        }

        #endregion

        #region Internal ObjectHierarchy implementation

        /// <summary>
        /// This API is obsolete. It is the same as InternalFindObject but parameter nOid 
        /// is int. SIPO has OIDs as long and therefore you should only use 
        /// InternalFindObject overload that takes an OID of type long.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>If an object which has the given OID exists, it will be returned. If not null will be returned!</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens to long and calls the long overload.
            return InternalFindObject((Int64)nOid);
        }

        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // Matches this object first, otherwise delegates to InternalFindSubObject.
                // Exceptions are logged and rethrown.
                if (OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return InternalFindSubObject(nOid);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This API is obsolete. It is the same as InternalFindObjectDeep but parameter nOid 
        /// is int. SIPO has OIDs as long and therefore you should only use 
        /// InternalFindObjectDeep overload that takes an OID of type long.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>If an object which has the given OID exists, it will be returned. If not null will be returned!</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject foundObject = null;

                // Search order: this object, then each collection proxy's own OID followed by a
                // deep search inside it, for rules, comments and links in that order, and finally
                // the custom hook. The first hit wins, so a duplicated OID resolves to the
                // earliest match.
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldOptRestrictionRules != null)
                {
                    if (_fieldOptRestrictionRules.OID_Long == nOid)
                    {
                        return _fieldOptRestrictionRules;
                    }
                    foundObject = ((InternalIObject)_fieldOptRestrictionRules).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This API is obsolete. It is the same as InternalFindServerObject but parameter nOid 
        /// is int. SIPO has OIDs as long and therefore you should only use 
        /// InternalFindServerObject overload that takes an OID of type long.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object to find.</param>
        /// <returns>If an object which has the given OID exists, it will be returned. If not null will be returned!</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                // Unlike the deep search, the collection proxies' own OIDs are not compared here.
                // Each collection is only searched internally before the custom hook runs.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldOptRestrictionRules != null)
                {
                    foundObject = ((InternalIObject)_fieldOptRestrictionRules).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldComments != null)
                {
                    foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so children are reported one level
                // below the caller. Example: called with 0, the collections and the hook receive
                // 1. Collections that are resource objects are skipped.
                nHierarchyLevel++;
                if ((_fieldOptRestrictionRules != null) && (!_fieldOptRestrictionRules.IsResourceObject))
                {
                    ((InternalIObject)_fieldOptRestrictionRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldComments != null) && (!_fieldComments.IsResourceObject))
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldExternalLinks != null) && (!_fieldExternalLinks.IsResourceObject))
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Collections that are resource objects or named objects are skipped, so only
                // plain sub-objects are gathered. The custom hook always runs afterwards.
                if ((_fieldOptRestrictionRules != null) && (!_fieldOptRestrictionRules.IsResourceObject) && (!_fieldOptRestrictionRules.IsNamedObject))
                {
                    ((InternalIObject)_fieldOptRestrictionRules).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldComments != null) && (!_fieldComments.IsResourceObject) && (!_fieldComments.IsNamedObject))
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldExternalLinks != null) && (!_fieldExternalLinks.IsResourceObject) && (!_fieldExternalLinks.IsNamedObject))
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This API is obsolete. It is the same as InternalIsReferencedInHierarchy but parameter nOid 
        /// is int. SIPO has OIDs as long and therefore you should only use 
        /// InternalIsReferencedInHierarchy overload that takes an OID of type long.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>True if an object with the requested OID is found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // Same order as the deep search. Returns true at the first OID match on this
                // object, on a collection, or on anything reached through the collections, and
                // otherwise defers to the custom hook.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldOptRestrictionRules != null)
                {
                    if (_fieldOptRestrictionRules.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldOptRestrictionRules).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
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
                Logger.DoLog("OptRestrictions.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion ObjectHierarchy implementation

    }
}
