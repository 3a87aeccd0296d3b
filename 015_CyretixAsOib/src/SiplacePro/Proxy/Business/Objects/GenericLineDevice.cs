/*
 * Client-side proxy for one line device object that lives on a remote object service. Every
 * constructor, setter and method sends its work over a channel that GetChannel fetches from the
 * session on each call, inside a retry loop that checks the service is alive and hands
 * communication and socket errors to ReliableChannelHelper. LoadData copies a server data contract
 * into cached fields and four collection proxies, and their change events call back into handlers
 * that push each add, remove, clear, swap or move to the server. Setters record the old value with
 * RollbackManager so IUndo.Undo can swap it back, and update notifications refresh the cached
 * fields by property id.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using DataBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using DataArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using DataBizType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    
    /// <summary>
    /// A sealed, [Serializable] proxy that implements IDeserializationCallback, so a deserialized
    /// copy is bound to a session again in OnDeserialization instead of holding a live channel.
    /// IProxy hands out that channel, and IUndo lets the rollback machinery put a cached property
    /// value back.
    /// </summary>
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]    
    public sealed class GenericLineDevice : ProxyArch.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Fields
        
        /// <summary>
        /// Cached software version, starting empty. LoadData replaces it, and so do the
        /// SoftwareVersion setter after the server accepts a value, an update notification for its
        /// property id, and Undo.
        /// </summary>
        private string _fieldSoftwareVersion = "";
        /// <summary>
        /// The three sizes start at 1000, the same value the DefaultValue attributes on SizeX,
        /// SizeY and SizeZ declare, so a proxy that has not loaded data reports 1000. LoadData
        /// overwrites all three with the server's values.
        /// </summary>
        private double _fieldSizeX = 1000;
        private double _fieldSizeY = 1000;
        private double _fieldSizeZ = 1000;
        /// <summary>
        /// Zero-point offsets start at 0, matching the DefaultValue(0) attributes on the three
        /// offset properties, until LoadData copies the server's values in.
        /// </summary>
        private double _fieldOffsetZeroPointX = 0;
        private double _fieldOffsetZeroPointY = 0;
        private double _fieldOffsetZeroPointZ = 0;
        /// <summary>
        /// The four collection proxies stay null until the first LoadData builds them. Later loads
        /// merge the new contents into the same instances, so a reference a caller got from
        /// Comments, DrawPoints, CustomProperties or ExternalLinks stays valid. The notification
        /// and search methods further down use these fields and expect LoadData to have run.
        /// </summary>
        private ProxyArch.Collections.DictionaryProxy<System.Int32, System.String> _fieldComments= null;
        private ProxyArch.Collections.DictionaryProxy<System.Int32, Point3d> _fieldDrawPoints= null;
        private ProxyArch.Collections.DictionaryProxy<System.String, CustomDataExtension> _fieldCustomProperties= null;
        private ProxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks= null;
        /// <summary>
        /// Color.Empty until LoadData copies the server's color in. Equality checks in the Color
        /// setter compare against this value.
        /// </summary>
        private System.Drawing.Color _fieldColor = System.Drawing.Color.Empty;
        private string _fieldDeviceManufacturer = "";
        private string _fieldEquipmentId = "";
        /// <summary>
        /// Holds the IP address as a 32-bit integer. The string form is never cached here:
        /// IPAddressString, GetIPAddressString and PutIPAddressString always go to the server.
        /// </summary>
        private int _fieldIPAddress = 0;
        private string _fieldIPName = "";
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until LoadData casts
        /// data.DeviceType_Int into it.
        /// </summary>
        private ProxyBizTypes.GenericLineDeviceType _fieldDeviceType;
        #endregion
        
        #region Constructors
            /// <summary>
            /// Parameterless constructor that uses the base class's default SessionInstance instead
            /// of a passed session. It looks up the session's temporary folder for this object
            /// type, has the server create a new object there, and loads the data that comes back.
            /// </summary>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GenericLineDevice()
        {
            // The runtime-context scope lives for the whole constructor and is disposed after the
            // transaction scope, so it covers the retry loop and the commit.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice()"))
            {
                // The server creation runs inside a TransactionScope that is committed only after
                // the retry loop ends. An exception other than a communication or socket error
                // leaves the using block before Commit, so the scope is disposed without being
                // committed.
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // nCount changes only through the ref arguments passed to
                    // ReliableChannelHelper. Those calls therefore decide how many passes the loop
                    // gets before it stops at MaxNumberOfRetryAttempts.
                    Int32 nCount = 0;
                    // LockObject serializes this proxy's server calls and cache updates. LoadData
                    // takes the same lock again while it is already held, which C# allows because
                    // Monitor locks are re-entrant on the same thread.
                    lock (LockObject)
                    {
                        // The loop ends in one of three ways: break after a successful server
                        // call, an exception other than a communication or socket error, or nCount
                        // reaching MaxNumberOfRetryAttempts.
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session thinks the service is down and is not still
                                // initializing, this pass is spent on ForceCheckAlive instead of a
                                // server call. During initialization the call goes ahead even if
                                // IsServiceAlive is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    // With no folder argument, the new object is created in the
                                    // session's temporary folder for this object type, which is
                                    // identified by its OID.
                                    Int64 nFolderOId = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.GenericLineDevice).OID_Long;
                                    // CreateFromFolder_Long returns the data contract of the newly
                                    // created object. LoadData turns it into cached fields and
                                    // collections, and it also adds this proxy to the session's
                                    // object cache.
                                    LoadData(GetChannel().CreateFromFolder_Long(nFolderOId));
                                    // A successful call marks the service alive again, so later
                                    // calls skip the ForceCheckAlive branch. The break then ends
                                    // the retries.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        
        /// <summary>
        /// Same retry pattern as the parameterless constructor, but the object is created in the
        /// given folder. folder must not be null: folder.OID_Long is read inside the try, and the
        /// resulting NullReferenceException is neither a communication nor a socket error, so it is
        /// logged and rethrown on the first pass.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDeviceProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public GenericLineDevice(Folder folder)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice(ProxyBiz.Folder folder)"))
            {
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    // Creates the object directly in the caller's folder. Unlike
                                    // the folder-less overloads, no temporary folder lookup is
                                    // made.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        
        /// <summary>
        /// Creates the object in the temporary folder for this type and passes strName and
        /// strUserText to the server in the same call, so the new object arrives already named.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public GenericLineDevice(string strName, string strUserText)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice(string strName,string strUserText)"))
            {
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    // The temporary folder is looked up on each attempt inside the
                                    // try, so a communication error during that lookup is retried
                                    // like one during creation.
                                    Int64 nFolderOId = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.GenericLineDevice).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOId, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(string strName,string strUserText): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        
        /// <summary>
        /// Combines the folder and name/user-text variants: one
        /// CreateFromFolderWithNameUserText_Long call against folder.OID_Long, using the default
        /// session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public GenericLineDevice(Folder folder, string strName, string strUserText)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        
        /// <summary>
        /// Creates the object in the given folder with a name only, through
        /// CreateFromFolderWithName_Long. No user text is sent.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GenericLineDevice(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public GenericLineDevice(Folder folder, string strName)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice(ProxyBiz.Folder folder,string strName)"))
            {
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        #endregion
        #region Constructors With Session
        /// <summary>
        /// Session-aware counterpart of the parameterless constructor. base(session) binds the
        /// proxy to the given session before SessionInstance is used for the transaction scope, the
        /// lock, the temporary folder lookup and the channel.
        /// </summary>
        public GenericLineDevice(ProxyArch.Objects.Session session) : base(session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice(ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    // The temporary folder comes from the passed session, so
                                    // proxies of different sessions create their objects in their
                                    // own sessions' folders.
                                    Int64 nFolderOId = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.GenericLineDevice).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(nFolderOId));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(ProxyArch.Session session): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        
        /// <summary>
        /// Creates a new object in the given folder of the passed session. folder.OID_Long is read
        /// inside the retry try, so a null folder is logged and rethrown on the first attempt.
        /// </summary>
        public GenericLineDevice(Folder folder, ProxyArch.Objects.Session session) : base(session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        
        /// <summary>
        /// Named creation in the temporary folder of the passed session. The name and user text go
        /// to the server together with the folder OID.
        /// </summary>
        public GenericLineDevice(string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    Int64 nFolderOId = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.GenericLineDevice).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOId, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(string strName,string strUserText, ProxyArch.Session session): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        
        /// <summary>
        /// Creates a named object with user text in a given folder of the passed session, in one
        /// server call inside the retry loop and transaction scope.
        /// </summary>
        public GenericLineDevice(Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        
        /// <summary>
        /// Creates a named object without user text in a given folder of the passed session,
        /// through CreateFromFolderWithName_Long.
        /// </summary>
        public GenericLineDevice(Folder folder, string strName, ProxyArch.Objects.Session session) : base(session)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GenericLineDevice(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("GenericLineDevice(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",
                                            Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }            
                    imp.Commit();
                }
            }
        }
        
        #endregion
        #region Internal Constructors

        /// <summary>
        /// Fetches an existing object by OID through Load, which retries like the public
        /// constructors but opens no TransactionScope, because nothing is written.
        /// </summary>
        internal GenericLineDevice(Int64 nOid, ProxyArch.Objects.Session session): base(session) {
            Load(nOid);
        }
        
        /// <summary>
        /// Fetches an existing object by path through Load(string), which calls the channel's
        /// LoadNi with the path.
        /// </summary>
        internal GenericLineDevice(string strPath, ProxyArch.Objects.Session session): base(session) {
            Load(strPath);
        }
        
        /// <summary>
        /// Wraps data that has already been fetched, for example by LoadObjects, with no server
        /// call. LoadData still registers the proxy in the session's object cache.
        /// </summary>
        internal GenericLineDevice(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice data, ProxyArch.Objects.Session session) : base(session) {
            LoadData(data);
        }
         
        /// <summary>
        /// Takes the general base contract and casts it explicitly. The cast throws
        /// InvalidCastException when data is not this object's contract type.
        /// </summary>
        internal GenericLineDevice(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session) {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice)data);
        }
        #endregion
        #region Static Loader
        /// <summary>
        /// Loads many objects at once. Ids already cached as this type are returned as they are,
        /// and only the rest are fetched with one LoadMultiple call. idsOfObjects is changed in
        /// place: cached ids are removed from the caller's list. Example: ids [5, 7, 9] with 7
        /// cached gives a result holding 7, the list becomes [5, 9], and only those two are
        /// requested from the server.
        /// </summary>
        internal static Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, ProxyArch.Objects.Session session) {
           // The result dictionary is sized for the full request, since it can end up holding
           // cached and fetched objects for every id.
           Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> dictNamedObjects = new Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice> dictData = null;
            int nCount = 0;
            foreach (Int64 nOid in idsOfObjects)
            {
                // The as cast yields null when the cached object for that OID has another type, so
                // such an id is treated as uncached and fetched from the server.
                GenericLineDevice objFromCache = session.ObjectCache.GetServerObject(nOid)
                                                 as GenericLineDevice;
                if (objFromCache != null)
                {
                    // Ids must be distinct: a repeated id found in the cache would make
                    // Dictionary.Add throw ArgumentException.
                    dictNamedObjects.Add(nOid, objFromCache);
                }
            }
            // Removal runs in its own pass after the first loop, because removing from
            // idsOfObjects while enumerating it with foreach would throw
            // InvalidOperationException.
            foreach(KeyValuePair<long, ProxyArch.BaseClasses.NamedObjectBase> kvp in dictNamedObjects){
                idsOfObjects.Remove(kvp.Key);
            }
            // When every id was cached, the method returns without contacting the server, and no
            // LoadMultiple call is made with an empty list.
            if (idsOfObjects.Count == 0)
                return dictNamedObjects;
            // This method is static and has no LockObject, so the retry loop works on the passed
            // session directly. It asks SessionManager for the channel by the same contract name
            // that GetChannel uses.
            while (nCount < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(session, 
                                                                                                    ref nCount);
                    }
                    else
                    {
                        // One LoadMultiple round trip returns a dictionary from OID to data
                        // contract for the remaining ids.
                        dictData = ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericLineDevice>("IGenericLineDevice", 
                                                                                                          session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exp)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, 
                                                                                                    exp, session);
                }
                catch (System.Net.Sockets.SocketException exp)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, 
                                                                                                    exp, session);
                }
                catch (Exception exp) {
                        Logger.DoLog("GenericLineDevice.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",
                                                    Logger.LogLevel.Error, exp);
                        throw;
                    }
            }
            // dictData stays null if every attempt was spent on ForceCheckAlive or error handling.
            // In that case only the cached objects are returned.
            if (dictData != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice> kvp in dictData)
                {
                    // Null entries in the server's reply are skipped, so an id the server did not
                    // return data for is absent from the result. Each new proxy goes through the
                    // data constructor, whose LoadData also adds it to the object cache.
                    if (kvp.Value != null)
                    {
                        GenericLineDevice obj = new GenericLineDevice(kvp.Value, session);
                        dictNamedObjects.Add(kvp.Key, (ProxyArch.BaseClasses.NamedObjectBase)obj);
                    }

                }
            }
            return dictNamedObjects;
        }        
        #endregion
        #region Loading

        /// <summary>
        /// Retry loop around LoadNi_Long for one OID. There is no TransactionScope because nothing
        /// is written. If the attempts run out, LoadData never runs and the proxy stays unloaded
        /// with its default field values.
        /// </summary>
        private void Load(Int64 nOid)
        {
            Int32 nCount = 0;
            lock (LockObject)
            {
                while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                        }
                        else
                        {
                            // LoadNi_Long returns the full data contract, including the four
                            // collections, so one call fills every cached field.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exp)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exp)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                    }
                    catch (Exception exp) {
                        Logger.DoLog("GenericLineDevice.Load(int nOid): Got exception!",
                                                    Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Path-based variant of Load: the same retry loop, but it calls the channel's LoadNi with
        /// strPath instead of an OID.
        /// </summary>
        private void Load(string strPath)
        {
            Int32 nCount = 0;
            lock (LockObject)
            {
                while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exp)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exp)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                    }
                    catch (Exception exp) {
                        Logger.DoLog("GenericLineDevice.Load(string strPath): Got exception!",
                                                    Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Typed entry point the base class uses. Data of any other contract type fails the as cast
        /// and is ignored without an exception.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice domainData=data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice;
            if (domainData != null)
            {
                LoadData(domainData);
            }
        }
        #endregion
        #region Loading From Data
        
        /// <summary>
        /// Copies a data contract into this proxy under LockObject. The order is: resolve the OID,
        /// register the proxy in the cache, copy the scalars, build or merge the four collections,
        /// then set the object type and run OnLoadDataComplete. It serves first loads, Reload,
        /// ReloadInitialize, LoadDataFromBase and the constructors.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading GenericLineDevice with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is left untouched. Every other object
                // is reloaded, and IsLoaded stays false until the end, so an exception partway
                // through leaves it marked unloaded.
                if (IsLoaded && IsResourceObject) return;
                IsLoaded = false;
                // A negative OID that has an entry in MapOids is replaced by the mapped id before
                // anything else uses it. Example: data arrives with -3 and MapOids maps -3 to
                // 1042, so data.OID_Long is rewritten to 1042 and the proxy is cached under 1042.
                // A negative OID with no entry is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid must run before AddNamedObject, because the cache entry is keyed by
                // OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // Scalars are copied straight from the contract. Unlike the property setters, this
                // causes no server call and no RollbackManager record.
                _fieldIPAddress = data.IPAddress;
                _fieldSoftwareVersion = data.SoftwareVersion;
                // The integer from the contract is cast to the enum without a range check, so an
                // unknown number is stored as an undefined enum value.
                _fieldDeviceType = ((ProxyBizTypes.GenericLineDeviceType)data.DeviceType_Int);
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldSizeZ = data.SizeZ;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                _fieldColor = data.Color;
                _fieldDeviceManufacturer = data.DeviceManufacturer;
                _fieldEquipmentId = data.EquipmentId;
                _fieldIPName = data.IPName;
                // First load: build the Comments proxy and fill it. Later loads take the merge
                // branch below instead.
                if (_fieldComments == null)
                {
                    // The dictionary proxy constructor takes a one-element list holding false.
                    // DrawPoints and CustomProperties are built with the same list shape.
                    List<bool> fIsRange= new List<bool>();
                    fIsRange.Add(false);
                    // A resource object gets a proxy with no association id and no change
                    // handlers, so edits to it are not forwarded to the server. Every other object
                    // gets the association id and three handlers that send each add, remove and
                    // clear through the channel.
                    if (IsResourceObject)
                    {
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<System.Int32, System.String>(SessionInstance,
                            this,
							false,
                            fIsRange);
                    }
                    else
                    {
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<System.Int32, System.String>(SessionInstance,
                            this, AssociationId.GenericLineDevice_m_spComments, false, fIsRange);
                        _fieldComments.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsClearing);
                    }
                    // Each incoming entry is key -> (record id, text). The record id is stored
                    // with the entry so a later load can tell whether the entry changed. A null
                    // collection in the data leaves the new dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, System.String>> pair in data.Comments_CR_Long)
                        {
                            Int32 nKey = pair.Key;
                            System.String value = pair.Value.Value;
                            Int64 nCollectionRecordId = pair.Value.Key;
                            _fieldComments.AddInternal(nKey, value, nCollectionRecordId);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // allOldKeys is the helper's list of keys to drop, and _fieldComments is
                        // passed to it by ref. Keys that are re-added below are taken out of this
                        // list so they are not removed a second time.
                        List<Int32> allOldKeys = 
                                ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, 
                                                                                                                                                      data.Comments_CR_Long); 
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, System.String>> pair in data.Comments_CR_Long)
                        {
                            Int32 nKey = pair.Key;
                            System.String value = pair.Value.Value;
                            long nCollectionRecordOId = pair.Value.Key;
                            // An entry whose key and record id both match is left alone. Example:
                            // existing {1: rec 10, 2: rec 11}, incoming {1: rec 10, 2: rec 12}.
                            // Key 1 is kept, key 2 is removed and re-added with rec 12, and 2 is
                            // taken out of allOldKeys.
                            if (!_fieldComments.ContainsCollectionRecord(pair.Key, 
                                                                                          nCollectionRecordOId))
                            {
                                if (_fieldComments.ContainsKey(pair.Key))
                                {
                                    _fieldComments.RemoveInternal(pair.Key);
                                    allOldKeys.Remove(pair.Key);
                                }
                                // The entry is added with the server's record id, so the next load
                                // sees the entry as unchanged if the server still reports that id.
                                _fieldComments.AddInternal(nKey, value, nCollectionRecordOId);
                            }
                        }
                        // Leftover old keys are removed only after every incoming entry has been
                        // handled.
                        foreach (int nOldKey in allOldKeys)
                        {
                            _fieldComments.RemoveInternal(nOldKey);
                        }
                    }
                    else
                    {
                        // A null Comments_CR_Long in the data means no comments, so every local
                        // entry is cleared.
                        _fieldComments.ClearInternal();
                    }
                }
                // First load of ExternalLinks. A ListProxy is built like the dictionaries, but
                // non-resource objects get five handlers, because a list also supports swap and
                // move.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink> (SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink> (SessionInstance, this, AssociationId.GenericLineDevice_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksMoving);
					}
                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink newData in data.ExternalLinks)
                        {
                            // Each contract item is wrapped by GetOrCreateNonserver under this
                            // list and its association id, then appended with -1 as the record-id
                            // argument, since list items carry no record ids here.
                            ExternalLink wrappedNewData = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, 
                                                                                                                                    newData, _fieldExternalLinks, AssociationId.GenericLineDevice_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(wrappedNewData, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
                        // newIndexesAndObjects maps an incoming position to an existing wrapper
                        // that can be reused. Positions missing from it get a new wrapper.
                        Dictionary<long, ExternalLink> newIndexesAndObjects = 
                            ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink,
                            ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> listNewWrappedData = new List<ExternalLink>(data.ExternalLinks.Count);
                        int nCnt = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink newData in data.ExternalLinks)
                        {
                            ExternalLink wrappedNewData = null;
                            // Example: old list [A, B] and incoming [A', C]. If the helper maps
                            // position 0 to A, A is refreshed in place from A' with LoadData, C
                            // gets a new wrapper, and SyncInternal receives [A, C].
                            if (newIndexesAndObjects.ContainsKey(nCnt))
                            {
                                wrappedNewData = newIndexesAndObjects[nCnt];
                                wrappedNewData.LoadData(newData);
                            }
                            else
                            {
                                wrappedNewData = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, newData, _fieldExternalLinks, AssociationId.GenericLineDevice_m_spExternalLinks, false);
							}
							listNewWrappedData.Add(wrappedNewData);
							// nCnt is the position in data.ExternalLinks, counted from 0, and it
							// matches the keys of newIndexesAndObjects.
							nCnt++;
                        }
                        // SyncInternal receives the complete list in server order, so the final
                        // order follows the data whichever wrappers were reused.
                        _fieldExternalLinks.SyncInternal(listNewWrappedData);
					}
					else
					{
						// A null ExternalLinks in the data empties the local list.
						_fieldExternalLinks.ClearInternal();
					}
				}
				// First load of DrawPoints. The same scheme as Comments applies, except that each
				// value is a Point3d object that must be wrapped before it is added.
				if (_fieldDrawPoints == null)
                {
                    List<bool> fIsRange= new List<bool>();
                    fIsRange.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldDrawPoints = new ProxyArch.Collections.DictionaryProxy<System.Int32, Point3d> (SessionInstance,
                                                                                                             this,
							                                                                                 false,
                                                                                                             fIsRange);
                    }
                    else
                    {
                        _fieldDrawPoints = new ProxyArch.Collections.DictionaryProxy<System.Int32, Point3d> (SessionInstance,
                                                                                                             this, 
                                                                                                             AssociationId.GenericLineDevice_m_spDrawPoints,
                                                                                                             false,
                                                                                                             fIsRange);
                        _fieldDrawPoints.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnDrawPointsAdding);
                        _fieldDrawPoints.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnDrawPointsRemoving);
                        _fieldDrawPoints.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnDrawPointsClearing);
                    }
                    if (data.DrawPoints != null)
                    {
                        foreach (KeyValuePair<Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> pair in data.DrawPoints)
                        {
                            Int32 nKey = pair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d newData = pair.Value;
                            // Every contract point is wrapped by GetOrCreateNonserver with this
                            // dictionary as parent and the DrawPoints association id, then added
                            // under its integer key with -1 as the record-id argument.
                            Point3d wrappedNewData = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, 
                                                                                                                                    newData, _fieldDrawPoints, 
                                                                                                                                    AssociationId.GenericLineDevice_m_spDrawPoints, false);
								_fieldDrawPoints.AddInternal(nKey, wrappedNewData, -1);
                        }
                    }
				}
				else
				{
					if (data.DrawPoints != null)
					{
						// newDataDictionary is an out result of the helper. Keys it contains are
						// treated as changed and replaced. allOldKeyValuePairs holds the entries
						// to drop, together with their former Point3d wrappers.
						Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> newDataDictionary;
                        Dictionary<int, Point3d> allOldKeyValuePairs =
                            ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<Int32, Point3d, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d>(_fieldDrawPoints, 
                                                                                data.DrawPoints, out newDataDictionary);

                        foreach (KeyValuePair<Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> pair in data.DrawPoints)
                        {
                            Int32 nKey = pair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d newData = pair.Value;
                            // A wrapper is obtained for every incoming pair, including keys that
                            // end up unchanged.
                            Point3d wrappedNewData = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, 
                                                                                                                                   newData, _fieldDrawPoints, 
                                                                                                                                   AssociationId.GenericLineDevice_m_spDrawPoints, false);
							// Each key falls into one of three cases. A key missing locally is
							// added. A key present locally and listed in newDataDictionary is
							// removed and added again, so the new wrapper takes its place. A key
							// present locally and not listed stays as it is.
							if (!_fieldDrawPoints.ContainsKey(nKey))
							{
								_fieldDrawPoints.AddInternal(nKey, wrappedNewData, -1);
							}
							else if (newDataDictionary.ContainsKey(nKey))
							{
								_fieldDrawPoints.RemoveInternal(nKey);
								_fieldDrawPoints.AddInternal(nKey, wrappedNewData, -1);
							}
							else
							{
                                _fieldDrawPoints.ContainsKey(nKey);
							}
						}
						// Old keys are removed first, in their own pass.
						foreach (KeyValuePair<Int32, Point3d> pair in allOldKeyValuePairs)
						{
							_fieldDrawPoints.RemoveInternal(pair.Key);
						}
						// Only after the removals are the former values parented to the dictionary
						// again and added to the server-object subobject cache. Null values are
						// skipped.
						foreach (KeyValuePair<Int32, Point3d> pair in allOldKeyValuePairs)
						{
							if (pair.Value != null)
							{
								pair.Value.SetParent(_fieldDrawPoints, false, true);
								pair.Value.AddToServerObjectSubObjectCache(_fieldDrawPoints);
							}
						}
					}
					else
					{
						// A null DrawPoints in the data empties the local dictionary.
						_fieldDrawPoints.ClearInternal();
					}
				}
				// CustomProperties uses the same build-or-merge scheme as DrawPoints, keyed by
				// string and holding CustomDataExtension wrappers.
				if (_fieldCustomProperties == null)
                {
                    List<bool> fIsRange= new List<bool>();
                    fIsRange.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldCustomProperties = new ProxyArch.Collections.DictionaryProxy<System.String, CustomDataExtension> (SessionInstance,
                                                                                                                               this,
							                                                                                                   false,
                                                                                                                               fIsRange);
                    }
                    else
                    {
                        _fieldCustomProperties = new ProxyArch.Collections.DictionaryProxy<System.String, CustomDataExtension> (SessionInstance,
                                                                                                                               this, 
                                                                                                                               AssociationId.GenericLineDevice_m_spCustomProperties,
                                                                                                                               false,
                                                                                                                               fIsRange);
                        _fieldCustomProperties.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCustomPropertiesAdding);
                        _fieldCustomProperties.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCustomPropertiesRemoving);
                        _fieldCustomProperties.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCustomPropertiesClearing);
                    }
                    if (data.CustomProperties != null)
                    {
                        foreach (KeyValuePair<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension> pair in data.CustomProperties)
                        {
                            System.String nKey = pair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension newData = pair.Value;
                            // Each incoming extension is wrapped with this dictionary as parent
                            // and the CustomProperties association id, then added under its string
                            // key.
                            CustomDataExtension wrappedNewData = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension, CustomDataExtension>(SessionInstance, 
                                                                                                                                    newData, _fieldCustomProperties, 
                                                                                                                                    AssociationId.GenericLineDevice_m_spCustomProperties, false);
								_fieldCustomProperties.AddInternal(nKey, wrappedNewData, -1);
                        }
                    }
				}
				else
				{
					if (data.CustomProperties != null)
					{
						// The helper splits the state the same way as for DrawPoints. String keys
						// compare with the dictionary's own comparer, so keys that differ only in
						// case count as different keys unless that comparer says otherwise.
						Dictionary<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension> newDataDictionary;
                        Dictionary<System.String, CustomDataExtension> allOldKeyValuePairs =
                            ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<System.String, CustomDataExtension, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension>(_fieldCustomProperties, 
                                                                                data.CustomProperties, out newDataDictionary);

                        foreach (KeyValuePair<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension> pair in data.CustomProperties)
                        {
                            System.String nKey = pair.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension newData = pair.Value;
                            CustomDataExtension wrappedNewData = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension, CustomDataExtension>(SessionInstance, 
                                                                                                                                   newData, _fieldCustomProperties, 
                                                                                                                                   AssociationId.GenericLineDevice_m_spCustomProperties, false);
							// Same three cases as DrawPoints: add a missing key, replace a key
							// listed in newDataDictionary, and leave any other existing key alone.
							if (!_fieldCustomProperties.ContainsKey(nKey))
							{
								_fieldCustomProperties.AddInternal(nKey, wrappedNewData, -1);
							}
							else if (newDataDictionary.ContainsKey(nKey))
							{
								_fieldCustomProperties.RemoveInternal(nKey);
								_fieldCustomProperties.AddInternal(nKey, wrappedNewData, -1);
							}
							else
							{
                                _fieldCustomProperties.ContainsKey(nKey);
							}
						}
						// Dropped keys are removed before their old CustomDataExtension values are
						// parented to the dictionary again and cached in the loop that follows.
						foreach (KeyValuePair<System.String, CustomDataExtension> pair in allOldKeyValuePairs)
						{
							_fieldCustomProperties.RemoveInternal(pair.Key);
						}
						foreach (KeyValuePair<System.String, CustomDataExtension> pair in allOldKeyValuePairs)
						{
							if (pair.Value != null)
							{
								pair.Value.SetParent(_fieldCustomProperties, false, true);
								pair.Value.AddToServerObjectSubObjectCache(_fieldCustomProperties);
							}
						}
					}
					else
					{
						// A null CustomProperties in the data clears the local dictionary.
						_fieldCustomProperties.ClearInternal();
					}
				}
                // Finishing steps: set the object type, run the OnLoadDataComplete hook with the
                // raw data, and only then mark the proxy as loaded.
                UpdateObjectType(ObjectType.GenericLineDevice);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload with no retry loop and no liveness check. Any failure, a
        /// communication error included, is logged and rethrown. A success marks the service alive.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.ReloadInitialize(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Reload with retries. It reads the current data by OID_Long and merges it through
        /// LoadData, so references callers hold to the collection proxies stay valid. For a
        /// resource object that is already loaded, LoadData returns without change.
        /// </summary>
        public override void Reload()
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                Int32 nCount = 0;
                lock (LockObject)
                {
                    while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                            }
                            else
                            {
                                // The OID is read from the proxy itself, so a temporary negative
                                // OID that LoadData mapped earlier is already the mapped one here.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericLineDevice data = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exp)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exp)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                        }
                        catch (Exception e) {
                            Logger.DoLog("GenericLineDevice.Reload(): Got exception!",
                                            Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }            
            }
        }
        #endregion
        #region Collection Event Handlers
        #region m_spDrawPoints Collection Event Handling
        /// <summary>
        /// Handler for the DrawPoints proxy's DictionaryAdding event. It sends the key and the
        /// Point3d's OID to the server inside a committed TransactionScope. There is no retry loop,
        /// so a communication error propagates to the collection code and Commit is skipped. It
        /// returns -1 as the record id.
        /// </summary>
        private Int64 OnDrawPointsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnDrawPointsAdding"))
            {
                Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // ValidateObjectSessionInstances runs before the lock is taken and before the
                    // server call, so its outcome comes before anything is sent.
                    ValidateObjectSessionInstances(args.Value);
                    lock (LockObject)
                    {
                        // The value is cast to Point3d, so a value of another type throws
                        // InvalidCastException before the channel is called.
                        GetChannel().DrawPointsAdd_Long(OID_Long, 
                            (Int32)args.Key, (Int64?)((Point3d)args.Value).OID_Long);
                    }
                    imp.Commit();
                }
                return nCollectionRecordId;
            }
        }
    
        /// <summary>
        /// Removing sends only this object's OID and the integer key. The value being removed is
        /// not needed by the server call.
        /// </summary>
        private Int64 OnDrawPointsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnDrawPointsRemoving"))
            {
                Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().DrawPointsRemove_Long(OID_Long, (Int32)args.Key);
                    }
                    imp.Commit();
                }
                return nCollectionRecordId;
            }
        }
        
        /// <summary>
        /// Clearing sends a single DrawPointsClear_Long for this object. No per-entry calls are
        /// made.
        /// </summary>
        private Int64 OnDrawPointsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnDrawPointsClearing"))
            {
                Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().DrawPointsClear_Long(OID_Long);
                    }
                    imp.Commit();
                }
                return nCollectionRecordId;
            }
        }
        #endregion
         
        #region m_spCustomProperties Collection Event Handling
        /// <summary>
        /// Handler for CustomProperties adds. It validates the value's session, then sends the
        /// string key and the extension's OID to the server, and returns -1.
        /// </summary>
        private Int64 OnCustomPropertiesAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCustomPropertiesAdding"))
            {
                Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Value);
                    lock (LockObject)
                    {
                        // The key is cast to string and the value to CustomDataExtension, so a
                        // wrong key or value type fails with InvalidCastException before the
                        // server is called.
                        GetChannel().CustomPropertiesAdd_Long(OID_Long, 
                            (System.String)args.Key, (Int64?)((CustomDataExtension)args.Value).OID_Long);
                    }
                    imp.Commit();
                }
                return nCollectionRecordId;
            }
        }
    
        /// <summary>
        /// Removes one custom property on the server by its string key.
        /// </summary>
        private Int64 OnCustomPropertiesRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCustomPropertiesRemoving"))
            {
                Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CustomPropertiesRemove_Long(OID_Long, (System.String)args.Key);
                    }
                    imp.Commit();
                }
                return nCollectionRecordId;
            }
        }
        
        /// <summary>
        /// Clears every custom property of this object on the server in one call.
        /// </summary>
        private Int64 OnCustomPropertiesClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCustomPropertiesClearing"))
            {
                Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CustomPropertiesClear_Long(OID_Long);
                    }
                    imp.Commit();
                }
                return nCollectionRecordId;
            }
        }
        #endregion
         
        #region m_spComments Collection Event Handling
        /// <summary>
        /// Unlike the other add handlers, this one returns the record id that CommentsAdd2_Long
        /// produces and hands it back to the dictionary proxy. That is the kind of record id
        /// LoadData later compares to decide whether a comment changed. No session validation is
        /// needed, because the value is a plain string.
        /// </summary>
        private Int64 OnCommentsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        nCollectionRecordId = GetChannel().CommentsAdd2_Long(OID_Long, 
                            (Int32)args.Key, (System.String)args.Value);
                    }
                    imp.Commit();
                }
                return nCollectionRecordId;
            }
        }
    
        /// <summary>
        /// Removes one comment on the server by its integer key.
        /// </summary>
        private Int64 OnCommentsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                    }
                    imp.Commit();
                }
                return nCollectionRecordId;
            }
        }
        
        /// <summary>
        /// Clears every comment of this object on the server in one call.
        /// </summary>
        private Int64 OnCommentsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    imp.Commit();
                }
                return nCollectionRecordId;
            }
        }
        #endregion
         
        #region m_spExternalLinks Collection Event Handling
		/// <summary>
		/// Handler for ExternalLinks adds. The server call carries only the link's OID and no
		/// position.
		/// </summary>
		private Int64 OnExternalLinksAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{
				Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
					ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
						GetChannel().ExternalLinksAdd_Long(OID_Long, (Int64?)((ExternalLink)args.Item).OID_Long);
                    }
                    imp.Commit();
				}
				return nCollectionRecordId;
			}
		}

		/// <summary>
		/// The server receives the item's current index from ExternalLinks.IndexOf rather than its
		/// OID, so the index is computed while the handler runs.
		/// </summary>
		private Int64 OnExternalLinksRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{
				Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
					lock (LockObject)
					{
						GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
					}
					imp.Commit();
				}
				return nCollectionRecordId;
			}
		}

		/// <summary>
		/// Clears every external link of this object on the server in one call.
		/// </summary>
		private Int64 OnExternalLinksClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{
				Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
					lock (LockObject)
					{
						GetChannel().ExternalLinksClear_Long(OID_Long);
					}
					imp.Commit();
				}
				return nCollectionRecordId;
			}
		}
		 
		/// <summary>
		/// Passes the two values from the list event to the server's swap call unchanged.
		/// </summary>
		private Int64 OnExternalLinksSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
			{
				Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
					lock (LockObject)
					{
						GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
					}
					imp.Commit();
				}
				return nCollectionRecordId;
			}
		}
         
		/// <summary>
		/// Passes the two values from the list event to the server's move call unchanged.
		/// </summary>
		private Int64 OnExternalLinksMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksMoving"))
			{
				Int64 nCollectionRecordId = -1;
                using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
					lock (LockObject)
					{
						GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
					}
					imp.Commit();
				}
				return nCollectionRecordId;
			}
		}
		#endregion
        #endregion
        
        #region Properties

        /// <summary>
        /// Integer form of the IP address, cached locally. The setter skips the server when the new
        /// value equals the cache. Otherwise it writes to the server first, then records the old
        /// value with RollbackManager, then updates the cache. Example: the cache holds 0 and 5 is
        /// set, so set_IPAddress_Long(oid, 5) is sent, the rollback entry holds 0, and the cache
        /// becomes 5.
        /// </summary>
        [Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        public Int32 IPAddress
        {
            get
            {
                return _fieldIPAddress;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int IPAddress"))
                {
                    // When the value is unchanged, the method returns before any transaction, lock
                    // or server call, so setting the same value twice costs nothing.
                    if(_fieldIPAddress.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        // The server write comes first. If it throws, neither the
                                        // rollback record nor the cache change happens, so the
                                        // cache keeps the last value the server accepted.
                                        GetChannel().set_IPAddress_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldIPAddress, PropertyId.GenericLineDevice_IPAddress, this);
                                        _fieldIPAddress = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:int IPAddress: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Returns the live proxy, which is null before the first LoadData. For non-resource
        /// objects, changes made through it reach the server through the OnComments handlers.
        /// </summary>
        [Documentation("Comments")]
            [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1,ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1,ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public ProxyArch.Collections.DictionaryProxy<System.Int32, System.String> Comments
        {
            get
            {
                return _fieldComments;
            }
        }        
        /// <summary>
        /// Software version string. RangeValue(50) is only attribute metadata: the setter passes
        /// the value to the server without a length check.
        /// </summary>
        [Documentation("Software version which is installed on the printer.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue("")]
        [RangeValue(50)]
        public System.String SoftwareVersion
        {
            get
            {
                return _fieldSoftwareVersion;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string SoftwareVersion"))
                {
                    // The instance string Equals is an ordinal, case-sensitive comparison, so
                    // changing "v1" to "V1" still counts as a change and writes to the server.
                    if(_fieldSoftwareVersion.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        // After the server accepts the new version, the previous
                                        // string is handed to RollbackManager under the
                                        // SoftwareVersion property id, and only then is the cache
                                        // replaced.
                                        GetChannel().set_SoftwareVersion_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldSoftwareVersion, PropertyId.GenericLineDevice_SoftwareVersion, this);
                                        _fieldSoftwareVersion = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:string SoftwareVersion: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Returns the live list proxy, null before the first LoadData. Its add, remove, clear,
        /// swap and move operations are forwarded by the OnExternalLinks handlers.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
            [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1,ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public ProxyArch.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
            }
        }        
        /// <summary>
        /// The device type enum. It is sent to the server as an Int32 through
        /// set_DeviceType_Int_Long, while RollbackManager records the enum value itself.
        /// </summary>
        [Documentation("Specifies the type of the device")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(Proxy.Business.Types.GenericLineDeviceType.Undefined)]
        public ProxyBizTypes.GenericLineDeviceType DeviceType
        {
            get
            {
                return _fieldDeviceType;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.GenericLineDeviceType DeviceType"))
                {
                    // Enum Equals compares the underlying values, so only a different enum value
                    // triggers a server write.
                    if(_fieldDeviceType.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_DeviceType_Int_Long(OID_Long, (Int32)value);
                                        RollbackManager.Set(_fieldDeviceType, PropertyId.GenericLineDevice_DeviceType, this);
                                        _fieldDeviceType = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:ProxyBizTypes.GenericLineDeviceType DeviceType: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Width along X. Example: the cache holds 1000 and 1200 is set, so set_SizeX_Long(oid,
        /// 1200) is sent, RollbackManager records 1000, and the cache becomes 1200. RangeValue(0,
        /// 10000) is metadata only and is not checked by the setter.
        /// </summary>
        [Documentation("X dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(1000)]
        [RangeValue(0,10000)]
        public System.Double SizeX
        {
            get
            {
                return _fieldSizeX;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeX"))
                {
                    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so
                    // setting either of those a second time writes nothing.
                    if(_fieldSizeX.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_SizeX_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldSizeX, PropertyId.GenericLineDevice_SizeX, this);
                                        _fieldSizeX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double SizeX: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Width along Y. It uses the same server-first setter as SizeX and records the old value
        /// under the SizeY property id.
        /// </summary>
        [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(1000)]
        [RangeValue(0,10000)]
        public System.Double SizeY
        {
            get
            {
                return _fieldSizeY;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeY"))
                {
                    if(_fieldSizeY.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_SizeY_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldSizeY, PropertyId.GenericLineDevice_SizeY, this);
                                        _fieldSizeY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double SizeY: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Size along Z. It can be written through the same server-first setter as SizeX and SizeY.
        /// </summary>
        [Documentation("Read only. Z dimensions (height) of an object.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(1000)]
        [RangeValue(0,10000)]
        public System.Double SizeZ
        {
            get
            {
                return _fieldSizeZ;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SizeZ"))
                {
                    if(_fieldSizeZ.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        // The server write and the cache change happen under one
                                        // lock, so a concurrent LoadData on the same proxy cannot
                                        // run between them.
                                        GetChannel().set_SizeZ_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldSizeZ, PropertyId.GenericLineDevice_SizeZ, this);
                                        _fieldSizeZ = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double SizeZ: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Zero-point offset along X, cached locally. The setter follows the usual order: skip if
        /// equal, server write, rollback record, then cache.
        /// </summary>
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        public System.Double OffsetZeroPointX
        {
            get
            {
                return _fieldOffsetZeroPointX;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointX"))
                {
                    if(_fieldOffsetZeroPointX.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        // A single-axis write. SetOffsetZeroPoint sends all three
                                        // axes in one call and does not update this cache itself.
                                        GetChannel().set_OffsetZeroPointX_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldOffsetZeroPointX, PropertyId.GenericLineDevice_OffsetZeroPointX, this);
                                        _fieldOffsetZeroPointX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double OffsetZeroPointX: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Zero-point offset along Y, written through the same server-first setter and recorded
        /// under its own property id for Undo.
        /// </summary>
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        public System.Double OffsetZeroPointY
        {
            get
            {
                return _fieldOffsetZeroPointY;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointY"))
                {
                    if(_fieldOffsetZeroPointY.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetZeroPointY_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldOffsetZeroPointY, PropertyId.GenericLineDevice_OffsetZeroPointY, this);
                                        _fieldOffsetZeroPointY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double OffsetZeroPointY: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Zero-point offset along Z. It follows the same pattern as the X and Y offsets.
        /// </summary>
        [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        public System.Double OffsetZeroPointZ
        {
            get
            {
                return _fieldOffsetZeroPointZ;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZeroPointZ"))
                {
                    if(_fieldOffsetZeroPointZ.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetZeroPointZ_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldOffsetZeroPointZ, PropertyId.GenericLineDevice_OffsetZeroPointZ, this);
                                        _fieldOffsetZeroPointZ = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double OffsetZeroPointZ: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Returns the live DrawPoints proxy, null before the first LoadData. It maps an integer
        /// key to a Point3d object.
        /// </summary>
        [Documentation("Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1,ObjectStereotype.Int, PropertyId.DrawPointCollection_Token1)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1,ObjectStereotype.Object, PropertyId.DrawPointCollection_Token2)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public ProxyArch.Collections.DictionaryProxy<System.Int32, Point3d> DrawPoints
        {
            get
            {
                return _fieldDrawPoints;
            }
        }        
        /// <summary>
        /// Returns the live CustomProperties proxy, null before the first LoadData. It maps a
        /// string key to a CustomDataExtension object.
        /// </summary>
        [Documentation("A list of key value pairs string to string to store custom data.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1,ObjectStereotype.String, PropertyId.CustomDataExtensionCollection_Token1)]
        [CollectionType("CustomDataExtension", CollectionTypeAttribute.PartType.Key, 1,ObjectStereotype.Object, PropertyId.CustomDataExtensionCollection_Token2)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public ProxyArch.Collections.DictionaryProxy<System.String, CustomDataExtension> CustomProperties
        {
            get
            {
                return _fieldCustomProperties;
            }
        }        
        /// <summary>
        /// Display color of the device. Color.Equals compares the ARGB value and also whether the
        /// color is known and named, so Color.FromArgb(255, 0, 0) and Color.Red count as different,
        /// and switching between them writes to the server.
        /// </summary>
        [Documentation("Color of the device")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(null)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
                {
                    if(_fieldColor.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        // The color is sent to the server as a Color value, and
                                        // the old value goes to RollbackManager only after that
                                        // call returns.
                                        GetChannel().set_Color_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldColor, PropertyId.GenericLineDevice_Color, this);
                                        _fieldColor = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:System.Drawing.Color Color: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Manufacturer name. RangeValue(125) is metadata only, and the value goes to the server as
        /// given.
        /// </summary>
        [Documentation("Name of manufacturer of the device.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue("")]
        [RangeValue(125)]
        public System.String DeviceManufacturer
        {
            get
            {
                return _fieldDeviceManufacturer;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string DeviceManufacturer"))
                {
                    if(_fieldDeviceManufacturer.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_DeviceManufacturer_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldDeviceManufacturer, PropertyId.GenericLineDevice_DeviceManufacturer, this);
                                        _fieldDeviceManufacturer = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:string DeviceManufacturer: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Equipment id string, cached and written with the usual equality check, server write,
        /// rollback record and cache update.
        /// </summary>
        [Documentation("Id of the machine or device / serial number.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue("")]
        [RangeValue(125)]
        public System.String EquipmentId
        {
            get
            {
                return _fieldEquipmentId;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string EquipmentId"))
                {
                    if(_fieldEquipmentId.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_EquipmentId_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldEquipmentId, PropertyId.GenericLineDevice_EquipmentId, this);
                                        _fieldEquipmentId = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:string EquipmentId: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// String form of the IP address, with no cache: each get is a server round trip. The
        /// getter returns null when SessionInstance is null or when the attempts run out. The
        /// setter has no equality check and no rollback record, and it does not change
        /// _fieldIPAddress here.
        /// </summary>
        [Documentation("Specify the IP Address string")]
        [Model(false)]
        [System.ComponentModel.DefaultValue("255.255.255.255")]
        [RangeValue(15)]
        public System.String IPAddressString
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_string IPAddressString"))
                {
                    System.String localValue = null;
                    int nCount = 0;
                    // Only the getters check SessionInstance for null. The setter below uses
                    // SessionInstance without that check.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        localValue = GetChannel().get_IPAddressString_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:string IPAddressString: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return localValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string IPAddressString"))
                {
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        // This setter records nothing with RollbackManager, so
                                        // Undo has no entry for IPAddressString.
                                        GetChannel().set_IPAddressString_Long(OID_Long, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:string IPAddressString: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Host name of the device. It is cached and written with the same server-first steps as
        /// the other string properties, under the IPName property id.
        /// </summary>
        [Documentation("Generic Line Device  computer or 'Host' name.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue("")]
        [RangeValue(50)]
        public System.String IPName
        {
            get
            {
                return _fieldIPName;
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string IPName"))
                {
                    if(_fieldIPName.Equals(value))
                    return;
                    
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_IPName_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldIPName, PropertyId.GenericLineDevice_IPName, this);
                                        _fieldIPName = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:string IPName: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Overall X size read from the server on every get and never cached. The getter returns
        /// 0.0 when there is no session or the attempts run out. RangeValue(50, 10000) is metadata
        /// only.
        /// </summary>
        [Model(false)]
        [RangeValue(50, 10000)]
        public System.Double OverallSizeX
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double OverallSizeX"))
                {
                    Double localValue = 0.0;
                    int nCount = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        localValue = GetChannel().get_OverallSizeX_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double OverallSizeX: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return localValue;
                }
            }

            // The setter sends the value with no equality check and no rollback record. The cached
            // SizeX is not touched.
            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OverallSizeX"))
                {
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_OverallSizeX_Long(OID_Long, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double OverallSizeX: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Overall Y size. Like OverallSizeX, it is read and written straight on the server, with
        /// 0.0 as the fallback result.
        /// </summary>
        [Model(false)]
        [RangeValue(50, 10000)]
        public System.Double OverallSizeY
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double OverallSizeY"))
                {
                    Double localValue = 0.0;
                    int nCount = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        localValue = GetChannel().get_OverallSizeY_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double OverallSizeY: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return localValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OverallSizeY"))
                {
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_OverallSizeY_Long(OID_Long, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double OverallSizeY: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Conveyor Y size. It is kept only on the server, and the getter returns 0.0 if no value
        /// could be fetched.
        /// </summary>
        [Model(false)]
        [RangeValue(50, 3000)]
        public System.Double ConveyorSizeY
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double ConveyorSizeY"))
                {
                    Double localValue = 0.0;
                    int nCount = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        localValue = GetChannel().get_ConveyorSizeY_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double ConveyorSizeY: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return localValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double ConveyorSizeY"))
                {
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        // Each write opens its own TransactionScope, so it is committed separately
                        // from any other property write.
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_ConveyorSizeY_Long(OID_Long, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double ConveyorSizeY: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Input conveyor X size. It is not cached: each get asks the server, and the default of
        /// 0.0 is returned if the loop ends without a reply.
        /// </summary>
        [Model(false)]
        [RangeValue(0, 10000)]
        public System.Double InputConveyorSizeX
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double InputConveyorSizeX"))
                {
                    Double localValue = 0.0;
                    int nCount = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        localValue = GetChannel().get_InputConveyorSizeX_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double InputConveyorSizeX: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return localValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double InputConveyorSizeX"))
                {
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_InputConveyorSizeX_Long(OID_Long, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double InputConveyorSizeX: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Output conveyor X size. It follows the same uncached, server-only pattern as
        /// InputConveyorSizeX.
        /// </summary>
        [Model(false)]
        [RangeValue(0, 10000)]
        public System.Double OutputConveyorSizeX
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_double OutputConveyorSizeX"))
                {
                    Double localValue = 0.0;
                    int nCount = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        localValue = GetChannel().get_OutputConveyorSizeX_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double OutputConveyorSizeX: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return localValue;
                }
            }

            set
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OutputConveyorSizeX"))
                {
                    using (ProxyArch.Objects.TransactionScope imp = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_OutputConveyorSizeX_Long(OID_Long, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:double OutputConveyorSizeX: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        imp.Commit();
                    }
                }
            }
        }        
        /// <summary>
        /// Read-only name of the device type, taken from the server on each access. It is null when
        /// there is no session or no reply.
        /// </summary>
        [Model(false)]
        public System.String DeviceTypeName
        {
            get
            {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_string DeviceTypeName"))
                {
                    System.String localValue = null;
                    int nCount = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        localValue = GetChannel().get_DeviceTypeName_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("GenericLineDevice:string DeviceTypeName: Got exception!",
                                                Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return localValue;
                }
            }

        }        
        #endregion        
        #region Methods        
        /// <summary>
        /// Reads the IP string from the server. Unlike the IPAddressString getter, it does not
        /// check SessionInstance for null. The inner try handles only communication and socket
        /// errors; anything else reaches the outer catch to be logged and rethrown. It returns null
        /// if the attempts run out.
        /// </summary>
        public System.String GetIPAddressString()
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetIPAddressString_Long"))
            {
                try
                {
                    // Declare local fields
                    System.String strIPAddress = null;
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    strIPAddress = GetChannel().GetIPAddressString_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                        }
                    }
                    return strIPAddress;
                }
                catch (Exception e) {
                    Logger.DoLog("GenericLineDevice.GetIPAddressString(): Got exception!",
                                                Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }        
        
        /// <summary>
        /// Writes the IP string on the server inside a committed TransactionScope. Only after the
        /// scope is committed and disposed, and outside the lock, does
        /// OnPutIPAddressStringBusinessRuleCheck run BusinessRuleReload.
        /// </summary>
        public void PutIPAddressString( System.String newVal)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("PutIPAddressString_Long"))
            {
                try
                {
                    // Declare local fields
                    System.String strNewVal = newVal;
                    // Create transaction scope
                    using (ProxyArch.Objects.TransactionScope impl = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().PutIPAddressString_Long(OID_Long, strNewVal);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                            }
                        }
                        impl.Commit();
                    }
                    // The rule check runs only when no exception escaped the transaction block, so
                    // a failed write never reaches BusinessRuleReload.
                    OnPutIPAddressStringBusinessRuleCheck(newVal);
                    return;
                }
                catch (Exception e) {
                    Logger.DoLog("GenericLineDevice.PutIPAddressString(): Got exception!",
                                                Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }        
        
        /// <summary>
        /// Reads the three sizes from the server in one call, not from the cached fields. dX, dY
        /// and dZ start at 0.0 and are copied to the outputs after the loop, so running out of
        /// attempts yields (0, 0, 0).
        /// </summary>
        public void GetSize( out System.Double pdX,  out System.Double pdY,  out System.Double pdZ)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetSize_Long"))
            {
                try
                {
                    // Declare local fields
                    Double dX = 0.0;
                    Double dY = 0.0;
                    Double dZ = 0.0;
                    pdX = 0.0;
                    pdY = 0.0;
                    pdZ = 0.0;
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    // The channel fills the local variables through out
                                    // parameters. The caller's out parameters are assigned only
                                    // after the loop.
                                    GetChannel().GetSize_Long(OID_Long, out dX, out dY, out dZ);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                        }
                    }
                    // Set return values
                    pdX = (Double)(dX);
                    pdY = (Double)(dY);
                    pdZ = (Double)(dZ);
                    return;
                }
                catch (Exception e) {
                    Logger.DoLog("GenericLineDevice.GetSize(): Got exception!",
                                                Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }        
        
        /// <summary>
        /// Sends all three dimensions in one server call. Neither the cached size fields nor
        /// RollbackManager is touched here. After the commit, OnSetSizeBusinessRuleCheck calls
        /// BusinessRuleReload.
        /// </summary>
        public void SetSize( System.Double dX,  System.Double dY,  System.Double dZ)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SetSize_Long"))
            {
                try
                {
                    // Declare local fields
                    Double dFixedX = dX;
                    Double dFixedY = dY;
                    Double dFixedZ = dZ;
                    // Create transaction scope
                    using (ProxyArch.Objects.TransactionScope impl = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().SetSize_Long(OID_Long, dFixedX, dFixedY, dFixedZ);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                            }
                        }
                        impl.Commit();
                    }
                    OnSetSizeBusinessRuleCheck(dX, dY, dZ);
                    return;
                }
                catch (Exception e) {
                    Logger.DoLog("GenericLineDevice.SetSize(): Got exception!",
                                                Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }        
        
        /// <summary>
        /// Reads the three zero-point offsets from the server in one call. It returns (0, 0, 0)
        /// when no attempt reached the server.
        /// </summary>
        public void GetOffsetZeroPoint( out System.Double pdX,  out System.Double pdY,  out System.Double pdZ)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetOffsetZeroPoint_Long"))
            {
                try
                {
                    // Declare local fields
                    Double dX = 0.0;
                    Double dY = 0.0;
                    Double dZ = 0.0;
                    pdX = 0.0;
                    pdY = 0.0;
                    pdZ = 0.0;
                    Int32 nCount = 0;
                    lock (LockObject)
                    {
                        while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                }
                                else
                                {
                                    GetChannel().GetOffsetZeroPoint_Long(OID_Long, out dX, out dY, out dZ);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exp)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                            }
                        }
                    }
                    // Set return values
                    pdX = (Double)(dX);
                    pdY = (Double)(dY);
                    pdZ = (Double)(dZ);
                    return;
                }
                catch (Exception e) {
                    Logger.DoLog("GenericLineDevice.GetOffsetZeroPoint(): Got exception!",
                                                Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }        
        
        /// <summary>
        /// Sends all three offsets in one call, commits, then runs
        /// OnSetOffsetZeroPointBusinessRuleCheck. The cached offset fields are not assigned here.
        /// </summary>
        public void SetOffsetZeroPoint( System.Double dX,  System.Double dY,  System.Double dZ)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SetOffsetZeroPoint_Long"))
            {
                try
                {
                    // Declare local fields
                    Double dFixedX = dX;
                    Double dFixedY = dY;
                    Double dFixedZ = dZ;
                    // Create transaction scope
                    using (ProxyArch.Objects.TransactionScope impl = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        Int32 nCount = 0;
                        lock (LockObject)
                        {
                            while (nCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCount);
                                    }
                                    else
                                    {
                                        GetChannel().SetOffsetZeroPoint_Long(OID_Long, dFixedX, dFixedY, dFixedZ);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nCount, exp, SessionInstance);
                                }
                            }
                        }
                        impl.Commit();
                    }
                    OnSetOffsetZeroPointBusinessRuleCheck(dX, dY, dZ);
                    return;
                }
                catch (Exception e) {
                    Logger.DoLog("GenericLineDevice.SetOffsetZeroPoint(): Got exception!",
                                                Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }        
        #endregion
        #region Business Rule Checks
        /// <summary>
        /// The three rule-check hooks ignore their arguments and all call BusinessRuleReload.
        /// </summary>
        private void OnPutIPAddressStringBusinessRuleCheck(string newVal)
        {
            BusinessRuleReload();
        }

        private void OnSetSizeBusinessRuleCheck(double dX, double dY, double dZ)
        {
            BusinessRuleReload();
        }

        private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY, double dZ)
        {
            BusinessRuleReload();
        }
        #endregion
        #region Implementation of IDeserializationCallback
        /// <summary>
        /// Runs after binary deserialization. It binds the proxy to the session marked for
        /// deserialization, adds resource objects to that session's static object cache, and then
        /// restores parent links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put in the static cache, and only when the session set
            // just above is not null.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion
        #region Internal Methods
        /// <summary>
        /// The channel is looked up on every call and never stored in a field, so after
        /// deserialization the proxy uses the channel of whatever session SetSessionInstance
        /// assigned.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericLineDevice GetChannel()
        {
           return ProxyArch.Objects.SessionManager.GetChannel<
                    Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGenericLineDevice>("IGenericLineDevice",
                        SessionInstance); 
        }
         
        #endregion
        #region Implementation of IProxy
        /// <summary>
        /// Exposes the service channel through IProxy, fetched fresh from the current session.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
        #region Suobject Notification Handling
        
        /// <summary>
        /// Routes a create-subobject notification to the collection that owns its association id.
        /// Unknown ids go to the OnCustomProcessCreateNotification hook. The collection fields are
        /// used without a null check, so a load must have happened first.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.GenericLineDevice_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                    
                case AssociationId.GenericLineDevice_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                    
                case AssociationId.GenericLineDevice_m_spDrawPoints:
                    _fieldDrawPoints.ProcessCreateNotification(notificationCreate);
                    break;
                    
                case AssociationId.GenericLineDevice_m_spCustomProperties:
                    _fieldCustomProperties.ProcessCreateNotification(notificationCreate);
                    break;
                    
                default: 
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Offers the deleted subobject's OID to Comments, ExternalLinks, DrawPoints and
        /// CustomProperties in turn, then to the custom hook. The first one that claims it ends the
        /// search with true.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldDrawPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldCustomProperties.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies each update packet in turn. SetVersionAndUpdate receives the packet's version
        /// and the cached field by ref, so that shared base method decides whether the new value
        /// replaces the cached one.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket UpdatePacket in notificationUpdate.Packets)
            {
                // The version is read once per packet and passed along with the property id.
                int nUpdateVersion = UpdatePacket.Version;
                switch ((PropertyId)UpdatePacket.PropertyId_Int)
                {
                    case PropertyId.GenericLineDevice_IPAddress:
                        SetVersionAndUpdate<System.Int32>(PropertyId.GenericLineDevice_IPAddress, nUpdateVersion, ref _fieldIPAddress, (Int32)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_SoftwareVersion:
                        SetVersionAndUpdate<System.String>(PropertyId.GenericLineDevice_SoftwareVersion, nUpdateVersion, ref _fieldSoftwareVersion, (System.String)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_DeviceType:
                        // The packet's value is unboxed straight to the enum type.
                        SetVersionAndUpdate<ProxyBizTypes.GenericLineDeviceType>(PropertyId.GenericLineDevice_DeviceType, nUpdateVersion, ref _fieldDeviceType, (ProxyBizTypes.GenericLineDeviceType)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_SizeX:
                        SetVersionAndUpdate<System.Double>(PropertyId.GenericLineDevice_SizeX, nUpdateVersion, ref _fieldSizeX, (Double)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_SizeY:
                        SetVersionAndUpdate<System.Double>(PropertyId.GenericLineDevice_SizeY, nUpdateVersion, ref _fieldSizeY, (Double)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_SizeZ:
                        SetVersionAndUpdate<System.Double>(PropertyId.GenericLineDevice_SizeZ, nUpdateVersion, ref _fieldSizeZ, (Double)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_OffsetZeroPointX:
                        SetVersionAndUpdate<System.Double>(PropertyId.GenericLineDevice_OffsetZeroPointX, nUpdateVersion, ref _fieldOffsetZeroPointX, (Double)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_OffsetZeroPointY:
                        SetVersionAndUpdate<System.Double>(PropertyId.GenericLineDevice_OffsetZeroPointY, nUpdateVersion, ref _fieldOffsetZeroPointY, (Double)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_OffsetZeroPointZ:
                        SetVersionAndUpdate<System.Double>(PropertyId.GenericLineDevice_OffsetZeroPointZ, nUpdateVersion, ref _fieldOffsetZeroPointZ, (Double)(UpdatePacket.NewValue));
                        break;
                    
                    
                    // Color is assigned directly from the packet's ColorValue, with no version
                    // argument, unlike the other cached properties.
                    case PropertyId.GenericLineDevice_Color:
                        _fieldColor = UpdatePacket.ColorValue;
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_DeviceManufacturer:
                        SetVersionAndUpdate<System.String>(PropertyId.GenericLineDevice_DeviceManufacturer, nUpdateVersion, ref _fieldDeviceManufacturer, (System.String)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_EquipmentId:
                        SetVersionAndUpdate<System.String>(PropertyId.GenericLineDevice_EquipmentId, nUpdateVersion, ref _fieldEquipmentId, (System.String)(UpdatePacket.NewValue));
                        break;
                        
                        
                    case PropertyId.GenericLineDevice_IPName:
                        SetVersionAndUpdate<System.String>(PropertyId.GenericLineDevice_IPName, nUpdateVersion, ref _fieldIPName, (System.String)(UpdatePacket.NewValue));
                        break;
                        
                        
                    // Property ids not listed above, including the uncached ones, go to
                    // OnCustomProcessUpdateNotification.
                    default: 
            OnCustomProcessUpdateNotification(UpdatePacket);
                        break;                
                }
            }
        }
        #endregion
        #region Overriden Methods
        #region FindObject methods
        
        /// <summary>
        /// The obsolete Int32 overload widens the id to Int64 and forwards it, so both overloads
        /// behave the same for any int value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }        
        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs the outcome in every
        /// case, and when an exception escapes, localValue is still null, so the log says nothing
        /// was found.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(Int64 nOid)
        {
            ProxyArch.Interfaces.IObject localValue=null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})",nOid,ToString());
            }
            try
            {
                localValue = InternalFindObject(nOid);
                return localValue;
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.FindObject(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                if (localValue != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
                                    nOid, localValue.GetType().Name,ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object",
                                    nOid,ToString());
                }
            }
        }
        
        /// <summary>
        /// The obsolete Int32 overload widens the id and forwards it to the Int64 FindObjectDeep.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }        
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, which also searches inside the four
        /// collections. Found and not-found results are logged in the finally block.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject localValue=null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})",nOid,ToString());
                }
                try
                {
                    localValue = InternalFindObjectDeep(nOid);
                    return localValue;
                }
                catch (Exception exp)
                {
                    Logger.DoLog("GenericLineDevice.FindObjectDeep(): Got exception!",
                                                Logger.LogLevel.Error, exp);
                    throw;
                }
                finally
                {
                    if (localValue != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
                                        nOid, localValue.GetType().Name,ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object",
                                        nOid,ToString());
                    }
                }
            }
        }
        
        /// <summary>
        /// Collects child server objects into the caller's dictionary. The null check comes before
        /// the try so that the finally block, which reads dictServerObjects.Count, never sees null.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, 
            System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase,int> dictServerObjects)
        {            
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,ToString());
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception exp)
                {
                    Logger.DoLog("GenericLineDevice.GetChildServerObjects(): Got exception!",
                                                Logger.LogLevel.Error, exp);
                    throw;
                }
                finally
                {
                    // The logged count covers the whole dictionary, including entries the caller
                    // put there before the call.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                                    bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }        
        
        /// <summary>
        /// Fills childObjects with subobjects from the collections. A null list is rejected before
        /// any work starts.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.GetChildSubObjects(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
        }        
        
        /// <summary>
        /// The obsolete Int32 overload widens the id to Int64 and forwards it to FindServerObject.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }        
        /// <summary>
        /// Logging wrapper around InternalFindServerObject. As with FindObject, the outcome is
        /// logged whether or not an object was found.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            ProxyArch.Interfaces.IObject localValue=null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})",nServerObjectId,ToString());
            }
            try
            {
                localValue = InternalFindServerObject(nServerObjectId);
                return localValue;
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.FindServerObject(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                if (localValue != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
                                    nServerObjectId, localValue.GetType().Name,ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object",
                                    nServerObjectId,ToString());
                }
            }
        }
        
        /// <summary>
        /// The obsolete Int32 overload widens the id to Int64 and forwards it to
        /// IsReferencedInHierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }        
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The final log line reports false
        /// if an exception escaped.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean localValue=false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})",nOid,ToString());
                }
                try
                {
                    localValue = InternalIsReferencedInHierarchy(nOid);
                    return localValue;
                }
                catch (Exception exp)
                {
                    Logger.DoLog("GenericLineDevice.IsReferencedInHierarchy(): Got exception!",
                                                Logger.LogLevel.Error, exp);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}",
                                    nOid, localValue,ToString());
                }
            }
        }        
        #endregion
        
        /// <summary>
        /// Swaps the cached field with the stored value and writes the previous cache value back
        /// into the undo record, so applying the same record again flips the value back. Example:
        /// the cache holds 1200 and prop.Value holds 1000, so after Undo the cache is 1000 and
        /// prop.Value is 1200. No server call is made here.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the operation's first property is used.
            ProxyArch.Rollback.UndoProperty prop = operation[0];
            PropertyId nId = prop.Id;
            object value = prop.Value;
            object previousValue;
            switch (nId)
            {
                        case PropertyId.GenericLineDevice_IPAddress:
                            // Each case logs the current and stored values before swapping, so the
                            // log shows both sides of the change.
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldIPAddress.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldIPAddress;
                                                // The unboxing cast requires the stored object to be
                                                // exactly the field's type. RollbackManager.Set in
                                                // the setters records values of those same types.
                                                _fieldIPAddress = (Int32)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_SoftwareVersion:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldSoftwareVersion;
                                                _fieldSoftwareVersion = (System.String)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_DeviceType:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldDeviceType.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldDeviceType;
                                                _fieldDeviceType = (ProxyBizTypes.GenericLineDeviceType)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_SizeX:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldSizeX;
                                                _fieldSizeX = (Double)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_SizeY:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldSizeY;
                                                _fieldSizeY = (Double)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_SizeZ:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldSizeZ.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldSizeZ;
                                                _fieldSizeZ = (Double)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_OffsetZeroPointX:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldOffsetZeroPointX;
                                                _fieldOffsetZeroPointX = (Double)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_OffsetZeroPointY:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldOffsetZeroPointY;
                                                _fieldOffsetZeroPointY = (Double)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_OffsetZeroPointZ:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldOffsetZeroPointZ.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldOffsetZeroPointZ;
                                                _fieldOffsetZeroPointZ = (Double)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_Color:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldColor;
                                                _fieldColor = (System.Drawing.Color)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_DeviceManufacturer:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldDeviceManufacturer + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldDeviceManufacturer;
                                                _fieldDeviceManufacturer = (System.String)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_EquipmentId:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldEquipmentId + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldEquipmentId;
                                                _fieldEquipmentId = (System.String)(value);
                                                value = previousValue;
                                                break;
                        case PropertyId.GenericLineDevice_IPName:
                            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nId.ToString() + "] Value ] [" + _fieldIPName + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                                                previousValue = _fieldIPName;
                                                _fieldIPName = (System.String)(value);
                                                value = previousValue;
                                                break;
                        // Property ids without a cached field go to OnCustomUndo, which returns
                        // the value to store back in the record.
                        default:
                            value = OnCustomUndo(nId, value);
                break;
            }
            // Writing the swapped value back keeps the record usable for the reverse step.
            prop.Value = value;
        }        
        #region InternalFindObject methods
        
        /// <summary>
        /// The obsolete Int32 overload widens the id and calls the Int64 InternalFindObject.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }        
        /// <summary>
        /// Matches this proxy's own OID first, then searches subobjects through
        /// InternalFindSubObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject localValue=null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                localValue = InternalFindSubObject(nOid);
                return localValue;
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.InternalFindObject(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
        }        
        #endregion
        #region InternalFindObjectDeep methods
        
        /// <summary>
        /// The obsolete Int32 overload widens the id and calls the Int64 InternalFindObjectDeep.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }        
        /// <summary>
        /// Deep search in a fixed order: this proxy, then for each collection (Comments,
        /// ExternalLinks, DrawPoints, CustomProperties) the collection's own OID and then its
        /// contents. The OnInternalFindObjectDeep hook runs last. The first match wins.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject localValue=null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    localValue = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (localValue != null)
                    {
                        return localValue;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    localValue = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (localValue != null)
                    {
                        return localValue;
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    if (_fieldDrawPoints.OID_Long == nOid)
                    {
                        return _fieldDrawPoints;
                    }
                    localValue = ((ProxyArch.Interfaces.InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
                    if (localValue != null)
                    {
                        return localValue;
                    }
                }
                if (_fieldCustomProperties != null)
                {
                    if (_fieldCustomProperties.OID_Long == nOid)
                    {
                        return _fieldCustomProperties;
                    }
                    localValue = ((ProxyArch.Interfaces.InternalIObject)_fieldCustomProperties).InternalFindObjectDeep(nOid);
                    if (localValue != null)
                    {
                        return localValue;
                    }
                }
                localValue = OnInternalFindObjectDeep(nOid);
                return localValue;
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.InternalFindObjectDeep(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
        }        
        #endregion
        
        /// <summary>
        /// The obsolete Int32 overload widens the id and calls the Int64 InternalFindServerObject.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }        
        /// <summary>
        /// Like the deep search, but the collections' own OIDs are not compared, so only server
        /// objects inside them can match. Collections that are still null are skipped.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject localValue=null;
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (_fieldComments != null)
                {
                    localValue = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (localValue != null)
                    {
                        return localValue;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    localValue = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (localValue != null)
                    {
                        return localValue;
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    localValue = ((ProxyArch.Interfaces.InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
                    if (localValue != null)
                    {
                        return localValue;
                    }
                }
                if (_fieldCustomProperties != null)
                {
                    localValue = ((ProxyArch.Interfaces.InternalIObject)_fieldCustomProperties).InternalFindServerObject(nServerObjectId);
                    if (localValue != null)
                    {
                        return localValue;
                    }
                }
                localValue = OnInternalFindServerObject(nServerObjectId);
                return localValue;
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.InternalFindServerObject(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
        }        
            
        /// <summary>
        /// The level is raised once before the children are visited, so every collection and the
        /// hook see it one deeper. Called with 2, the children receive 3. Resource-object
        /// collections are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, 
            int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (_fieldComments != null)
                {
                    if (!_fieldComments.IsResourceObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (!_fieldExternalLinks.IsResourceObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    if (!_fieldDrawPoints.IsResourceObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldDrawPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (_fieldCustomProperties != null)
                {
                    if (!_fieldCustomProperties.IsResourceObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldCustomProperties).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.InternalGetChildServerObjects(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
        }        
        
        /// <summary>
        /// Adds subobjects from collections that are neither resource objects nor named objects,
        /// then runs the OnInternalGetChildSubObjects hook.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                if (_fieldComments != null)
                {
                    if (!_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (!_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    if (!_fieldDrawPoints.IsResourceObject && !_fieldDrawPoints.IsNamedObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldDrawPoints).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (_fieldCustomProperties != null)
                {
                    if (!_fieldCustomProperties.IsResourceObject && !_fieldCustomProperties.IsNamedObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldCustomProperties).InternalGetChildSubObjects(childObjects);
                    }
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.InternalGetChildSubObjects(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
        }        
        
        /// <summary>
        /// The obsolete Int32 overload widens the id and calls the Int64
        /// InternalIsReferencedInHierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }        
        /// <summary>
        /// True if the OID is this proxy, one of the collections, or anything inside a collection.
        /// Otherwise the OnInternalIsReferencedInHierarchy hook decides the result.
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
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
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
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    if (_fieldDrawPoints.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldCustomProperties != null)
                {
                    if (_fieldCustomProperties.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldCustomProperties).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exp)
            {
                Logger.DoLog("GenericLineDevice.InternalIsReferencedInHierarchy(): Got exception!",
                                            Logger.LogLevel.Error, exp);
                throw;
            }
        }        
        #endregion
    }
}
