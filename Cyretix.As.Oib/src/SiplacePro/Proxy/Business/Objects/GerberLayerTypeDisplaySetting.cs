/*
 * Keeps a local copy of one server-held layer-type display setting: a color plus three child
 * collections, which are integer-keyed comment strings, an ordered list of external links, and
 * visibility settings keyed by a context enum. Every constructor ends in LoadData, which fills
 * these fields from a data contract and registers the object in the session cache. The contract
 * comes from a server call that creates a new object in a given or temporary folder, from a load
 * by id or path, or from data already received. Later collection edits go back to the service
 * through the change handlers that LoadData wires up, and server notifications come in through the
 * Process...Notification methods. Remote calls share one pattern: hold LockObject, retry on
 * communication and socket errors up to the session's retry limit, and wrap writes in a
 * TransactionScope that is committed at the end.
 */
using System;
using System.Collections.Generic;
using SysArch = System;

using PCU = Cyretix.As.Oib.Common.Proxy.Utilities;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyNotification = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// The class is serializable, and it implements IDeserializationCallback so a deserialized
    /// instance can be rebound to a session and cache before use. IUndo lets the rollback machinery
    /// restore the color, and IProxy exposes the remote channel. The editor attribute carries only
    /// a type name and an assembly name as strings.
    /// </summary>
    [Serializable]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class GerberLayerTypeDisplaySetting : ProxyArch.BaseClasses.ServerObjectBase, SysArch.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// Local color value. It is written by LoadData, by the Color setter after the server has
        /// accepted a value, by update notifications and by Undo. Only the setter talks to the
        /// server.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        /// <summary>
        /// Comment strings keyed by int, each entry also carrying a collection record id from the
        /// server. The proxy is null until the first LoadData creates it. Later loads update the
        /// same instance in place, so references obtained through Comments stay valid across
        /// reloads.
        /// </summary>
        private ProxyArch.Collections.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Ordered list of external link objects. It is created on the first LoadData and
        /// synchronized in place on later loads, so the order of the server data is kept.
        /// </summary>
        private ProxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Visibility settings keyed by a display context enum; the server sends the keys as ints.
        /// Like the other collections, it is created once and then updated in place by LoadData.
        /// </summary>
        private ProxyArch.Collections.DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> _fieldGlobalContextSpecificVisibilitySettings;

        /// <summary>
        /// Runs after the serializer has rebuilt the whole object graph. The object is first bound
        /// to the session the framework provides for deserialization. Only resource objects, and
        /// only when a session is set, are registered as static objects under their OID, so later
        /// lookups by OID find this instance. Parent links are restored last, once the session
        /// binding exists.
        /// </summary>
        void SysArch.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if (this._session != null && this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }

        #region Protected Constructors
        #region Constructors for first Instantiation

        #region Obsolete Constructors

        /// <summary>
        /// Creates a new server object in the temporary folder for this object type. No session is
        /// passed to a base constructor here, so SessionInstance is whatever the parameterless base
        /// setup provides. The TransactionScope is opened before the lock is taken and is committed
        /// only after the retry loop has finished.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting()
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // The retry counter is passed by reference to ForceCheckAlive and
                // HandleCommunicationError, so those helpers decide how fast the loop approaches
                // MaxNumberOfRetryAttempts. The loop ends by break after a successful call, by a
                // rethrown exception, or when the counter reaches that limit.
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            // When the session marks the service as dead and is not initializing,
                            // no create call is made. ForceCheckAlive probes the service and may
                            // change the counter, and continue re-tests the loop condition. While
                            // the session is initializing, the call is tried even if the service
                            // is marked dead.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                // The server creates the object inside the per-type temporary
                                // folder identified by this OID. LoadData then takes the returned
                                // contract, which sets this proxy's OID and collections and adds
                                // the proxy to the object cache.
                                long contextFolderForSave = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                                this.LoadData(this.GetChannel().CreateFromFolder_Long(contextFolderForSave));
                                // A successful round trip marks the service alive again, so later
                                // calls by any object on this session skip the probe branch.
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // Network-level failures, WCF communication errors here and socket
                            // errors below, are handed to the helper together with the counter,
                            // and the loop tries again. Any other exception is logged and
                            // rethrown, and the using block then disposes the scope without
                            // reaching Commit.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                        #endregion
                    }
                }
                // Commit runs after the lock has been released, so the transaction is never closed
                // while LockObject is held.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates the new object inside the given folder instead of the temporary folder. The
        /// folder is dereferenced inside the try block, so a null folder raises a
        /// NullReferenceException that the general catch logs and rethrows.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySettingProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                        #endregion
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates the object in the per-type temporary folder with the given name and user text,
        /// which are sent unchanged to the server in a single create call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(string strName, string strUserText)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                long contextFolderForSave = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(contextFolderForSave, strName, strUserText));
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                        #endregion
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates the object with name and user text inside the given folder. The retry, lock and
        /// transaction handling is the same as in the parameterless constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, string strUserText)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                        #endregion
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates the object with only a name inside the given folder, through the name-only
        /// create call, so no user text is sent.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder, string strName)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                        #endregion
                    }
                }
                transactionScope.Commit();
            }
        }

        #endregion Obselete Constructors

        /// <summary>
        /// Constructs the first instance of this type. This constructor will be called from the cache
        /// where different session could exist, therefore it contains the session parameter.
        /// </summary>
        /// <param name="session">The session of the current adapter connection.</param>
        public GerberLayerTypeDisplaySetting(ProxyArch.Objects.Session session) : base(session)
        {
            // The session given to the constructor reaches the base before this body runs, so
            // SessionInstance, the retry limit and the channel all belong to that adapter
            // connection. Otherwise the flow matches the parameterless constructor: create in the
            // temporary folder, load the result, commit.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                long contextFolderForSave = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                                this.LoadData(this.GetChannel().CreateFromFolder_Long(contextFolderForSave));
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                        #endregion
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructs the first instance of this type. This constructor will be called from the cache
        /// where different session could exist, therefore it contains the session parameter.
        /// </summary>
        /// <param name="folder">Folder where the new object will be created.</param>
        /// <param name="session">The session of the current adapter connection.</param>
        public GerberLayerTypeDisplaySetting(Folder folder, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-specific variant that creates the object in the given folder. A null folder
            // fails inside the try block and is logged and rethrown by the general catch.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                        #endregion
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructs the first instance of this type. This constructor will be called from the cache
        /// where different session could exist, therefore it contains the session parameter.
        /// </summary>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The initial object description.</param>
        /// <param name="session">The session of the current adapter connection.</param>
        public GerberLayerTypeDisplaySetting(string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-specific variant that creates a named object with user text in the per-type
            // temporary folder of that session.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                long contextFolderForSave = this.SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(contextFolderForSave, strName, strUserText));
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                        #endregion
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructs the first instance of this type. This constructor will be called from the cache
        /// where different session could exist, therefore it contains the session parameter.
        /// </summary>
        /// <param name="folder">Folder where the new object will be created.</param>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The initial object description.</param>
        /// <param name="session">The session of the current adapter connection.</param>
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-specific variant that creates a named object with user text in the given
            // folder. The folder OID, the name and the text go to the server in one call.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                        #endregion
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Constructs the first instance of this type. This constructor will be called from the cache
        /// where different session could exist, therefore it contains the session parameter.
        /// </summary>
        /// <param name="folder">Folder where the new object will be created.</param>
        /// <param name="strName">The name of the object.</param>
        /// <param name="session">The session of the current adapter connection.</param>
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-specific variant that creates a named object without user text in the given
            // folder.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            #region Do Reliable block
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            break;
                            #endregion
                        }
                        #region Catch Block
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                            throw;
                        }
                        #endregion
                    }
                }
                transactionScope.Commit();
            }
        }
        #endregion Constructors for first Instantiation

        #region Constructors for Instantiation with Data
        #region internal Constructors

        /// <summary>
        /// Loads an existing object by OID. Reading opens no TransactionScope; Load(long) does the
        /// retrying and fills the fields through LoadData.
        /// </summary>
        internal GerberLayerTypeDisplaySetting(long nOid, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.Load(nOid);
        }

        /// <summary>
        /// Loads an existing object by its path string, through the path-based load on the channel.
        /// </summary>
        internal GerberLayerTypeDisplaySetting(string strPath, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.Load(strPath);
        }

        /// <summary>
        /// Builds the proxy from a data contract already received, for example from LoadObjects,
        /// without any remote call.
        /// </summary>
        internal GerberLayerTypeDisplaySetting(Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.LoadData(data);
        }

        /// <summary>
        /// The base-typed data is cast directly, so data of any other contract type throws
        /// InvalidCastException here. LoadDataFromBase, by contrast, ignores a mismatch.
        /// </summary>
        internal GerberLayerTypeDisplaySetting(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session)
            : base(session)
        {
            this.LoadData((Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting)data);
        }

        /// <summary>
        /// Resolves many OIDs at once. Ids already in the session cache are reused, and the rest
        /// are fetched in one LoadMultiple call. Example: for ids [5, 7, 9] with only 7 cached, the
        /// result starts with {7}, the list shrinks to [5, 9], and the server is asked for those
        /// two. If the server returns null for 9, the result is {7, 5}. The caller's list is
        /// modified. A cached id listed twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        internal static Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
        {
            Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> loadedObjectDictionary = new Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);

            Dictionary<long, Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting> loadedData = null;

            foreach (long OID_Long in idsOfObjects)
            {
                // The as-cast treats a cached object of another type like a cache miss, so that id
                // is fetched from the server.
                GerberLayerTypeDisplaySetting cachedObject = session.ObjectCache.GetServerObject(OID_Long) as GerberLayerTypeDisplaySetting;
                if (cachedObject != null)
                {
                    loadedObjectDictionary.Add(OID_Long, cachedObject);
                }
            }

            // The cached ids are removed in a separate pass over the dictionary, because removing
            // items from the list while it is enumerated would throw InvalidOperationException.
            // List.Remove takes out only the first occurrence of each id.
            foreach (KeyValuePair<long, ProxyArch.BaseClasses.NamedObjectBase> cachedItem in loadedObjectDictionary)
            {
                idsOfObjects.Remove(cachedItem.Key);
            }

            // When every id was found in the cache, no remote call is made at all.
            if (idsOfObjects.Count > 0)
            {
                int retryCount = 0;
                // The method is static, so it takes no lock and uses the given session directly
                // for the alive check, the retry limit and the channel.
                while (retryCount < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        #region Do Reliable block

                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref retryCount);
                            continue;
                        }
                        else
                        {
                            // One LoadMultiple round trip returns a dictionary from OID to data
                            // contract for the remaining ids.
                            loadedData = ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IGerberLayerTypeDisplaySetting>("IGerberLayerTypeDisplaySetting", session).LoadMultiple(idsOfObjects);
                            session.IsServiceAlive = true;
                        }

                        break;

                        #endregion
                    }
                    #region Catch Block

                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, session);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, session);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                        throw;
                    }

                    #endregion
                }

                // If every attempt was used up by probes or communication errors, loadedData is
                // still null and only the cached objects are returned.
                if (loadedData != null)
                {
                    foreach (KeyValuePair<long, Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting> item in loadedData)
                    {
                        // Null entries are skipped, so an id the server could not supply is simply
                        // missing from the result. Each new instance goes through LoadData and is
                        // therefore also added to the session cache.
                        if (item.Value != null)
                        {
                            GerberLayerTypeDisplaySetting instance = new GerberLayerTypeDisplaySetting(item.Value, session);
                            loadedObjectDictionary.Add(item.Key, instance);
                        }
                    }
                }
            }
            return loadedObjectDictionary;
        }
        #endregion internal Constructors

        #region protected Constructors

        /// <summary>
        /// Fetches data by OID and loads it under LockObject with the usual retry loop. It returns
        /// directly after success, because nothing follows the loop.
        /// </summary>
        private void Load(long nOid)
        {
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        #region Do Reliable block
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        else
                        {
                            // The data is loaded and applied while the lock is still held, so no
                            // other call on this object can see half-updated fields.
                            this.LoadData(this.GetChannel().LoadNi_Long(nOid));
                            this.SessionInstance.IsServiceAlive = true;
                        }
                        return;
                        #endregion
                    }
                    #region Catch Block
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.Load(int nOid): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                        throw;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Same retry flow as Load(long), but the server looks the object up by path.
        /// </summary>
        private void Load(string strPath)
        {
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        #region Do Reliable block
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        else
                        {
                            this.LoadData(this.GetChannel().LoadNi(strPath));
                            this.SessionInstance.IsServiceAlive = true;
                        }
                        return;
                        #endregion
                    }
                    #region Catch Block
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                        throw;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Called from base-class code with untyped data. Data of another contract type is ignored
        /// silently, because the as-cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting theData = data as Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting;
            if (theData != null)
            {
                this.LoadData(theData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy while holding LockObject. It maps temporary
        /// negative OIDs, sets the OID, loads the base part, registers the proxy in the cache,
        /// copies the color, and then builds or synchronizes the three collections. On the first
        /// call each collection is created and filled. On later calls it is diffed against the
        /// incoming data so that existing child instances survive.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting data)
        {
            lock (LockObject)
            {
                Common.Proxy.Logging.Logger.DoLog("Loading GerberLayerTypeDisplaySetting with OID: {0}", data.OID_Long);

                // A resource object is loaded only once: after that, reloads and constructors
                // leave its data unchanged.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false until the last step, so an exception anywhere in between
                // leaves the object marked as not loaded.
                this.IsLoaded = false;

                // Negative OIDs are temporary ids the session has mapped to real ones. Example:
                // data with OID -3 and MapOids[-3] = 1042 is rewritten to 1042 before SetOid, so
                // the cache entry and all later channel calls use 1042.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before the base part is loaded and before cache registration, so
                // both use the final, mapped id.
                this.SetOid(data.OID_Long);

                base.LoadData(data);

                this.SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

                this._fieldColor = data.Color;

                // On the first load the comments proxy does not yet exist. It is created here, and
                // the incoming entries are added without any diffing.
                if (this._fieldComments == null)
                {
                    // There is one flag per key part; this dictionary has a single int key, which
                    // is marked as not required.
                    List<bool> requiredFlags = new List<bool>();

                    // key skeys
                    requiredFlags.Add(false);

                    // Resource objects get a proxy without association id or change handlers, so
                    // edits to their comments are not forwarded to the server by this class. Other
                    // objects forward adds, removes and clears through the three handlers.
                    if (this.IsResourceObject)
                    {
                        this._fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, false, requiredFlags);
                    }
                    else
                    {
                        this._fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spComments, false, requiredFlags);
                        this._fieldComments.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(this.OnCommentsAdding);
                        this._fieldComments.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(this.OnCommentsRemoving);
                        this._fieldComments.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(this.OnCommentsClearing);
                    }

                    // Each incoming entry maps the comment key to a pair of collection record id
                    // and text. AddInternal stores the record id as well, which the diff on later
                    // loads relies on.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long,string>> item in data.Comments_CR_Long)
                        {
                            int key = (int)item.Key;
                            string value = item.Value.Value;
                            this._fieldComments.AddInternal(key, value, item.Value.Key); 
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // On later loads, the helper returns the keys that are removed once the
                        // incoming entries have been applied.
                        List<int> collectionRecordsToRemove = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                        {
                            // The key is compared by both key and record id, so an entry whose
                            // text changed under a new record id is not treated as unchanged.
                            int key = (int)item.Key;
                            string value = item.Value.Value;

                            // Skip the item if the same collection record is already in our collection.
                            if (this._fieldComments.ContainsCollectionRecord(key, item.Value.Key))
                            {
                                continue;
                            }
                            else
                            {
                                // If we haven't matched it, but we do have the object just remove it. We will re-add it below.
                                if (this._fieldComments.ContainsKey(key))
                                {
                                    // A key that exists with a different record id is removed and
                                    // added again below. It is also taken off the removal list, or
                                    // the trailing loop would delete the freshly added entry.
                                    // Example: existing {2: r11 "b"} and incoming {2: r12 "c"}
                                    // leave {2: r12 "c"}.
                                    this._fieldComments.RemoveInternal(key);
                                    collectionRecordsToRemove.Remove(key);
                                }
                            }

                            this._fieldComments.AddInternal(key, value, item.Value.Key);
                        }

                        // Whatever is still on the list after the incoming pass is removed from
                        // the local dictionary. These are internal removes, so no server call is
                        // made.
                        foreach (int keyRecordToRemove in collectionRecordsToRemove)
                        {
                            this._fieldComments.RemoveInternal(keyRecordToRemove);
                        }
                    }
                    else
                    {
                        // Missing comment data from the server empties the local dictionary with
                        // an internal clear, which triggers no server call.
                        this._fieldComments.ClearInternal();
                    }
                }

                // The first load creates the external link list. As with comments, only
                // non-resource objects get an association id and handlers.
                if (this._fieldExternalLinks == null)
                {
                    if (this.IsResourceObject)
                    {
                        this._fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Besides add, remove and clear, the list forwards swap and move
                        // operations, because the order of the links is kept on the server.
                        this._fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += new ProxyArch.Collections.ListChangeEvent(this.OnExternalLinksAdding);
                        this._fieldExternalLinks.ListRemoving += new ProxyArch.Collections.ListChangeEvent(this.OnExternalLinksRemoving);
                        this._fieldExternalLinks.ListClearing += new ProxyArch.Collections.ListChangeEvent(this.OnExternalLinksClearing);
                        this._fieldExternalLinks.ListSwapping += new ProxyArch.Collections.ListChangeEvent(this.OnExternalLinksSwapping);
                        this._fieldExternalLinks.ListMoving += new ProxyArch.Collections.ListChangeEvent(this.OnExternalLinksMoving);
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
                        {
                            // Each data object becomes a child ExternalLink through the helper,
                            // which either returns an existing instance for this data or creates
                            // one owned by this list.
                            ExternalLink serverObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, dataObject, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal(serverObject);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // On later loads, the helper gives the existing links keyed by their index
                        // in the incoming data, for those entries it matched.
                        Dictionary<long, ExternalLink> existingObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);

                        List<ExternalLink> isolatedCollection = new List<ExternalLink>(data.ExternalLinks.Count);

                        // i is the position in the incoming list. A matched link is reloaded in
                        // place, so callers keep the same instance, and unmatched entries get a
                        // new or found instance.
                        int i= 0;
                        foreach (Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
                        {
                            ExternalLink serverObject = null;
                            if (existingObjects.ContainsKey(i))
                            {
                                serverObject = existingObjects[i];
                                serverObject.LoadData(dataObject);
                            }
                            else
                            {
                                serverObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, dataObject, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks, false);
                            }

                            isolatedCollection.Add(serverObject);
                            i++;
                        }

                        // The rebuilt list, in server order, replaces the proxy's contents in one
                        // internal sync without server calls.
                        this._fieldExternalLinks.SyncInternal(isolatedCollection);
                    }
                    else
                    {
                        this._fieldExternalLinks.ClearInternal();
                    }
                }

                // The first load creates the visibility dictionary, again with handlers only for
                // non-resource objects.
                if (this._fieldGlobalContextSpecificVisibilitySettings == null)
                {
                    List<bool> requiredFlags = new List<bool>();

                    // key skeys
                    requiredFlags.Add(false);

                    if (this.IsResourceObject)
                    {
                        this._fieldGlobalContextSpecificVisibilitySettings = new ProxyArch.Collections.DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting>(this.SessionInstance, this, false, requiredFlags);
                    }
                    else
                    {
                        this._fieldGlobalContextSpecificVisibilitySettings = new ProxyArch.Collections.DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings, false, requiredFlags);
                        this._fieldGlobalContextSpecificVisibilitySettings.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(this.OnGlobalContextSpecificVisibilitySettingsAdding);
                        this._fieldGlobalContextSpecificVisibilitySettings.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(this.OnGlobalContextSpecificVisibilitySettingsRemoving);
                        this._fieldGlobalContextSpecificVisibilitySettings.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(this.OnGlobalContextSpecificVisibilitySettingsClearing);
                    }

                    if (data.GlobalContextSpecificVisibilitySettings_Int != null)
                    {
                        foreach (KeyValuePair<int, Contracts.Data.Business.Objects.GerberLayerVisibilitySetting> item in data.GlobalContextSpecificVisibilitySettings_Int)
                        {
                            // The server sends the context key as an int, and it is cast to the
                            // enum. An int with no named enum member is still stored under that
                            // numeric value.
                            GerberLayerDisplaySettingContext key = (GerberLayerDisplaySettingContext)item.Key;
                            Contracts.Data.Business.Objects.GerberLayerVisibilitySetting dataObject = item.Value;
                            GerberLayerVisibilitySetting serverObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GerberLayerVisibilitySetting, GerberLayerVisibilitySetting>(this.SessionInstance, dataObject, this._fieldGlobalContextSpecificVisibilitySettings, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings, false);
                            this._fieldGlobalContextSpecificVisibilitySettings.AddInternal(key, serverObject);
                        }
                    }
                }
                else
                {
                    if (data.GlobalContextSpecificVisibilitySettings_Int != null)
                    {
                        Dictionary<GerberLayerDisplaySettingContext, Contracts.Data.Business.Objects.GerberLayerVisibilitySetting> valuesToSync;
                        // On later loads, the helper returns the entries that are removed after
                        // the pass and, through valuesToSync, the keys whose value must be
                        // replaced.
                        Dictionary<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> collectionRecordsToRemove = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting, Contracts.Data.Business.Objects.GerberLayerVisibilitySetting>(this._fieldGlobalContextSpecificVisibilitySettings, data.GlobalContextSpecificVisibilitySettings_Int, out valuesToSync);

                        foreach (KeyValuePair<int, Contracts.Data.Business.Objects.GerberLayerVisibilitySetting> item in data.GlobalContextSpecificVisibilitySettings_Int)
                        {
                            GerberLayerDisplaySettingContext key = (GerberLayerDisplaySettingContext)item.Key;
                            Contracts.Data.Business.Objects.GerberLayerVisibilitySetting dataObject = item.Value;
                            // A child instance is obtained for every incoming entry before the key
                            // is checked, so the helper runs even for entries that are then
                            // skipped.
                            GerberLayerVisibilitySetting serverObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GerberLayerVisibilitySetting, GerberLayerVisibilitySetting>(this.SessionInstance, dataObject, this._fieldGlobalContextSpecificVisibilitySettings, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings, false);

                            // If the collection does not contain an item with this key then just add it.
                            if (!this._fieldGlobalContextSpecificVisibilitySettings.ContainsKey(key))
                            {
                                // A key that is not present yet is added directly.
                                this._fieldGlobalContextSpecificVisibilitySettings.AddInternal(key, serverObject);
                            }
                            else
                            {
                                // If this {key, value} was loaded we need to re-add it. Only do this if the original object needs to be removed.
                                if (valuesToSync.ContainsKey(key))
                                {
                                    // A key listed in valuesToSync is removed and then added with
                                    // the new child instance, which replaces the value the proxy
                                    // holds for it.
                                    this._fieldGlobalContextSpecificVisibilitySettings.RemoveInternal(key);
                                    this._fieldGlobalContextSpecificVisibilitySettings.AddInternal(key, serverObject);
                                }
                                else
                                {
                                    // This object exists in our collection and does not need to be reloaded so just continue
                                    if (this._fieldGlobalContextSpecificVisibilitySettings.ContainsKey(key))
                                    {
                                        // The key is known to be present in this branch, so an
                                        // entry that needs no sync is left untouched.
                                        continue;
                                    }
                                }
                            }
                        }

                        // Keys reported as stale are removed from the local dictionary by internal
                        // removes, without server calls.
                        foreach (KeyValuePair<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> collectionRecordToRemove in collectionRecordsToRemove)
                        {
                            this._fieldGlobalContextSpecificVisibilitySettings.RemoveInternal(collectionRecordToRemove.Key);
                        }

                        // After removal, each removed non-null setting is re-parented to this
                        // collection and put into its sub-object cache again, so it can still be
                        // found through the collection.
                        foreach (KeyValuePair<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> item in collectionRecordsToRemove)
                        {
                            if (item.Value != null)
                            {
                                item.Value.SetParent(this._fieldGlobalContextSpecificVisibilitySettings, false, true);
                                item.Value.AddToServerObjectSubObjectCache(this._fieldGlobalContextSpecificVisibilitySettings);
                            }
                        }
                    }
                    else
                    {
                        this._fieldGlobalContextSpecificVisibilitySettings.ClearInternal();
                    }
                }

                // The object type is set and the completion hook runs before IsLoaded turns true,
                // so the hook still sees the object as loading.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GerberLayerTypeDisplaySetting);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Refreshes the object from the server in a single attempt, without the retry loop. Any
        /// exception is logged and rethrown. A resource object that is already loaded is not
        /// refreshed, because LoadData returns early.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting serviceData = this.GetChannel().LoadNi_Long(this.OID_Long);
                    this.LoadData(serviceData);
                    this.SessionInstance.IsServiceAlive = true;
                }
            }
            catch(Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.ReloadInitialize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }

        #endregion protected Constructors
        #endregion Constructors for Instatiation with Data
        #endregion

        /// <summary>
        /// Reloads the current object.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current server data by OID and loads it under the retry loop. As with
            // ReloadInitialize, LoadData skips already loaded resource objects, so for them this
            // only costs the round trip.
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        #region Do Reliable block
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                            continue;
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting serviceData = this.GetChannel().LoadNi_Long(this.OID_Long);
                            this.LoadData(serviceData);
                            this.SessionInstance.IsServiceAlive = true;
                        }
                        return;
                        #endregion
                    }
                    #region Catch Block
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.Reload(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
                        throw;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Handler for adding a comment. It is the only handler that returns a server value: the
        /// OID the add call reports, presumably for the new collection record. All others return
        /// -1.
        /// </summary>
        long OnCommentsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            long actualOID=-1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    actualOID = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
                }
                transactionScope.Commit();
            }
            return actualOID;
        }

        /// <summary>
        /// Handler for removing a comment. It sends only the key to the server and returns -1.
        /// </summary>
        long OnCommentsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                }
                transactionScope.Commit();
            }
            return actualOID;
            
        }

        /// <summary>
        /// Handler for clearing the comments. The server clears all comments of this object in one
        /// call, and the handler returns -1.
        /// </summary>
        long OnCommentsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().CommentsClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return actualOID;
            
        }

        /// <summary>
        /// Handler for adding an external link. The link is sent by its own OID, so it must already
        /// exist as an object.
        /// </summary>
        long OnExternalLinksAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // ValidateObjectSessionInstances runs before the lock and before the remote call,
                // so a link from another session is checked before anything reaches the server.
                this.ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return actualOID;
        }

        long OnExternalLinksRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    // The server identifies the link to remove by its position, which IndexOf
                    // computes from the current ExternalLinks list, not by the link's OID.
                    this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                transactionScope.Commit();
            }
            return actualOID;
        }

        /// <summary>
        /// Handler for clearing the links. The server clears all links of this object in one call,
        /// and the handler returns -1.
        /// </summary>
        long OnExternalLinksClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return actualOID;
        }

        /// <summary>
        /// Handler for swapping two links. Value1 and Value2 from the list's change args go
        /// unchanged to the server swap call.
        /// </summary>
        long OnExternalLinksSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return actualOID;
        }

        /// <summary>
        /// Handler for moving a link. The two values from the change args go unchanged to the
        /// server move call.
        /// </summary>
        long OnExternalLinksMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return actualOID;
        }

        /// <summary>
        /// Handler for adding a visibility setting. The enum key is sent as an int together with
        /// the setting's OID, after its session has been checked.
        /// </summary>
        long OnGlobalContextSpecificVisibilitySettingsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Value);
                lock (LockObject)
                {
                    this.GetChannel().GlobalContextSpecificVisibilitySettings_IntAdd_Long(this.OID_Long, (int)args.Key, ((GerberLayerVisibilitySetting)args.Value).OID_Long);
                }
                transactionScope.Commit();
            }
            return actualOID;
        }

        /// <summary>
        /// Handler for removing a visibility setting. Only the context key, cast to int, is sent.
        /// </summary>
        long OnGlobalContextSpecificVisibilitySettingsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().GlobalContextSpecificVisibilitySettings_IntRemove_Long(this.OID_Long, (int)args.Key);
                }
                transactionScope.Commit();
            }
            return actualOID;
        }

        /// <summary>
        /// Handler for clearing all visibility settings of this object. It returns -1.
        /// </summary>
        long OnGlobalContextSpecificVisibilitySettingsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            long actualOID = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().GlobalContextSpecificVisibilitySettings_IntClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return actualOID;
        }

        #region Public Properties
        
        /// <summary>
        /// Gets or sets the Color
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The color in which the layer type is shown on the board.")]
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		public System.Drawing.Color Color
        {
            // The getter returns the local copy without asking the server.
            get
            { 
                return this._fieldColor;
            }
			set 
			{
			    // Assigning an equal color does nothing, so no transaction, remote call or undo
			    // entry is created.
			    if (!this._fieldColor.Equals(value))
			    {
				    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
				    {
					    int retryCount = 0;
					    lock (LockObject)
					    {
						    while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
						    {
							    try
							    {
								    #region Do Reliable block
								    if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
								    {
								        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
								        continue;
								    }
								    else
								    {
								        // The order matters. The server is updated first; only
								        // then is the old value recorded for rollback and the
								        // field changed. If the remote call throws, there is no
								        // undo entry and the local value stays the same.
								        GetChannel().set_Color_Long(this.OID_Long, value);
								        this.RollbackManager.Set(this._fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GerberLayerTypeDisplaySetting_Color, this);
								        this._fieldColor = value;
								        this.SessionInstance.IsServiceAlive = true;
								    }
								    break;
								    #endregion
							    }
							    #region Catch Block
							    catch (System.ServiceModel.CommunicationException e)
							    {
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
							    }
							    catch (System.Net.Sockets.SocketException e)
							    {
								    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
							    }
							    catch (Exception e)
							    {
								    Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting:System.Drawing.Color Color: Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error,e);
								    throw;
							    }
							    #endregion
						    }
					    }
					    // Commit runs once after the retry loop, outside the lock.
					    transactionScope.Commit();
				    }
			    }
			}
		}

        /// <summary>
        /// Gets the Comments
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<int, string> Comments
        {
            // Returns the live proxy, which is null until the first LoadData. Changes through it
            // reach the server via the handlers, except for resource objects.
            get
            { 
                return this._fieldComments;
            }
        }

        /// <summary>
        /// Gets the ExternalLinks
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            { 
                return this._fieldExternalLinks;
            }
        }

        /// <summary>
        /// Gets the GlobalContextSpecificVisibilitySettings
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines global context specific visibility settings e.g. specific settings for Printer Programming or at the printer itself.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("GerberLayerDisplaySettingContext", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GerberLayerVisibilitySettingCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("GerberLayerVisibilitySetting", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GerberLayerVisibilitySettingCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> GlobalContextSpecificVisibilitySettings
        {
            get
            { 
                return this._fieldGlobalContextSpecificVisibilitySettings;
            }
        }

        #endregion

        /// <summary>
        /// The channel is resolved for every call from the contract name and the current session,
        /// so each session reaches its own adapter.
        /// </summary>
        Contracts.Service.Business.Objects.IGerberLayerTypeDisplaySetting GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IGerberLayerTypeDisplaySetting>("IGerberLayerTypeDisplaySetting", this.SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy member that exposes the raw service channel of this object.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        { 
            return this.GetChannel();
        }

        #region Process Create Notification
        /// <summary>
        /// Server create notifications are routed to the collection whose association id matches.
        /// Any other id goes to the custom hook. The collections are used without null checks, so
        /// the object must have been loaded before.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spComments:
                    this._fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks:
                    this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings:
                    this._fieldGlobalContextSpecificVisibilitySettings.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        #endregion

        #region Process Delete Notification
        /// <summary>
        /// A deleted sub-object OID is offered to Comments, ExternalLinks and the visibility
        /// settings in that order. The first collection that handles it ends the search with true;
        /// otherwise the custom hook decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            if (this._fieldGlobalContextSpecificVisibilitySettings.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;


            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion

        #region Process Update Notification
        /// <summary>
        /// Each packet of the update notification is handled by its property id. Only the color is
        /// handled here, and all other ids go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int version = notificationUpdatePacket.Version;
                switch (notificationUpdatePacket.PropertyId_Int)
                {
                    case (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GerberLayerTypeDisplaySetting_Color:
                        // A server-side color change overwrites the local field directly, without
                        // a remote call and without a rollback entry.
                        this._fieldColor = notificationUpdatePacket.ColorValue;
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }

        }
        #endregion

        #region Find Object

        /// <summary>
        /// Returns sub object with specified Id. Search only first level of the object hiearchy. Loaded first level object will
        /// be searched too.
        /// </summary>
        /// <param name="nOid">Id of the searched object.</param>
        /// <returns>Sub object or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int overload widens the OID to long without loss and calls the long overload.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Returns sub object with specified Id. Search only first level of the object hiearchy. Loaded first level object will
        /// be searched too.
        /// </summary>
        /// <param name="nOid">Id of the searched object.</param>
        /// <returns>Sub object or null.</returns>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // This is a logging wrapper around InternalFindObject. The start message is written
            // only when debug logging is enabled.
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            try
            {
                foundObject = this.InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                // The finally block logs a result even after an exception. The value is still null
                // then, so the log says nothing was found before the exception is rethrown.
                if (foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }

            return foundObject;
        }

        #endregion


        #region Find Object Deep

        /// <summary>
        /// Returns sub object witch specified Id. Loaded object hiearchy will be searched too.
        /// </summary>
        /// <param name="nOid">Id of the searched object.</param>
        /// <returns>Sub object or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Returns sub object witch specified Id. Loaded object hiearchy will be searched too.
        /// </summary>
        /// <param name="nOid">Id of the searched object.</param>
        /// <returns>Sub object or null</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Same wrapper pattern as FindObject, but the search goes deeper through
            // InternalFindObjectDeep.
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            try
            {
                foundObject = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }

            return foundObject;
        }

        #endregion

        #region Get child ServerObjects

        /// <summary>
        /// Returns all loaded server object witch are children of this ServerObject.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only loaded objects will be returned; otherwise all child server objects will be searched.</param>
        /// <param name="nHierarchyLevel">For internal use only. Please use always 0.</param>
        /// <param name="dictServerObjects">For internal use only. Please use always new Dictionary<ProxyArch.BaseClasses.ServerObjectBase,int>.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or traversal.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            try
            {
                // The dictionary is filled by the internal traversal, which starts at the
                // hierarchy level given by the caller.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                // The count in the closing log line is the size of the whole dictionary, including
                // entries the caller passed in.
                Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                                                  bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        #endregion

        #region Get Child Sub Objects

        /// <summary>
        /// Returns the list of child objects witch are direct children of this ServerObject.
        /// This method is primary used for refresh tree of the IdentityEditor.
        /// </summary>
        /// <param name="childObjects">The list accepting the child objects.</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // A null list is rejected; the internal method appends the direct children to the
            // given list.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }

        }
        #endregion

        #region Find Server Object

        /// <summary>
        /// Searches object within the Server Object.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Searches object within the Server Object.
        /// </summary>
        /// <param name="nServerObjectId"></param>
        /// <returns></returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject with the same null-on-exception
            // logging as the other find methods.
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            try
            {
                foundObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }

            return foundObject;

        }

        #endregion

        #region IsReferencedInHierarchy

        /// <summary>
        /// Recursive helper method to determine if this item is referenced somewhere in the hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Recursive helper method to determine if this item is referenced somewhere in the hierarchy.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Logging wrapper; the final log entry records the result, which is false if an
            // exception was thrown.
            bool isReferenced = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            try
            {
                isReferenced = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, this.ToString());
            }

            return isReferenced;
        }

        #endregion

        #region Undo

        /// <summary>
        /// Only the first property of the undo operation is read. Its value is swapped with the
        /// current one, so applying the same operation again restores the state before.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            object origValue = undoProperty.Value;
    
            switch (propertyId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GerberLayerTypeDisplaySetting_Color:
                    // The log entry records the current and the original value before they are
                    // swapped.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + (origValue == null ? null : origValue) + "].", "Undo");
                    SysArch.Object dataTemp = this._fieldColor;
                    // Example: the field is red and the stored original is blue. After this step
                    // the field is blue and the undo entry holds red. A stored value that is not a
                    // Color would throw InvalidCastException.
                    this._fieldColor = (System.Drawing.Color) origValue;
                    origValue = dataTemp;
                    break;
			    default:
				    origValue = this.OnCustomUndo(propertyId, origValue);
				    break;
            }

            // The value that was replaced is written back into the operation, so a later redo can
            // use it.
            undoProperty.Value = origValue;
        }

        #endregion

        #region Internal FindObject

        /// <summary>
        /// Returns object with specified Id. Search throughout the complete currently loaded server object hierarchy.
        /// </summary>
        /// <param name="nOid">OID ob the searched object.</param>
        /// <returns>Found Object with specified Id or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        ///  Returns object with specified Id. Search throughout the complete currently loaded server object hierarchy.
        /// </summary>
        /// <param name="nOid">OID ob the searched object.</param>
        /// <returns>Found Object with specified Id or null.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object matches its own OID. Otherwise the search goes to the sub-objects
                // through InternalFindSubObject.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return this.InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }

        }
        #endregion


        #region Internal Find Object Deep

        /// <summary>
        /// Returns loaded object with specified Id. Search throughout the complete currently loaded server object hierarchy.
        /// </summary>
        /// <param name="nOid">OID ob the searched object.</param>
        /// <returns>Found Object with specified Id or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        ///  Returns loaded object with specified Id. Search throughout the complete currently loaded server object hierarchy.
        /// </summary>
        /// <param name="nOid">OID ob the searched object.</param>
        /// <returns>Found Object with specified Id or null.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Search order is this object, then each non-null collection itself and its
                // contents, in the order comments, links, visibility settings. The base hook is
                // asked last. The first match ends the search.
                ProxyArch.Interfaces.IObject foundObject = null;

                // Server object?
                if (this.OID_Long == nOid) return this;

                // Member?

                if (this._fieldComments != null)
                {
                    // The collection proxies have their own OIDs, so a collection can be returned
                    // as the match itself.
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return this._fieldComments;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                    if (foundObject != null) return foundObject;
                }
            

                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return this._fieldExternalLinks;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (foundObject != null) return foundObject;
                }
            

                if (this._fieldGlobalContextSpecificVisibilitySettings != null)
                {
                    if (this._fieldGlobalContextSpecificVisibilitySettings.OID_Long == nOid)
                    {
                        return this._fieldGlobalContextSpecificVisibilitySettings;
                    }

                    foundObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldGlobalContextSpecificVisibilitySettings).InternalFindObjectDeep(nOid);
                    if (foundObject != null) return foundObject;
                }

                foundObject = this.OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }


        }

        #endregion


        #region Internal Find ServerObject

        /// <summary>
        /// Returns loaded SererObject with specified Id. Search throughout the complete currently loaded server object hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">OID ob the searched ServerObject.</param>
        /// <returns>Found ServerObject with specified Id or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Returns loaded SererObject with specified Id. Search throughout the complete currently loaded server object hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">OID ob the searched ServerObject.</param>
        /// <returns>Found ServerObject with specified Id or null.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the deep search, the collections' own OIDs are not compared here. Each
                // collection is only asked to search its contents for a server object.
                ProxyArch.Interfaces.IObject foundObject = null;

                // Server object?

                if (this.OID_Long == nServerObjectId) return this;

                // Member?

                if (this._fieldComments != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) return foundObject;
                }
                if (this._fieldExternalLinks != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) return foundObject;
                }
                if (this._fieldGlobalContextSpecificVisibilitySettings != null)
                {
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)this._fieldGlobalContextSpecificVisibilitySettings).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) return foundObject;
                }

                foundObject = this.OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }            
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }

        #endregion

        #region Internal Get Child ServerObjects

        /// <summary>
        /// For internal use only.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The level is raised once, on a local copy of the parameter, and the same value goes
            // to all three collections and the hook. Collections that are resource objects are
            // skipped.
            try
            {
                // Increase hierarchy level
                nHierarchyLevel++;

                // Look into members
                if (this._fieldComments != null && !this._fieldComments.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldGlobalContextSpecificVisibilitySettings != null && !this._fieldGlobalContextSpecificVisibilitySettings.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldGlobalContextSpecificVisibilitySettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }

        }

        #endregion

        #region Internal Get Child Sub Objects

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="childObjects">The list accepting the child objects.</param>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // Only collections that are neither resource nor named objects add their children; the
            // hook then adds its own.
            try
            {
                // Look into members
                if (this._fieldComments != null && !this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldGlobalContextSpecificVisibilitySettings != null && !this._fieldGlobalContextSpecificVisibilitySettings.IsResourceObject && !this._fieldGlobalContextSpecificVisibilitySettings.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldGlobalContextSpecificVisibilitySettings).InternalGetChildSubObjects(childObjects);
                }

                this.OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }

        #endregion

        #region Internal IsReferencedInHierarchy

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="nOid">OID of the searched object.</param>
        /// <returns>True if object was found; otherwise false is returnd.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="nOid">OID of the searched object.</param>
        /// <returns>True if object was found; otherwise false is returnd.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Returns true when the OID is this object, one of the three collection proxies,
                // or anything referenced inside them. The base hook decides if none of these
                // match.
                if ((this.OID_Long == nOid)) return true;

                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid) return true;
                if (((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid)) return true;
                }
            
            
                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid) return true;
                if (((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) return true;
                }
            
            
                if (this._fieldGlobalContextSpecificVisibilitySettings != null)
                {
                    if (this._fieldGlobalContextSpecificVisibilitySettings.OID_Long == nOid) return true;
                if (((ProxyArch.Interfaces.InternalIObject)this._fieldGlobalContextSpecificVisibilitySettings).InternalIsReferencedInHierarchy(nOid)) return true;
                }

                return this.OnInternalIsReferencedInHierarchy(nOid);
            }            
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("GerberLayerTypeDisplaySetting.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error,e);
                throw;
            }
        }

        #endregion

    }
}
