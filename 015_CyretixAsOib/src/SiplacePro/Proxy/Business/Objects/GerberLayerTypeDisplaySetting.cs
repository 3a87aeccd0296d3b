namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Messaging;
    using System.Runtime.Serialization;
    using System.Security.Cryptography;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.KeyValuePair;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Utilities.ObjectTransport;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.GlobalAccessClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Storages;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.VersioningSupport;

    /// <summary>
    /// Settings for visibility of Gerber Layer Type on PCB Panel, network paths for external gerber-browsers etc.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class GerberLayerTypeDisplaySetting : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// The color in which the layer type is shown on the board.
        /// </summary>
        private System.Drawing.Color _fieldColor;

        /// <summary>
        /// Collection of comments related to this object.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Defines global context specific visibility settings e.g. specific settings for Printer Programming or at the printer itself.
        /// </summary>
        private DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> _fieldGlobalContextSpecificVisibilitySettings;
        #endregion

        #region Interfaces

        /// <summary>
        /// Called when [deserialization].
        /// Does all the work after the object has been deserialized, includes reestablishing RevisionRequest, setting _session, add to cache, and setting the parent
        /// </summary>
        /// <param name="sender">The sender.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the cache registration and parent fix-up below both
            // read _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // if this is a resource object add it to the parent object's _session cache
            if (_session != null && IsResourceObject)
            {
                // Only resource objects go into the static cache, keyed by their long OID.
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }

            // Parents are restored last, once the session and cache entry exist.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting()
        {
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting()"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // nextWaitTime is the retry counter; the helpers advance it by reference, and the
                // loop stops once it reaches MaxNumberOfRetryAttempts.
                int nextWaitTime = 0;
                // The lock spans the whole retry loop, so no other call on this object reaches the
                // channel while a create is being retried.
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked dead and the session is not
                            // initializing, each pass only probes the connection and consumes an
                            // attempt instead of calling the server.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // With no folder given, the object is created in the session's
                                // temporary folder for this object type.
                                long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                                // The server creates the object and returns its data; LoadData
                                // fills this proxy and registers it in the session cache.
                                LoadData(GetChannel().CreateFromFolder_Long(nFolderOid));
                                // A successful call marks the service alive again, so later calls
                                // skip the probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            // Connection failures are counted against the retry limit and the loop
                            // tries again; every other exception is logged and rethrown.
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(): Got exception!", Logger.LogLevel.Error, e);
                            // Rethrowing leaves the scope uncommitted, so the transaction is not
                            // committed for a failed create.
                            throw;
                        }
                    }
             
                  
                }

                // The commit is reached only after the loop ends without an exception.
                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySettingProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder">The folder.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySettingProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder)
        {
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // Same retry pattern as the parameterless constructor, but the
                                // object is created in the given folder; a null folder throws
                                // outside the communication handlers and is rethrown.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
             
                  
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="strName">Name of the NamedObject.</param>
        /// <param name="strUserText">UserText of the NamedObject.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting(string strName,string strUserText)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // The name and user text are sent with the create call, in the
                                // temporary folder for this type.
                                long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
             
                  
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the NamedObject.</param>
        /// <param name="strUserText">UserText of the NamedObject.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // Creates in the given folder with both name and user text.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
             
                  
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the NamedObject.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder, string strName)
        {
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // Creates in the given folder with a name only.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
             
                  
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// </summary>
        /// <param name="session">The session object</param>
        public GerberLayerTypeDisplaySetting(Session session)
            : base(session)
        {
            // Unlike the obsolete overloads, this one passes the session to the base constructor,
            // so SessionInstance is the caller's session rather than a default one.
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting(ProxyArch.Session session)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // Temporary folder of the given session, not of a default session.
                                long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(nFolderOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
             
                  
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="session">The session object</param>
        public GerberLayerTypeDisplaySetting(Folder folder, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // Creates in the given folder on the server bound to the given
                                // session.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
             
                  
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// </summary>
        /// <param name="strName">Name of the NamedObject.</param>
        /// <param name="strUserText">UserText of the NamedObject.</param>
        /// <param name="session">The session object</param>
        public GerberLayerTypeDisplaySetting(string strName, string strUserText, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // Name and user text go with the create call into the session's
                                // temporary folder.
                                long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
             
                  
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the NamedObject.</param>
        /// <param name="strUserText">UserText of the NamedObject.</param>
        /// <param name="session">The session object</param>
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // Folder, name and user text are all passed in one create call.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
             
                  
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="strName">Name of the NamedObject.</param>
        /// <param name="session">The session object</param>
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // Folder and name are passed in one create call.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
             
                  
                }

                scope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// </summary>
        /// <param name="nOid">OID of object to load.</param>
        /// <param name="session">The session object</param>
        internal GerberLayerTypeDisplaySetting(long nOid, Session session)
            : base(session)
        {
            // Loads an existing object by OID with the same retry handling; nothing is created on
            // the server.
            this.Load(nOid);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// </summary>
        /// <param name="strPath">Path of object to load.</param>
        /// <param name="session">The session object</param>
        internal GerberLayerTypeDisplaySetting(string strPath, Session session)
            : base(session)
        {
            // Loads an existing object by path with the same retry handling.
            this.Load(strPath);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="session">The session object</param>
        internal GerberLayerTypeDisplaySetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data, Session session) : base(session)
        {
            // Builds the proxy from data already fetched, with no server call.
            LoadData(data);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GerberLayerTypeDisplaySetting"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="session">The session object</param>
        internal GerberLayerTypeDisplaySetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // The cast throws if the data is not this object type.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting)data);
        }
        #endregion

        #region LoadObjects
        /// <summary>
        /// Loads the IObject(s) that correspond to the ids, also checks cache if it is already loaded, assumes each object exists if it does not exist this will fail
        /// </summary>
        /// <param name="idsOfObjects">The ids of objects.</param>
        /// <param name="session">The session object</param>
        /// <returns>the dictionary of io|objects represented by io - this is a NamedObject so the object can be cast instead of IObject reference</returns>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Sized for the case where every requested id is found.
            Dictionary<long, NamedObjectBase> mapExistingObjectData = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting> dictGerberLayerTypeDisplaySetting = null;

            // first check client cache for these objects,
            // since WCF client is considered single threaded and we checked cache right before going to load it will work! But what if it does not!
            // if you move the cache check lower it may blow up if load an object and its already been added to the cache by something else with the same oid!
            foreach (long nId in idsOfObjects)
            {
                // Cache hits are reused so an OID never gets a second proxy; loading one already
                // cached could clash with the existing cache entry.
                GerberLayerTypeDisplaySetting tmp = session.ObjectCache.GetServerObject(nId) as GerberLayerTypeDisplaySetting;
                if (tmp != null)
                {
                    mapExistingObjectData.Add(nId, tmp);
                }
            }

            // don't wasted server interaction, remove from load list the ones already represented in proxy layer
            foreach (KeyValuePair<long, NamedObjectBase> entry in mapExistingObjectData)
            {
                // This removes entries from the caller's list, so the list passed in is changed by
                // this method.
                idsOfObjects.Remove(entry.Key);
            }

            // check list again to save trouble
            if (idsOfObjects.Count == 0)
            {
                // Everything was cached, so no server call is made.
                return mapExistingObjectData;
            }

            int nextWaitTime = 0;
            while (nextWaitTime < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nextWaitTime);
                    }
                    else
                    {
                        // Load and store off the raw data objects
                        dictGerberLayerTypeDisplaySetting = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<IGerberLayerTypeDisplaySetting>("IGerberLayerTypeDisplaySetting", session).LoadMultiple(idsOfObjects);
                        // One batch call loads all remaining ids; the same retry rules as the
                        // constructors apply.
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, session);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, session);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }

            // Stays null if every attempt was spent probing or failing, in which case only cached
            // objects are returned.
            if(dictGerberLayerTypeDisplaySetting != null)
            {
                // convert each data object to an IObject, (Each AS.OIB.SPI.Proxy.GerberLayerTypeDisplaySetting objects creates an AS.OIB.SPI.Data.GerberLayerTypeDisplaySetting)
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting> tmpGerberLayerTypeDisplaySetting in dictGerberLayerTypeDisplaySetting)
                {
                    // Ids the server returned no data for are left out of the result, so the
                    // result can hold fewer entries than were requested.
                    if (tmpGerberLayerTypeDisplaySetting.Value != null)
                    {
                        // The constructor runs LoadData, which adds the new proxy to the session
                        // cache.
                        GerberLayerTypeDisplaySetting gerberlayertypedisplaysetting = new GerberLayerTypeDisplaySetting(tmpGerberLayerTypeDisplaySetting.Value, session);

                        // add it to our return list
                        mapExistingObjectData.Add(tmpGerberLayerTypeDisplaySetting.Key, gerberlayertypedisplaysetting);
                    }
                }
            }

            return mapExistingObjectData;
        }
        #endregion

        #region Load

        /// <summary>
        /// Loads the object with the given OID from the server.
        /// </summary>
        /// <param name="nOid">OID of object to load.</param>
        private void Load(long nOid)
        {
            int nextWaitTime = 0;
            lock (LockObject)
            {
                while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                        }
                        else
                        {
                            // Return rather than break, since there is no commit step after the
                            // loop.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the object with the given path from the server.
        /// </summary>
        /// <param name="strPath">Path of object to load.</param>
        private void Load(string strPath)
        {
            int nextWaitTime = 0;
            lock (LockObject)
            {
                while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                        }
                        else
                        {
                            // Same as the OID overload, but the server resolves the object by
                            // path.
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region LoadData

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="data">The data.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored silently.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting localData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting;
            if (localData != null)
            {
                LoadData(localData);
            }
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="data">The data.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data)
        {
            // The lock is re-entrant, so callers that already hold it (constructors, Reload) can
            // call this.
            lock (LockObject)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading GerberLayerTypeDisplaySetting with OID: {0}", data.OID_Long);

                // if this is a resource object that has already been loaded we do not want to destroy state, i.e. locked, and such.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    // A loaded resource object keeps its local state, such as locks, and ignores
                    // new data.
                    return;
                }

                // IsLoaded stays false until every collection has been synced, and is set true
                // again only at the end.
                this.IsLoaded = false;

                // NOTE Some objects were created off of "-1" when online, their OID needs to be looked up now
                if (data.OID_Long < 0 &&
                    SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs come from objects created on a temporary id; MapOids gives the
                    // real OID, which must be set before SetOid and the cache add below.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // for gerberlayertypedisplaysetting data object
                SetOid(data.OID_Long);
                // The base data is loaded after the OID is set, so base state is stored under the
                // final OID.
                base.LoadData(data);

                // Registration in the named-object cache happens on every load, including reloads.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                _fieldColor = data.Color;

                // The comments collection is built once; later loads diff against it so the proxy
                // instance and its handlers stay the same.
                if (_fieldComments == null)
                {
                    // One false flag, handed to the dictionary as its mutual internal lock
                    // setting.
                    List<bool> varLock_Parent_Child_setMutualInternalLock = new List<bool>();
                    bool varLock_Parent_Child_setMutualInternalLock_ItemValue = new bool();
                    varLock_Parent_Child_setMutualInternalLock_ItemValue = false;
                    varLock_Parent_Child_setMutualInternalLock.Add(varLock_Parent_Child_setMutualInternalLock_ItemValue);

                // Resource objects get a collection with no association id and no server handlers,
                // so their local edits are not sent to the server.
                if (IsResourceObject)
                {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, varLock_Parent_Child_setMutualInternalLock);
                }
                else
                {
                        // Non-resource collections carry the association id, which create
                        // notifications use to find them.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.GerberLayerTypeDisplaySetting_m_spComments, false, varLock_Parent_Child_setMutualInternalLock);
                    // These handlers send each add, remove and clear to the server.
                    _fieldComments.DictionaryAdding += OnCommentsAdding;
                    _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                    _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // On first load a null comment set leaves the collection empty.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                        // Each entry maps the comment key to a pair of record id and text.
                        var key = kvp.Key;
                            var id = kvp.Value.Value;
                            var recordId = kvp.Value.Key;
                            var item = id;

                        // AddInternal fills the collection without raising the handlers, so
                        // loading sends nothing back to the server.
                        _fieldComments.AddInternal(key, item, recordId);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                    // Keys that exist locally but not in the new data; they are removed after the
                    // merge.
                    var keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                        int key = kvp.Key;
                            var id = kvp.Value.Value;
                            var recordId = kvp.Value.Key;
                            var item = id;

                        // only act if the item is NOT in the proxy collection
                            if (!_fieldComments.ContainsCollectionRecord(key, recordId))
                            {
                                // handle value type changed first
                                if (_fieldComments.ContainsKey(key))
                                {
                                    // Same key but a new record means the text changed; the old
                                    // entry is removed first so the add below does not hit a
                                    // duplicate key.
                                    _fieldComments.RemoveInternal(key);
                                // The key is in the new data, so it must not be removed again in
                                // the cleanup loop.
                                keysToBeRemoved.Remove(key);
                                }

                            // add locally since it did not exist or was removed above
                            _fieldComments.AddInternal(key, item, recordId);
                            }
                        }

                    // Removal runs after the merge, so it never drops a key the new data still
                    // holds.
                    foreach (int key in keysToBeRemoved)
                            {
                        _fieldComments.RemoveInternal(key);
                            }
                        }
                        else
                        {
                    // A null comment set from the server empties the local collection.
                    _fieldComments.ClearInternal();
                    }
                }

                // Built once for the same reasons as the comments collection; the two boolean
                // arguments are both false.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks, false, false);
                        // Non-resource lists forward add, remove, clear, swap and move to the
                        // server.
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            // Each item proxy is reused or created for this list and association.
                            ExternalLink itemProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks, false);
                            // An index of -1 is passed for every item added here.
                            _fieldExternalLinks.AddInternal(itemProxy, -1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // Maps positions in the new data to proxies that can be reused at that
                    // position.
                    Dictionary<long, ExternalLink> mapNewData = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    List<ExternalLink> newList = new List<ExternalLink>(data.ExternalLinks.Count);
                    int nIndex = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                    {
                        ExternalLink itemProxy = null;

                        // A reused proxy is refreshed in place, so references held elsewhere stay
                        // valid.
                        if (mapNewData.ContainsKey(nIndex))
                        {
                            itemProxy = mapNewData[nIndex];
                            itemProxy.LoadData(item);
                        }
                        else
                        {
                            itemProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks, false);
                        }

                        // newList keeps the server's order; for example three links from the
                        // server give positions 0, 1 and 2 in that order.
                        newList.Add(itemProxy);
                        nIndex++;
                    }

                    // One sync replaces the whole content with newList instead of single adds and
                    // removes.
                    _fieldExternalLinks.SyncInternal(newList);
                }
                else
                {
                    // A null link list from the server empties the local list.
                    _fieldExternalLinks.ClearInternal();
                }

                // Built once; the flag list has the same single false entry as for comments.
                if (_fieldGlobalContextSpecificVisibilitySettings == null)
                {
                    List<bool> varLock_Parent_Child_setMutualInternalLock = new List<bool>();
                    bool varLock_Parent_Child_setMutualInternalLock_ItemValue = new bool();
                    varLock_Parent_Child_setMutualInternalLock_ItemValue = false;
                    varLock_Parent_Child_setMutualInternalLock.Add(varLock_Parent_Child_setMutualInternalLock_ItemValue);

                // As with comments, resource objects get no association id and no server handlers.
                if (IsResourceObject)
                {
                        _fieldGlobalContextSpecificVisibilitySettings = new DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting>(SessionInstance, this, false, varLock_Parent_Child_setMutualInternalLock);
                }
                else
                {
                        _fieldGlobalContextSpecificVisibilitySettings = new DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting>(SessionInstance, this, AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings, false, varLock_Parent_Child_setMutualInternalLock);
                    _fieldGlobalContextSpecificVisibilitySettings.DictionaryAdding += OnGlobalContextSpecificVisibilitySettingsAdding;
                    _fieldGlobalContextSpecificVisibilitySettings.DictionaryRemoving += OnGlobalContextSpecificVisibilitySettingsRemoving;
                    _fieldGlobalContextSpecificVisibilitySettings.DictionaryClearing += OnGlobalContextSpecificVisibilitySettingsClearing;
                    }

                    if (data.GlobalContextSpecificVisibilitySettings_Int != null)
                    {
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting> kvp in data.GlobalContextSpecificVisibilitySettings_Int)
                        {
                        // The server sends the context as an int; it is cast to the enum without a
                        // range check.
                        GerberLayerDisplaySettingContext key = (GerberLayerDisplaySettingContext)kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting item = kvp.Value;
                            // The value proxy is obtained before the key check, so it exists
                            // whether or not it is added.
                            GerberLayerVisibilitySetting itemProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting, GerberLayerVisibilitySetting>(SessionInstance, item, _fieldGlobalContextSpecificVisibilitySettings, AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings, false);
                            _fieldGlobalContextSpecificVisibilitySettings.AddInternal(key, itemProxy, -1);
                        }
                    }
                }
                else
                {
                    if (data.GlobalContextSpecificVisibilitySettings_Int != null)
                    {
                        Dictionary<GerberLayerDisplaySettingContext, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting> varComparer;
                        var keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum(_fieldGlobalContextSpecificVisibilitySettings, data.GlobalContextSpecificVisibilitySettings_Int, out varComparer);
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting> kvp in data.GlobalContextSpecificVisibilitySettings_Int)
                        {
                        GerberLayerDisplaySettingContext key = (GerberLayerDisplaySettingContext)kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting item = kvp.Value;
                            GerberLayerVisibilitySetting itemProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerVisibilitySetting, GerberLayerVisibilitySetting>(SessionInstance, item, _fieldGlobalContextSpecificVisibilitySettings, AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings, false);

                        // only act if the item is NOT in the local collection
                            if (!_fieldGlobalContextSpecificVisibilitySettings.ContainsKey(key))
                            {
                                // the item was created above, now add locally!
                                _fieldGlobalContextSpecificVisibilitySettings.AddInternal(key, itemProxy, -1);
                            }
                            else if (varComparer.ContainsKey(key))
                            {
                            _fieldGlobalContextSpecificVisibilitySettings.RemoveInternal(key);
                                _fieldGlobalContextSpecificVisibilitySettings.AddInternal(key, itemProxy, -1);
                        }
                    }

                    // Contexts absent from the new data are removed.
                    foreach (KeyValuePair<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> kvp in keysToBeRemoved)
                    {
                        _fieldGlobalContextSpecificVisibilitySettings.RemoveInternal(kvp.Key);
                }

                    // Runs only after all removals: each removed value is re-parented to the
                    // collection and put back in its sub-object cache, so it stays findable.
                    foreach (KeyValuePair<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> kvp in keysToBeRemoved)
                    {
                        if (kvp.Value != null)
                        {
                            kvp.Value.SetParent(_fieldGlobalContextSpecificVisibilitySettings, false, true);
                            kvp.Value.AddToServerObjectSubObjectCache(_fieldGlobalContextSpecificVisibilitySettings);
                        }
                    }
                }
                else
                {
                    // A null visibility map from the server empties the local dictionary.
                    _fieldGlobalContextSpecificVisibilitySettings.ClearInternal();
                }
                }

                // The object type is set after all collections are filled.
                this.UpdateObjectType(ObjectType.GerberLayerTypeDisplaySetting);
                // The completion hook runs before IsLoaded is set, so it still sees the object as
                // not loaded.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        #endregion

        /// <summary>
        /// Reloads the object from server, if not connected it will force a check to see if server is alive, if it is it will automatically reconnect
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // No retry loop here: a single attempt, and any exception, including a dropped
                    // connection, is logged and rethrown to the caller.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data = GetChannel().LoadNi_Long(this.OID_Long);
                    LoadData(data);
                    // Marks the service alive only after the load succeeded.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Reloads the object from server, if not connected it will force a check to see if server is alive, if it is it will automatically reconnect.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                // Reload uses the same retry rules as the constructors but commits no transaction.
                int nextWaitTime = 0;
                lock (LockObject)
                {
                    while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
            {
                        try
                {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                            }
                            else
                            {
                                // Data is loaded by the current OID, so the object must already
                                // exist on the server.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data = GetChannel().LoadNi_Long(this.OID_Long);
                                // LoadData merges into the existing collections, so references to
                                // them stay valid after a reload.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        #region Data contracts/collection methods
        /// <summary>
        /// Handles the adding event for Comments.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="DictionaryChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                // Stays -1 if the server call throws, since the exception then escapes before the
                // return.
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server gives back the record id of the new comment, which is
                        // returned to the collection.
                        nNewOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }

                    // Committed only after the server call returned; an exception skips the
                    // commit.
                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the removing event for Comments.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="DictionaryChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                // Removing assigns no record, so this always returns -1.
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server removes by key only.
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the clearing event for Comments.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="DictionaryChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears every comment of this object on the server.
                        GetChannel().CommentsClear_Long(OID_Long);
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the adding event for ExternalLinks.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                // The server call returns nothing here, so -1 is always returned.
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Validate the objects are in the same session
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        // The link is sent by its own OID; the cast assumes the item is an
                        // ExternalLink.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the removing event for ExternalLinks.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server removes by position, so this index is read from the list
                        // before the item is removed locally.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the clearing event for ExternalLinks.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears every link of this object on the server.
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the Swapping event for ExternalLinks.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are the two positions passed to the swap call.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the Moving event for ExternalLinks.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ListChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed as the positions of the move call.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the adding event for GlobalContextSpecificVisibilitySettings.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="DictionaryChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnGlobalContextSpecificVisibilitySettingsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnGlobalContextSpecificVisibilitySettingsAdding"))
            {
                // The server call returns nothing here, so -1 is always returned.
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Validate the objects are in the same session
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        // The context key goes to the server as an int, matching how it comes back
                        // in the data.
                        GetChannel().GlobalContextSpecificVisibilitySettings_IntAdd_Long(OID_Long, (int)args.Key, ((GerberLayerVisibilitySetting)args.Value).OID_Long);
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the removing event for GlobalContextSpecificVisibilitySettings.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="DictionaryChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnGlobalContextSpecificVisibilitySettingsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnGlobalContextSpecificVisibilitySettingsRemoving"))
            {
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server removes by context key only.
                        GetChannel().GlobalContextSpecificVisibilitySettings_IntRemove_Long(OID_Long, (int)args.Key);
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }

        /// <summary>
        /// Handles the clearing event for GlobalContextSpecificVisibilitySettings.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="DictionaryChangeArgs"/> instance containing the event data.</param>
        /// <returns>The oid of the new collection record assigned by the server. An oid of -1 should be assumed on error.</returns>
        private long OnGlobalContextSpecificVisibilitySettingsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnGlobalContextSpecificVisibilitySettingsClearing"))
            {
                long nNewOid = -1;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears all context settings of this object on the server.
                        GetChannel().GlobalContextSpecificVisibilitySettings_IntClear_Long(OID_Long);
                    }

                    transactionScope.Commit();
                }

                return nNewOid;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the color in which the layer type is shown on the board.
        /// </summary>
        [Documentation("The color in which the layer type is shown on the board.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }

           set
            {
                using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
                    // An equal colour makes no server call and records nothing for undo.
                    if (_fieldColor.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nextWaitTime = 0;
                        // The lock is taken inside the transaction scope and released before the
                        // commit.
                        lock (LockObject)
                        {
                            while (nextWaitTime < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nextWaitTime);
                                    }
                                    else
                                    {
                                        // The server is updated first; if it throws, the field and
                                        // the rollback record stay unchanged.
                                        GetChannel().set_Color_Long(OID_Long, value);
                                        // The rollback entry takes the old value, so it must be
                                        // recorded before the field is overwritten.
                                        RollbackManager.Set(_fieldColor, PropertyId.GerberLayerTypeDisplaySetting_Color, this);
                                        // The local field changes only after the server accepted
                                        // the value.
                                        _fieldColor = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nextWaitTime, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commits even when the loop ends by running out of attempts without an
                        // exception.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Gets Comments.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                return _fieldComments;
            }
        }

        /// <summary>
        /// Gets ExternalLinks.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
            }
        }

        /// <summary>
        /// Gets GlobalContextSpecificVisibilitySettings.
        /// </summary>
        [Documentation("Defines global context specific visibility settings e.g. specific settings for Printer Programming or at the printer itself.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("GerberLayerDisplaySettingContext", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.GerberLayerVisibilitySettingCollection_Token1)]
        [CollectionType("GerberLayerVisibilitySetting", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GerberLayerVisibilitySettingCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> GlobalContextSpecificVisibilitySettings
        {
            get
            {
                return _fieldGlobalContextSpecificVisibilitySettings;
            }
        }
        #endregion

        /// <summary>
        /// Gets the service channel.
        /// </summary>
        /// <returns>An IGerberLayerTypeDisplaySetting or null.</returns>
        private IGerberLayerTypeDisplaySetting GetChannel()
        {
            // A channel is fetched per call for this object's session, so each call uses the
            // channel of the session it belongs to.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<IGerberLayerTypeDisplaySetting>("IGerberLayerTypeDisplaySetting", SessionInstance);
        }

        /// <summary>
        /// Gets the proxy channel of the proxy class.
        /// </summary>
        /// <returns>An object or null.</returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Returns the service channel, not this proxy.
            return this.GetChannel();
        }

        #region Notifications
        /// <summary>
        /// Processes the create notification.
        /// </summary>
        /// <param name="notificationCreate">The notification create.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id picks the collection that receives the new sub-object; unknown
            // ids go to the partial-class hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
            case AssociationId.GerberLayerTypeDisplaySetting_m_spComments:
                _fieldComments.ProcessCreateNotification(notificationCreate);
                break;
            case AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks:
                _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                break;
            case AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings:
                _fieldGlobalContextSpecificVisibilitySettings.ProcessCreateNotification(notificationCreate);
                break;
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }

        /// <summary>
        /// Processes the delete subobject notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID of the destroyed subobject.</param>
        /// <returns><c>true</c> if the deleted subobject was found and processed, <c>false</c> otherwise.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The collections are tried in a fixed order and the first one that recognises the OID
            // stops the search.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldGlobalContextSpecificVisibilitySettings.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            // Nothing in the three collections matched, so the partial-class hook decides.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes the update notification.
        /// </summary>
        /// <param name="notificationUpdate">The notification update.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, so a later packet for the same property wins.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                if (packet.PropertyId_Int == 1580)
                {
                    // A server notice updates the field directly, with no server call and no undo
                    // record.
                    _fieldColor = packet.ColorValue;
                }
                else
                {
                    // Every other property id goes to the partial-class hook.
                    OnCustomProcessUpdateNotification(packet);
                }
            }
        }
        #endregion

        #region IObject Interface
        /// <summary>
        /// Finds an IObject - if a problem occurred this returns null.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int is widened to long, so every int OID maps to the same long value.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds an IObject - if a problem occurred this returns null.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        public override IObject FindObject(long nOid)
        {
            IObject oRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                // Checks this object and then its sub-objects; a null result is logged below, not
                // thrown.
                oRet = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block logs the result even when the search threw.
                if (oRet != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, oRet.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return oRet;
        }

        /// <summary>
        /// Finds an IObject using a deep search (including all sub objects) - if a problem occurred this returns null.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds an IObject using a deep search (including all sub objects) - if a problem occurred this returns null.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject oRet = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }

                try
                {
                    // Searches this object, the collections and their contents, then the
                    // partial-class hook.
                    oRet = InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (oRet != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, oRet.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }

                return oRet;
            }
        }

        /// <summary>
        /// Gets IObjects that represent ServerObjects that are a child of this object
        /// </summary>
        /// <remarks>
        /// This is a recursive method
        /// </remarks>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [only include loaded].</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">The returned dictionary with the ServerObjects.</param>
        /// <exception cref="ArgumentNullException">A null argument was passed in.</exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    // Checked before logging, since the finally block reads the dictionary's
                    // count.
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                }

                try
                {
                    // Results are added to the caller's dictionary, not returned.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // The logged count includes entries the caller put in before this call.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Gets IObjects that represent child SubObjects that are a child of this object
        /// </summary>
        /// <param name="childObjects">The return list where this function will append the child objects</param>
        /// <exception cref="ArgumentNullException">A null argument was passed in.</exception>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // Child sub-objects are appended to the caller's list.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds a server proxy, used only in rare occasions.
        /// </summary>
        /// <param name="nServerObjectId">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a server proxy, used only in rare occasions.
        /// </summary>
        /// <param name="nServerObjectId">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject oRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                oRet = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (oRet != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, oRet.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return oRet;
        }

        /// <summary>
        /// Determines if this object is referenced by another transported object - excludes sub objects.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        ///   <c>true</c> if this instance is referenced in hierarchy the specified n oid; otherwise, <c>false</c>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines if this object is referenced by another transported object - excludes sub objects.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        ///   <c>true</c> if this instance is referenced in hierarchy the specified n oid; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bRet = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }

                try
                {
                    // bRet stays false when the search throws, and that is what the finally block
                    // logs.
                    bRet = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, ToString());
                }

                return bRet;
            }
        }
        #endregion

        #region IUndo Interface

        /// <summary>
        /// UndoOperation gives access to the proxys members, of the transaction we want to rollback.
        /// </summary>
        /// <param name="operation">UndoOperation</param>
        /// <remarks>
        /// The operation.UndoList contains an array of undo-values, where operation.GetById, operation.GetByName etc. gives access to the UndoProperty.
        /// Note that the UndoProperty.Id and UndoProperty.Value contains the current value of the property. Set the UndoProperty.Value to the original value.
        /// </remarks>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first undo property is used.
            UndoProperty up = operation[0];

            PropertyId Id = up.Id;
            Object value = up.Value;

            if (Id == PropertyId.GerberLayerTypeDisplaySetting_Color)
            {
                // Logs the current colour and the value being restored.
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
                // The values are swapped: the field takes the old value and the current one goes
                // back into the undo property, so running the operation again reverts this undo.
                Object tmp = _fieldColor;
                // The cast throws if the stored value is null or not a Color.
                _fieldColor = (System.Drawing.Color)value;
                value = tmp;
            }
            else
            {
                // try in partial class
                value = OnCustomUndo(Id, value);
            }

            // Update the UndoProperty.Value
            up.Value = value;
        }

        #endregion

        #region InternalFindObject

        /// <summary>
        /// Finds an IObject - if a problem occurred this returns null.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds an IObject - if a problem occurred this returns null.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object is matched before any sub-object, so an equal sub-object OID is
                // never returned.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Only sub-objects are searched, not the contents of the collections as the deep
                // search does.
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep

        /// <summary>
        /// Finds an IObject using a deep search (including all sub objects) - if a problem occurred this returns null.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds an IObject using a deep search (including all sub objects) - if a problem occurred this returns null.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject ret = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    // A collection can be matched by its own OID before its contents are searched.
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    // The first match wins, in the order comments, links, visibility settings.
                    ret = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    ret = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                if (_fieldGlobalContextSpecificVisibilitySettings != null)
                {
                    if (_fieldGlobalContextSpecificVisibilitySettings.OID_Long == nOid)
                    {
                        return _fieldGlobalContextSpecificVisibilitySettings;
                    }

                    ret = ((InternalIObject)_fieldGlobalContextSpecificVisibilitySettings).InternalFindObjectDeep(nOid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                // finally try in a partial class extension.
                ret = OnInternalFindObjectDeep(nOid);

                return ret;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject

        /// <summary>
        /// Finds a server proxy, used only in rare occasions.
        /// </summary>
        /// <param name="nServerObjectId">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds a server proxy, used only in rare occasions.
        /// </summary>
        /// <param name="nServerObjectId">object id of object to find</param>
        /// <returns>
        /// An IObject or null.
        /// </returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject ret = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    // Collections themselves are not compared by OID here, only searched for
                    // server objects inside them.
                    ret = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    ret = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                if (_fieldGlobalContextSpecificVisibilitySettings != null)
                {
                    ret = ((InternalIObject)_fieldGlobalContextSpecificVisibilitySettings).InternalFindServerObject(nServerObjectId);
                    if (ret != null)
                    {
                        return ret;
                    }
                }

                // try in a partial class extension.
                ret = OnInternalFindServerObject(nServerObjectId);

                return ret;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects

        /// <summary>
        /// Gets IObjects that represent ServerObjects that are a child of this object
        /// </summary>
        /// <remarks>
        /// This is a recursive method
        /// </remarks>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [only include loaded].</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">The returned dictionary with the ServerObjects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once, so all three collections report their children one
                // level below this object.
                nHierarchyLevel++;

                // collections relationships
                if ((_fieldComments != null) && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // collections relationships
                if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // collections relationships
                if ((_fieldGlobalContextSpecificVisibilitySettings != null) && !_fieldGlobalContextSpecificVisibilitySettings.IsResourceObject)
                {
                    ((InternalIObject)_fieldGlobalContextSpecificVisibilitySettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // finally try in a partial class extension.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalGetChildSubObjects

        /// <summary>
        /// Gets IObjects that represent child SubObjects that are a child of this object
        /// </summary>
        /// <param name="childObjects">The return list where this function will append the child objects</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Only get collections and 1-1/0-1/1-0 relationships if they are NOT named objects and NOT a resource object
                if ((_fieldComments != null) && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                // Only get collections and 1-1/0-1/1-0 relationships if they are NOT named objects and NOT a resource object
                if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                // Only get collections and 1-1/0-1/1-0 relationships if they are NOT named objects and NOT a resource object
                if ((_fieldGlobalContextSpecificVisibilitySettings != null) && !_fieldGlobalContextSpecificVisibilitySettings.IsResourceObject && !_fieldGlobalContextSpecificVisibilitySettings.IsNamedObject)
                {
                    ((InternalIObject)_fieldGlobalContextSpecificVisibilitySettings).InternalGetChildSubObjects(childObjects);
                }

                // finally try in a partial class extension.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalIsReferencedInHierarchy

        /// <summary>
        /// Determines if this object is referenced by another transported object - excludes sub objects.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        ///   <c>true</c> if this instance is referenced in hierarchy the specified n oid; otherwise, <c>false</c>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines if this object is referenced by another transported object - excludes sub objects.
        /// </summary>
        /// <param name="nOid">object id of object to find</param>
        /// <returns>
        ///   <c>true</c> if this instance is referenced in hierarchy the specified n oid; otherwise, <c>false</c>.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An OID equal to this object counts as referenced.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldComments != null)
                {
                    // Each collection is checked by its own OID first, then by its contents.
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

                if (_fieldGlobalContextSpecificVisibilitySettings != null)
                {
                    if (_fieldGlobalContextSpecificVisibilitySettings.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldGlobalContextSpecificVisibilitySettings).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // try in a partial class extension.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

    }
}
