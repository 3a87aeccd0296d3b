using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ComponentModel.Design;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Visibility settings for a specific <see cref="GerberLayerType"/>.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class GerberLayerTypeDisplaySetting : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        private Color _fieldColor;
        private DictionaryProxy<Int32, string> _fieldComments;
        private DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting> _fieldGlobalContextSpecificVisibilitySettings;

        /// <summary> This callback is invoked on completion of the default deserialization process. </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialization bypasses the constructors, so the session must be restored first.
            // The cache registration and parent links below both depend on it.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                // Resource objects are registered in the static cache by OID so that later lookups
                // resolve to this deserialized instance.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Parent links are rebuilt last, after the session and cache are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Constructor of an empty <see cref="GerberLayerTypeDisplaySetting"/> object.
        /// This constructor is supported for legacy behavior.
        /// It only works when connecting to one SPI adapter,
        /// please use GerberLayerTypeDisplaySetting(ProxyArch.Session session) if you are connecting to more than one SPI adapters.
        ///
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting()
        {
            // Creation on the server runs inside a transaction scope. Commit is reached only if
            // the retry loop ends without an exception escaping.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                // The counter advances only through ForceCheckAlive and HandleCommunicationError.
                // A successful load breaks out at once.
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            // No folder is given, so the object is created in the session's
                            // temporary folder for this object type.
                            var folderOid = SessionInstance.GetTempFolder(ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(folderOid));

                            // The service is marked alive after a successful call, because this
                            // attempt may follow a reconnect.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        // This is reached only when the service is neither alive nor initializing.
                        // It checks the connection and advances retryCounter.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) {ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);}
                    catch (SocketException socketException) {ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);}
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(): Got exception!", Logger.LogLevel.Error, e1);
                        // Errors other than communication or socket errors are not retried. They
                        // are logged and rethrown, and the scope is disposed without Commit.
                        throw;
                    }
                }
                rollback.Commit();
            }

        }

        /// <summary>
        /// Constructor of an <see cref="GerberLayerTypeDisplaySetting"/> object within a specific folder.
        /// This constructor is supported for legacy behavior.
        /// It only works when connecting to one SPI adapter,
        /// please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one SPI adapters.
        /// </summary>
        /// <param name="folder">In this folder the persistant <see cref="ObjectBase"/> object is stored in the database.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySettingProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder)
        {
            // Same creation and retry scheme as the parameterless constructor, but in the given
            // folder. A null folder throws on OID_Long and is not retried.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                    catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e1);
                        throw;
                    }
                }
                rollback.Commit();
            }
        }

        /// <summary>
        /// Constructor of an <see cref="GerberLayerTypeDisplaySetting"/> object in a specific folder with a specific name and user text.
        /// This constructor is supported for legacy behavior.
        /// It only works when connecting to one SPI adapter,
        /// please use GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one SPI adapters.
        /// </summary>
        /// <param name="strName">The name if the new instance.</param>
        /// <param name="strUserText">A user text for the new instance.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(string strName, string strUserText)
        {
            // Created in the temporary folder with the given name and user text, using the same
            // retry and transaction scheme.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            var folderOid = SessionInstance.GetTempFolder(ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) {ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);}
                    catch (SocketException socketException) {ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);}
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e1);
                        throw;
                    }
                }
                rollback.Commit();
            }

        }

        /// <summary>
        /// Constructor of an <see cref="GerberLayerTypeDisplaySetting"/> object in a specific folder with a specific name and user text.
        /// This constructor is supported for legacy behavior.
        /// It only works when connecting to one SPI adapter,
        /// please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder">In this folder the persistant <see cref="ObjectBase"/> object is stored in the database.</param>
        /// <param name="strName">The name if the new instance.</param>
        /// <param name="strUserText">A user text for the new instance.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, string strUserText)
        {
            // Created in the given folder with name and user text. A null folder throws and is not
            // retried.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                    catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e1);
                        throw;
                    }
                }
                rollback.Commit();
            }
        }

        /// <summary>
        /// Constructor of an <see cref="GerberLayerTypeDisplaySetting"/> object in a specific folder with a specific name.
        /// This constructor is supported for legacy behavior.
        /// It only works when connecting to one SPI adapter,
        /// please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder">In this folder the persistant <see cref="ObjectBase"/> object is created.</param>
        /// <param name="strName">The name if the new instance.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GerberLayerTypeDisplaySetting(Folder folder, string strName)
        {
            // Created in the given folder with a name only. A null folder throws and is not
            // retried.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                    catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e1);
                        throw;
                    }
                }
                rollback.Commit();
            }
        }

        /// <summary>
        /// Constructor of an empty <see cref="GerberLayerTypeDisplaySetting"/> object.
        /// </summary>
        /// <param name="session">The link to the backend that is used by this proxy <see cref="Session"/>.</param>
        public GerberLayerTypeDisplaySetting(Session session) : base(session)
        {
            // Binds to the given session before creating. The rest matches the parameterless
            // constructor, so several sessions can be used side by side.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            var folderOid = SessionInstance.GetTempFolder(ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(folderOid));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) {ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);}
                    catch (SocketException socketException) {ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);}
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e1);
                        throw;
                    }
                }
                rollback.Commit();
            }

        }

        /// <summary>
        /// Constructor of an <see cref="GerberLayerTypeDisplaySetting"/> object within a specific folder.
        /// </summary>
        /// <param name="folder">In this folder the persistant <see cref="ObjectBase"/> object is created.</param>
        /// <param name="session">The link to the backend that is used by this proxy <see cref="Session"/>.</param>
        public GerberLayerTypeDisplaySetting(Folder folder, Session session) : base(session)
        {
            // Session-bound creation in the given folder. A null folder throws and is not retried.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                    catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e1);
                        throw;
                    }
                }
                rollback.Commit();
            }
        }

        /// <summary>
        /// Constructor of an <see cref="GerberLayerTypeDisplaySetting"/> object in a specific folder with a specific name and user text.
        /// </summary>
        /// <param name="strName">The name if the new instance.</param>
        /// <param name="strUserText">A user text for the new instance.</param>
        /// <param name="session">The link to the backend that is used by this proxy <see cref="Session"/>.</param>
        public GerberLayerTypeDisplaySetting(string strName, string strUserText, Session session) : base(session)
        {
            // Session-bound creation in the temporary folder with name and user text.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            var folderOid = SessionInstance.GetTempFolder(ObjectServerType.GerberLayerTypeDisplaySetting).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) {ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance);}
                    catch (SocketException socketException) {ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);}
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e1);
                        throw;
                    }
                }
                rollback.Commit();
            }

        }

        /// <summary>
        /// Constructor of an <see cref="GerberLayerTypeDisplaySetting"/> object in a specific folder with a specific name and user text.
        /// </summary>
        /// <param name="folder">In this folder the persistant <see cref="ObjectBase"/> object is created.</param>
        /// <param name="strName">The name if the new instance.</param>
        /// <param name="strUserText">A user text for the new instance.</param>
        /// <param name="session">The link to the backend that is used by this proxy <see cref="Session"/>.</param>
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            // Session-bound creation in the given folder with name and user text.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                    catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e1);
                        throw;
                    }
                }
                rollback.Commit();
            }
        }

        /// <summary>
        /// Constructor of an <see cref="GerberLayerTypeDisplaySetting"/> object in a specific folder with a specific name.
        /// </summary>
        /// <param name="folder">In this folder the persistant <see cref="ObjectBase"/> object is created.</param>
        /// <param name="strName">The name if the new instance.</param>
        /// <param name="session">The link to the backend that is used by this proxy <see cref="Session"/>.</param>
        public GerberLayerTypeDisplaySetting(Folder folder, string strName, Session session) : base(session)
        {
            // Session-bound creation in the given folder with a name.
            using (var rollback = new TransactionScope(SessionInstance))
            {
                var retryCounter = 0;

                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //check the service availability and try to reconnect if it's not availabe.
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                    catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                    catch (Exception e1)
                    {
                        Logger.DoLog("GerberLayerTypeDisplaySetting(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e1);
                        throw;
                    }
                }
                rollback.Commit();
            }
        }

        /// <summary>
        /// Loads an existing object by OID using the retry loop, with no transaction scope because
        /// nothing is created.
        /// </summary>
        internal GerberLayerTypeDisplaySetting(long nOid, Session session) : base(session) {Load(nOid);}

        /// <summary>
        /// Loads an existing object by path, with the same retry behavior as loading by OID.
        /// </summary>
        internal GerberLayerTypeDisplaySetting(string strPath, Session session) : base(session){Load(strPath);}

        /// <summary>
        /// Wraps data already received from the server without any channel call.
        /// </summary>
        internal GerberLayerTypeDisplaySetting(ContractData.Business.Objects.GerberLayerTypeDisplaySetting data, Session session) : base(session) {LoadData(data);}

        /// <summary>
        /// The base-typed data is cast to the concrete contract type. Data of any other type throws
        /// InvalidCastException here.
        /// </summary>
        internal GerberLayerTypeDisplaySetting(ContractData.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session) { LoadData((ContractData.Business.Objects.GerberLayerTypeDisplaySetting)(object)data);}
        
        /// <summary>
        /// Fetches by OID with retries on communication and socket errors. Other exceptions are
        /// logged and rethrown.
        /// </summary>
        private void Load(long nOid)
        {
            var retryCounter = 0;

            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    //check the service availability and try to reconnect if it's not availabe.
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        LoadData(GetChannel().LoadNi_Long(nOid));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                }
                catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                catch (Exception e1)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting.Load(int nOid): Got exception!", Logger.LogLevel.Error, e1);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Same as loading by OID, but the server looks the object up by path.
        /// </summary>
        private void Load(string strPath)
        {
            var retryCounter = 0;

            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    //check the service availability and try to reconnect if it's not availabe.
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        LoadData(GetChannel().LoadNi(strPath));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                }
                catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                catch (Exception e1)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting.Load(string strPath): Got exception!", Logger.LogLevel.Error, e1);
                    throw;
                }
            }
        }
        

        /// <summary>
        /// Loads the object from the contract object.
        /// </summary>
        internal override void LoadDataFromBase(ContractData.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of another contract type is ignored without error, and the object stays as it
            // was.
            var objectData = data as ContractData.Business.Objects.GerberLayerTypeDisplaySetting;
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        /// <summary>
        /// Loads the object from the data.
        /// </summary>
        /// <param name="data">The received object data.</param>
        internal void LoadData(ContractData.Business.Objects.GerberLayerTypeDisplaySetting data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading GerberLayerTypeDisplaySetting with OID: {0}",
                    data.OID_Long);

                // A resource object is loaded only once. A second call returns here, leaving
                // fields, handlers and IsLoaded exactly as they were.
                if (IsLoaded && IsResourceObject)
                {
                    // Avoid to load a Resource object twice - this could lead to inconsistency of event handlers (DESIGN-480, ASERSI-352)
                    return;
                }

                // IsLoaded stays false while the fields are being replaced and becomes true only
                // at the very end. If any step below throws, the object stays marked as not
                // loaded.
                IsLoaded = false;

                // Rollback coding snippet
                var mapOids = SessionInstance.MapOids;
                // A negative OID that the session has already mapped is replaced by its mapped
                // value before SetOid. The object cache and every later channel call then use that
                // id. Example: if MapOids holds -7 -> 4512, data arriving with OID -7 is stored
                // and cached as 4512.
                if ((data.OID_Long < 0) && (mapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = mapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration comes after SetOid and base.LoadData, so the cache entry is keyed
                // by the final, possibly remapped, OID.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                _fieldColor = data.Color;
                
                // The first load creates the dictionary proxy. Later loads reuse the same instance
                // and merge into it, so references callers hold to Comments stay valid across
                // reloads.
                if (_fieldComments == null)
                {
                    var collectionRolesToRegister = new List<bool>();
                    collectionRolesToRegister.Add(false);

                    // Resource objects get a proxy with no association id and no change handlers.
                    // Local edits to their comments are never forwarded to the server by this
                    // class.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<Int32, string>(SessionInstance, this, false, collectionRolesToRegister);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<Int32, string>(SessionInstance, this, AssociationId.GerberLayerTypeDisplaySetting_m_spComments, false, collectionRolesToRegister);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    if (data.Comments_CR_Long != null)
                    {
                        foreach (var entry in data.Comments_CR_Long)
                        {
                            var key = entry.Key;
                            var nOid = entry.Value.Key;
                            var value = entry.Value.Value;

                            // AddInternal stores the entry together with its collection-record OID
                            // without raising DictionaryAdding, so loading never calls back to the
                            // server.
                            _fieldComments.AddInternal(key, value, nOid);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // These are the keys that exist locally but are absent from the server
                        // data. They are removed only after all additions and replacements below.
                        var listKeysToBeDeleted = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        foreach (var entry in data.Comments_CR_Long)
                        {
                            var key = entry.Key;
                            var nOid = entry.Value.Key;
                            var value = entry.Value.Value;

                            // if it contains the key, but not the cr, it should update value and cr
                            if (!_fieldComments.ContainsCollectionRecord(key, nOid))
                            {
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    // The key was just re-added. It is dropped from the deletion
                                    // list so the final loop does not remove the new entry.
                                    listKeysToBeDeleted.Remove(key);
                                }

                                _fieldComments.AddInternal(key, value, nOid);
                            }
                        }

                        // Removal runs after the merge loop, so a key is never removed and then
                        // missing while other entries are still being matched.
                        foreach (var key in listKeysToBeDeleted)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null collection from the server empties the local comments.
                        // ClearInternal does not notify the server.
                        _fieldComments.ClearInternal();
                    }
                }

                // Same lifecycle as Comments: the proxy is created on the first load and merged on
                // every later load.
                if (_fieldGlobalContextSpecificVisibilitySettings == null)
                {
                    var collectionRolesToRegister = new List<bool>();
                    collectionRolesToRegister.Add(false);

                    if (IsResourceObject)
                    {
                        _fieldGlobalContextSpecificVisibilitySettings = new DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting >(SessionInstance, this, false, collectionRolesToRegister);
                    }
                    else
                    {
                        _fieldGlobalContextSpecificVisibilitySettings = new DictionaryProxy<GerberLayerDisplaySettingContext, GerberLayerVisibilitySetting >(SessionInstance, this, AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings, false, collectionRolesToRegister);
                        _fieldGlobalContextSpecificVisibilitySettings.DictionaryAdding += OnGlobalContextSpecificVisibilitySettingsAdding;
                        _fieldGlobalContextSpecificVisibilitySettings.DictionaryRemoving += OnGlobalContextSpecificVisibilitySettingsRemoving;
                        _fieldGlobalContextSpecificVisibilitySettings.DictionaryClearing += OnGlobalContextSpecificVisibilitySettingsClearing;
                    }

                    if (data.GlobalContextSpecificVisibilitySettings_Int != null)
                    {
                        foreach (var entry in data.GlobalContextSpecificVisibilitySettings_Int)
                        {
                            // The contract key is an int and is cast to the context enum. An int
                            // with no named member still becomes a key without error.
                            var key = (GerberLayerDisplaySettingContext)entry.Key;
                            var sub = entry.Value;
                            // Visibility settings are non-server sub-objects. The helper returns a
                            // proxy for the contract data bound to this dictionary and
                            // association. Entries are added with record OID -1; unlike Comments,
                            // no collection-record OID is kept here.
                            var sub_Int = ObjectInstanceHelper.GetOrCreateNonserver<ContractData.Business.Objects.GerberLayerVisibilitySetting, GerberLayerVisibilitySetting>(SessionInstance, sub, _fieldGlobalContextSpecificVisibilitySettings, AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings, false);

                            _fieldGlobalContextSpecificVisibilitySettings.AddInternal(key, sub_Int, -1);
                        }
                    }
                }
                else
                {
                    if (data.GlobalContextSpecificVisibilitySettings_Int != null)
                    {
                        Dictionary<GerberLayerDisplaySettingContext, ContractData.Business.Objects.GerberLayerVisibilitySetting > dictionaryRecordsToSet;
                        // The helper returns the entries to remove and, through
                        // dictionaryRecordsToSet, the keys whose value changed. Only those changed
                        // keys are replaced below.
                        var listKeysToBeDeleted = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum(_fieldGlobalContextSpecificVisibilitySettings, data.GlobalContextSpecificVisibilitySettings_Int, out dictionaryRecordsToSet);
                        foreach (var entry in data.GlobalContextSpecificVisibilitySettings_Int)
                        {
                            var key = (GerberLayerDisplaySettingContext)entry.Key;
                            var sub = entry.Value;
                            var sub_Int = ObjectInstanceHelper.GetOrCreateNonserver<ContractData.Business.Objects.GerberLayerVisibilitySetting, GerberLayerVisibilitySetting>(SessionInstance, sub, _fieldGlobalContextSpecificVisibilitySettings, AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings, false);

                            if (!_fieldGlobalContextSpecificVisibilitySettings.ContainsKey(key))
                            {
                                _fieldGlobalContextSpecificVisibilitySettings.AddInternal(key, sub_Int, -1);
                            }
                            else if(dictionaryRecordsToSet.ContainsKey(key))
                            {
                                // Remove followed by add replaces the value with internal calls
                                // only, so no server round trip is made.
                                _fieldGlobalContextSpecificVisibilitySettings.RemoveInternal(key);
                                _fieldGlobalContextSpecificVisibilitySettings.AddInternal(key, sub_Int, -1);
                            }
                            else
                            {
                                _fieldGlobalContextSpecificVisibilitySettings.ContainsKey(key);
                            }
                        }
                        foreach (var key in listKeysToBeDeleted)
                        {
                            _fieldGlobalContextSpecificVisibilitySettings.RemoveInternal(key.Key);
                        }
                        
                        // This pass runs after all removals. Each removed visibility setting is
                        // re-parented to the dictionary and put back into the sub-object cache, so
                        // it can still be reached through that cache after leaving the map.
                        foreach (var entry in listKeysToBeDeleted)
                        {
                            var subsubObject = entry.Value;
                            if (subsubObject != null)
                            {
                                subsubObject.SetParent(_fieldGlobalContextSpecificVisibilitySettings
                                    , false, true);

                                subsubObject.AddToServerObjectSubObjectCache(
                                    _fieldGlobalContextSpecificVisibilitySettings);
                            }
                        }
                    }
                    else
                    {
                        // A null collection from the server empties the local settings without
                        // notifying the server.
                        _fieldGlobalContextSpecificVisibilitySettings.ClearInternal();
                    }
                }
                // UpdateObjectType and OnLoadDataComplete run while IsLoaded is still false. Hooks
                // called from here see the object as not yet loaded.
                UpdateObjectType(ObjectType.GerberLayerTypeDisplaySetting);

                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// A single attempt with no retry loop. Any exception, including a communication error, is
        /// logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                // Reads the current server state by this object's OID and merges it through
                // LoadData.
                var data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);

                //just in case we were disconnected successfully reconnected, let's update the status here as well
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
        }
        /// <summary>
        /// Reloads the object.
        /// </summary>
        public override void Reload()
        {
            // Unlike ReloadInitialize, communication and socket errors are retried up to
            // MaxNumberOfRetryAttempts.
            var retryCounter = 0;

            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    //check the service availability and try to reconnect if it's not availabe.
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        var data = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(data);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                }
                catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                catch (Exception e1)
                {
                    Logger.DoLog("GerberLayerTypeDisplaySetting.Reload(): Got exception!", Logger.LogLevel.Error, e1);
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards a local add to the server inside a transaction. The returned value is the
        /// collection-record OID from the server, which the dictionary can keep with the entry.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            var result = -1L;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                result = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards a local removal by key. The result is always -1, because the server call
        /// returns nothing.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            var result = -1L;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards a local clear. The result is always -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            var result = -1L;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear_Long(OID_Long);
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards a local add of a visibility setting. The result is always -1, matching the -1
        /// record OIDs used while loading.
        /// </summary>
        private long OnGlobalContextSpecificVisibilitySettingsAdding(object sender, DictionaryChangeArgs args)
        {
            var result = -1L;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                // The value must belong to this object's session before its OID is sent to the
                // server.
                ValidateObjectSessionInstances(args.Value);
                var value = ((GerberLayerVisibilitySetting)args.Value).OID_Long;
                // Only the setting's OID is sent, and the context key is passed as an int.
                GetChannel().GlobalContextSpecificVisibilitySettings_IntAdd_Long(OID_Long, ((Int32)args.Key), value);
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards removal of a context entry. The key is passed as an int.
        /// </summary>
        private long OnGlobalContextSpecificVisibilitySettingsRemoving(object sender, DictionaryChangeArgs args)
        {
            var result = -1L;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                GetChannel().GlobalContextSpecificVisibilitySettings_IntRemove_Long(OID_Long, ((Int32)args.Key));
                rollback.Commit();
            }
            return result;
        }

        /// <summary>
        /// Forwards clearing of all context entries.
        /// </summary>
        private long OnGlobalContextSpecificVisibilitySettingsClearing(object sender, DictionaryChangeArgs args)
        {
            var result = -1L;
            using (var rollback = new TransactionScope(SessionInstance))
            {
                GetChannel().GlobalContextSpecificVisibilitySettings_IntClear_Long(OID_Long);
                rollback.Commit();
            }
            return result;
        }

        /// <summary>The color in which the layer type is shown on the board.</summary>
        [Documentation("The color in which the layer type is shown on the board.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get
            {
                return _fieldColor;
            }
            set
            {
                // Setting an equal color makes no server call and adds no rollback entry.
                if (!_fieldColor.Equals(value))
                {
                    using (var rollback = new TransactionScope(SessionInstance))
                    {
                        var retryCounter = 0;

                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //check the service availability and try to reconnect if it's not availabe.
                                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                                {
                                    // The server call comes first. The rollback entry and the
                                    // local field change only after it succeeds, so a failed call
                                    // leaves both the color and the undo history unchanged.
                                    GetChannel().set_Color_Long(OID_Long, value);
                                    // The old color is recorded before the field is overwritten,
                                    // so undo can restore it.
                                    RollbackManager.Set(_fieldColor, PropertyId.GerberLayerTypeDisplaySetting_Color,
                                        this);

                                    _fieldColor = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            catch (CommunicationException communicationException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, SessionInstance); }
                            catch (SocketException socketException) { ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance); }
                            catch (Exception e1)
                            {
                                Logger.DoLog("GerberLayerTypeDisplaySetting:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, e1);
                                throw;
                            }
                        }
                        // The transaction commits only when no exception escaped the loop.
                        rollback.Commit();
                    }
                }
            }
        }

        /// <summary>Comments</summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Int32, string> Comments
        {
            get
            {
                return _fieldComments;
            }
        }

        /// <summary>
        /// Defines global context specific visibility settings e.g. specific settings for Printer Programming or at the printer itself
        /// </summary>
        [Documentation("Defines global context specific visibility settings e.g. specific settings for Printer Programming or at the printer itself.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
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

        private IGerberLayerTypeDisplaySetting GetChannel()
        {
           // The channel is looked up per session by interface name, so objects in different
           // sessions talk to their own endpoints.
           return SessionManager.GetChannel<IGerberLayerTypeDisplaySetting>("IGerberLayerTypeDisplaySetting", SessionInstance);

        }

        object IProxy.GetProxy()
        {
           return GetChannel();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Create notifications are routed by association id to the matching collection.
            // Unknown ids go to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.GerberLayerTypeDisplaySetting_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings:
                    _fieldGlobalContextSpecificVisibilitySettings.ProcessCreateNotification(notificationCreate);
                    break;
                default: 
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Comments are checked first. The first collection that claims the OID ends the
            // search.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldGlobalContextSpecificVisibilitySettings.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // ProcessUpdateNotification
            foreach (var packet in notificationUpdate.Packets)
            {
                // Don't check the version, updates to the GUI always must be send (Status Colors)
                var version = packet.Version;
                // Packets are applied in order, so a later packet for the same property wins.
                var propId = (PropertyId)packet.PropertyId_Int;
                switch (propId)
                {
                    case PropertyId.GerberLayerTypeDisplaySetting_Color:
                    {
                        // A color change from the server is written straight to the field, with no
                        // server call and no rollback entry.
                        _fieldColor = packet.ColorValue;
                        break;
                    }
                    default:
                    {
                        OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Finds an object based on its Oid attribute. This deep search includes
        /// this object's subobjects and child server objects.
        /// </summary>
        /// <param name="nOid">The Oid of the <see cref="IObject"/> to find.</param>
        /// <returns>The <see cref="IObject"/> instance if found, else <c>null</c>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // The int OID is widened to long. Every int value maps exactly.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds an object based on its Oid attribute. This deep search includes
        /// this object's subobjects and child server objects.
        /// </summary>
        /// <param name="nOid">The Oid of the <see cref="IObject"/> to find.</param>
        /// <returns>The <see cref="IObject"/> instance if found, else <c>null</c>.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                // Only the start message is gated by the debug level. The result is always logged
                // in finally.
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                result = InternalFindObject(nOid);

                return result;
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.FindObject(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
            finally
            {
                // The finally block runs on exceptions too. In that case result is still null, so
                // a failed search is logged as "did not find".
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
                                 nOid,
                                 result.GetType().Name,
                                 ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Finds an object based on its Oid attribute. This deep search includes
        /// this object's subobjects and child server objects including the object in the cache which are not referenced anymore.
        /// </summary>
        /// <param name="nOid">The Oid of the <see cref="IObject"/> to find.</param>
        /// <returns>The <see cref="IObject"/> instance if found, else <c>null</c>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Finds an object based on its Oid attribute. This deep search includes
        /// this object's subobjects and child server objects.
        /// </summary>
        /// <param name="nOid">The Oid of the <see cref="IObject"/> to find.</param>
        /// <returns>The <see cref="IObject"/> instance if found, else <c>null</c>.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
                                 nOid,
                                 result.GetType().Name,
                                 ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Gets all child ServerObject instances resursively starting with this instance of an object.
        /// The passed <see cref="Dictionary"/> is filled with resulting objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If <c>true</c> only loaded objects get included.</param>
        /// <param name="nHierarchyLevel">The number of times <see cref="GetChildServerObjects"/> should be recursively called.</param>
        /// <param name="dictServerObjects">The <see cref="Dictionary"/> to be filled with resulting objects,
        /// while the value contains the distance from the root.</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded,
                                                   Int32 nHierarchyLevel,
                                                   Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                // A null target dictionary is rejected before any logging or traversal.
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded.ToString(),
                             nHierarchyLevel.ToString(), ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
            finally
            {
                // The count is logged even when the traversal threw, and reflects whatever was
                // added before the failure.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded,
                             nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets all child non serverobject instances resursively starting with this instance of an object.
        /// The passed <see cref="List{IObject}"/> is filled with resulting objects.
        /// </summary>
        /// <param name="childObjects">The <see cref="List{IObject}"/> to be filled with resulting objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                // A null list is rejected before any traversal.
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
        }

        /// <summary>
        /// Finds an instance object of ServerObjectBase Type that is connected to the root.
        /// </summary>
        /// <param name="nServerObjectId">The id of the <see cref="IObject"/> to find.</param>
        /// <returns>The instance if found, else <c>null</c>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Finds an instance object of ServerObjectBase Type that is connected to the root.
        /// </summary>
        /// <param name="nServerObjectId">The id of the <see cref="IObject"/> to find.</param>
        /// <returns>The instance if found, else <c>null</c>.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
                                 nServerObjectId,
                                 result.GetType().Name,
                                 ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }

        /// <summary>
        /// Gets if an <see cref="ServerObjectBase"/> object with the specified Oid is referenced by it's parents.
        /// </summary>
        /// <param name="nOid">The Object id to look for.</param>
        /// <returns>True if referenced in parents, else False.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Gets if an <see cref="ServerObjectBase"/> object with the specified Oid is referenced by it's parents.
        /// </summary>
        /// <param name="nOid">The Object id to look for.</param>
        /// <returns>True if referenced in parents, else False.</returns>
        public override Boolean IsReferencedInHierarchy(long nOid)
        {
            Boolean result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);

                return result;
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
            }
        }

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is used.
            var op = operation[0];
            var propId = op.Id;
            var value = op.Value;
            if(propId == PropertyId.GerberLayerTypeDisplaySetting_Color)
            {
                Logger.DoLog(
                    "Object [" + ObjectTypeName +
                    "] OID [" + OID_Long +
                    "] PropertyId [" + propId +
                    "] Value ] [" + _fieldColor +
                    "] Orig Value = [" + value +
                    "].", "Undo");

                var tempObj = _fieldColor;
                // The color is restored locally only; no server call is made.
                _fieldColor = (Color)value;
                // The values are swapped, so op.Value then holds the color that was replaced and
                // the same operation can be applied again to reverse it. Example: current Red and
                // stored Blue give color Blue and stored Red.
                value = tempObj;
            }
            else
            {
                // Other property ids are handled by the custom hook, and its return value is
                // stored back into the operation the same way.
                value = OnCustomUndo(propId, value);
            }
            op.Value = value;
        }

        /// <summary>
        /// Finds an object based on its Oid attribute. This includes the object's
        /// subobjects, but does not include child server objects.
        /// </summary>
        /// <param name="nOid">The Oid of the <see cref="IObject"/> to find.</param>
        /// <returns>The <see cref="IObject"/> instance if found, else <c>null</c>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Finds an object based on its Oid attribute. This includes the object's
        /// subobjects, but does not include child server objects.
        /// </summary>
        /// <param name="nOid">The Oid of the <see cref="IObject"/> to find.</param>
        /// <returns>The <see cref="IObject"/> instance if found, else <c>null</c>.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object matches first; otherwise only sub-objects are searched.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
        }

        /// <summary>
        /// Finds an object based on its Oid attribute. This deep search includes
        /// this object's subobjects and child server objects.
        /// </summary>
        /// <param name="nOid">The Oid of the <see cref="IObject"/> to find.</param>
        /// <returns>The <see cref="IObject"/> instance.</returns>
        /// <remarks>Internal method, used by generated code, undocumented.</remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Finds an object based on its Oid attribute. This deep search includes
        /// this object's subobjects and child server objects including the object in the cache which are not referenced anymore.
        /// </summary>
        /// <param name="nOid">The Oid of the <see cref="IObject"/> to find.</param>
        /// <returns>The <see cref="IObject"/> instance.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject result = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                // Search order is this object, then Comments, then visibility settings, then the
                // custom hook. The first match wins.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    result = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (_fieldGlobalContextSpecificVisibilitySettings != null)
                {
                    if (_fieldGlobalContextSpecificVisibilitySettings.OID_Long == nOid)
                    {
                        return _fieldGlobalContextSpecificVisibilitySettings;
                    }

                    result = ((InternalIObject)_fieldGlobalContextSpecificVisibilitySettings).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindObjectDeep(nOid);

                return result;
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
        }

        /// <summary>
        /// Finds a <see cref="ServerObjectBase"/> object that is a child or subchild of this object.
        /// </summary>
        /// <param name="nServerObjectId">The Oid of the <see cref="ServerObjectBase"/> to find.</param>
        /// <returns>The <see cref="ServerObjectBase"/> instance if found, else <c>null</c>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Finds a <see cref="ServerObjectBase"/> object that is a child or subchild of this object.
        /// </summary>
        /// <param name="nServerObjectId">The Oid of the <see cref="ServerObjectBase"/> to find.</param>
        /// <returns>The <see cref="ServerObjectBase"/> instance if found, else <c>null</c>.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject result = null;

                // Only server objects count here. The collections are searched through, not
                // matched by their own OID.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldComments != null)
                {
                    result = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (_fieldGlobalContextSpecificVisibilitySettings != null)
                {
                    result = ((InternalIObject)_fieldGlobalContextSpecificVisibilitySettings).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindServerObject(nServerObjectId);

                return result;
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
        }

        /// <summary>
        /// Gets all child ServerObject instances resursively starting with this instance of an object.
        /// </summary>
        /// <remarks>Internal method, used by generated code, undocumented.</remarks>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded,
                                                           int nHierarchyLevel,
                                                           Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so both collections report the same
                // distance from the root.
                nHierarchyLevel++;
                // Resource collections are not traversed.
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldGlobalContextSpecificVisibilitySettings != null && !_fieldGlobalContextSpecificVisibilitySettings.IsResourceObject)
                {
                    ((InternalIObject)_fieldGlobalContextSpecificVisibilitySettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }


                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
        }

        /// <summary>
        /// Gets all child ServerObject instances resursively starting with this instance of an object.
        /// </summary>
        /// <remarks>Internal method, used by generated code, undocumented.</remarks>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Resource and named collections are skipped, since their contents are not
                // sub-objects of this object.
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldGlobalContextSpecificVisibilitySettings != null && !_fieldGlobalContextSpecificVisibilitySettings.IsResourceObject && !_fieldGlobalContextSpecificVisibilitySettings.IsNamedObject)
                {
                    ((InternalIObject)_fieldGlobalContextSpecificVisibilitySettings).InternalGetChildSubObjects(childObjects);
                }


                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
        }

        /// <summary>
        /// Gets if an <see cref="ServerObjectBase"/> object with the specified Oid is referenced by it's parents.
        /// </summary>
        /// <param name="nOid">The Object id to look for.</param>
        /// <returns>True if referenced in parents, else False.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Gets if an <see cref="ServerObjectBase"/> object with the specified Oid is referenced by it's parents.
        /// </summary>
        /// <param name="nOid">The Object id to look for.</param>
        /// <returns>True if referenced in parents, else False.</returns>
        public override Boolean InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The check covers this object, the two collections and their contents, and then
                // the custom hook.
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

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e1)
            {
                Logger.DoLog("GerberLayerTypeDisplaySetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e1);
                throw;
            }
        }
    }
}
