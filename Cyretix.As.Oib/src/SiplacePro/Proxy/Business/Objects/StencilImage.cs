using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataBusiness = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Channel = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy for one stencil image record on the server. Every change to length, width, version
    /// text, comments or external links is sent to the server first, and only then applied to the
    /// local fields. Server notifications and undo operations write the fields directly, without a
    /// server call.
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class StencilImage : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Member Variables
        private string _fieldLastUpdateInDoraVersion = string.Empty;
        private Double _fieldLength = 50D;
        private Double _fieldWidth = 50D;
        private VerificationRules _fieldVerificationRules = null;
        private Architecture.Collections.DictionaryProxy<Int32, string> _fieldComments = null;
        private Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks = null;
        #endregion
        #region Implement IDeserializationCallback
        /// <summary>
        /// The session is set before the cache registration, because the registration needs
        /// _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored only after the object has its session and cache entry.
            SetParentsAfterDeserialization();
        }
        #endregion
        #region Construction
        /// <summary> Constructor to instantiate a StencilImage </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StencilImage(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StencilImage()
        {
            using (new Log4NetRuntimeContextScope("StencilImage()"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    // LockObject is held for the whole retry loop, so other calls on this instance
                    // wait until creation finishes or the attempts run out.
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked as not alive and is not
                                // initializing, each pass only checks reachability, with no create
                                // call. The create call is made on a later pass, once the session
                                // is alive again or initializing.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    // With no folder given, the record is created in the session's
                                    // temporary folder for stencil images.
                                    var oid = SessionInstance.GetTempFolder(ObjectServerType.StencilImage).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(oid));
                                    // A successful call marks the session as alive again, so later
                                    // calls skip the reachability check.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                // Communication and socket failures are handled and the loop
                                // continues. If the attempts run out this way, the loop ends
                                // without LoadData having run.
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                // Any other exception is logged and rethrown. Commit is then
                                // skipped and the transaction scope is disposed without
                                // committing.
                                Logger.DoLog("StencilImage(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    // Commit is reached only when the loop ends without throwing, whether it
                    // loaded data or ran out of attempts.
                    transactionScope.Commit();
                }
            }
        }
        /// <summary> Constructor to instantiate a StencilImage. </summary>
        /// <param name="folder"> Folder under which to create the new object </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StencilImageProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StencilImage(  ProxyBiz.Folder folder)
        {
            using (new Log4NetRuntimeContextScope("StencilImage(ProxyBiz.Folder folder)"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    // folder must not be null, since its OID is read here inside
                                    // the try block.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StencilImage(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary> Constructor to instantiate a StencilImage. </summary>
        /// <param name="strName"> Name. </param>
        /// <param name="strUserText"> UserText </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StencilImage(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StencilImage( string strName,  string strUserText)
        {
            using (new Log4NetRuntimeContextScope("StencilImage(string strName,string strUserText)"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    var oid = SessionInstance.GetTempFolder(ObjectServerType.StencilImage).OID_Long;
                                    // Name and user text are passed to the server unchanged. This
                                    // constructor does no local checks on them.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StencilImage(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary> Constructor to instantiate a StencilImage. </summary>
        /// <param name="folder"> Folder under which to create the new object </param>
        /// <param name="strName"> Name. </param>
        /// <param name="strUserText"> UserText </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StencilImage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StencilImage( ProxyBiz.Folder folder,  string strName,  string strUserText)
        {
            using (new Log4NetRuntimeContextScope("StencilImage(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StencilImage(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary> Constructor to instantiate a StencilImage. </summary>
        /// <param name="folder"> Folder under which to create the new object </param>
        /// <param name="strName"> Name. </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StencilImage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StencilImage( ProxyBiz.Folder folder,  string strName)
        {
            using (new Log4NetRuntimeContextScope("StencilImage(ProxyBiz.Folder folder,string strName)"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    // Creates the record under the given folder with a name only.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StencilImage(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary> Constructor to instantiate a StencilImage </summary>
        public StencilImage(Architecture.Objects.Session session) : base( session)
        {
            using (new Log4NetRuntimeContextScope("StencilImage(ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    var oid = SessionInstance.GetTempFolder(ObjectServerType.StencilImage).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(oid));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StencilImage(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary> Constructor to instantiate a StencilImage. </summary>
        /// <param name="folder"> Folder under which to create the new object </param>
        /// <param name="session"> Session to use </param>
        public StencilImage( ProxyBiz.Folder folder,  Architecture.Objects.Session session) : base( session)
        {
            using (new Log4NetRuntimeContextScope("StencilImage(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StencilImage(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary> Constructor to instantiate a StencilImage. </summary>
        /// <param name="strName"> Name. </param>
        /// <param name="strUserText"> UserText </param>
        /// <param name="session"> Session to use </param>
        public StencilImage( string strName,  string strUserText,  Architecture.Objects.Session session) : base( session)
        {
            using (new Log4NetRuntimeContextScope("StencilImage(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    var oid = SessionInstance.GetTempFolder(ObjectServerType.StencilImage).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StencilImage(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary> Constructor to instantiate a StencilImage. </summary>
        /// <param name="folder"> Folder under which to create the new object </param>
        /// <param name="strName"> Name. </param>
        /// <param name="strUserText"> UserText </param>
        /// <param name="session"> Session to use </param>
        public StencilImage( ProxyBiz.Folder folder,  string strName,  string strUserText,  Architecture.Objects.Session session) : base( session)
        {
            using (new Log4NetRuntimeContextScope("StencilImage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StencilImage(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
        /// <summary> Constructor to instantiate a StencilImage. </summary>
        /// <param name="folder"> Folder under which to create the new object </param>
        /// <param name="strName"> Name. </param>
        /// <param name="session"> Session to use </param>
        public StencilImage( ProxyBiz.Folder folder,  string strName,  Architecture.Objects.Session session) : base( session)
        {
            using (new Log4NetRuntimeContextScope("StencilImage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                    // reconfigured) does not prevent the entire client from working. 
                    int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // Here we check to see if we can actually reach the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else // Only make the web service call if we are already sure that we can reach the service.
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Logger.DoLog("StencilImage(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Loads an existing record by OID. These internal constructors open no transaction scope.
        /// </summary>
        internal StencilImage( long nOid,  Architecture.Objects.Session session) : base( session)
        {
            Load(nOid);
        }
        internal StencilImage( string strPath,  Architecture.Objects.Session session) : base( session)
        {
            Load(strPath);
        }
        internal StencilImage( DataBusiness.StencilImage data,  Architecture.Objects.Session session) : base( session)
        {
            LoadData(data);
        }
        /// <summary>
        /// The data must really be a stencil image record. Any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal StencilImage( Data.BaseClasses.NamedObjectBase data,  Architecture.Objects.Session session) : base( session)
        {
            LoadData(( DataBusiness.StencilImage)(object)data);
        }
        #endregion
        #region Methods used by the SPI

        /// <summary> Returns a Dictionary of StencilImage OIDS (keys) and objects (values). The Dictionary and it's content are returned
        /// even if the OID doesn't exist. This is to prevent the need for multiple web service calls and to avoid web service timeouts.</summary>
        /// <returns>Dictionary of StencilImage OIDs (keys) and objects (values) that were created.</returns>
        /// <param name="idsOfObjects"> List of OID integers for the StencilImage objects.</param>
        /// <param name="session">The session.</param>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Architecture.Objects.Session session)
        {
            // Capacity is set to the requested count, because the result holds at most one entry
            // per requested OID.
            Dictionary<long, NamedObjectBase> dictionaryOfProxies = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            Dictionary<long, DataBusiness.StencilImage> dictionaryRemote = null;
            int i = 0;

            // First check the cache
            foreach (long oid in idsOfObjects)
            {
                Architecture.Interfaces.IObject serverObject = session.ObjectCache.GetServerObject(oid);

                StencilImage existingInstance = serverObject as StencilImage;
                if (existingInstance != null)
                {
                    dictionaryOfProxies.Add(oid, (NamedObjectBase)existingInstance);
                }
            }

            // Removal happens after the cache scan, so the list is not changed while it is being
            // enumerated.
            foreach (var pair in dictionaryOfProxies)
            {
                idsOfObjects.Remove(pair.Key);
            }
            // If all in cache, no need to do a server call
            if (idsOfObjects.Count == 0)
            {
                return dictionaryOfProxies;
            }
            // The list of objects now only contain objects that are not in the cache. Now call the server to give us the rest.

            while (i < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        // Here we check to see if we can actually reach the service.
                        ReliableChannelHelper.ForceCheckAlive(session, ref i);
                    }
                    else // Only make the web service call if we are already sure that we can reach the service.
                    {
                        dictionaryRemote = SessionManager.GetChannel<Channel.IStencilImage>("IStencilImage", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, session);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, session);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("StencilImage.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
            // dictionaryRemote stays null when the retries run out, and then only the cached
            // proxies are returned.
            if (dictionaryRemote != null)
            {
                foreach (KeyValuePair<long, DataBusiness.StencilImage> pair in dictionaryRemote)
                {
                    // OIDs the server returns with a null value get no proxy and are left out of
                    // the result.
                    if (pair.Value != null)
                    {
                        StencilImage newInstance = new StencilImage(pair.Value, session);
                        dictionaryOfProxies.Add(pair.Key, (NamedObjectBase)newInstance);
                    }
                }
            }
            return dictionaryOfProxies;
        }
        /// <summary>
        /// Reloads this instance from the server by OID, using the same retry pattern as the
        /// constructors but without a transaction scope.
        /// </summary>
        void Load(long nOid)
        {
            // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
            // reconfigured) does not prevent the entire client from working. 
            int i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Here we check to see if we can actually reach the service.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else // Only make the web service call if we are already sure that we can reach the service.
                        {
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("StencilImage.Load(int nOid): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Same as the OID form, but looks the record up by path.
        /// </summary>
        void Load(string strPath)
        {
            // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
            // reconfigured) does not prevent the entire client from working. 
            int i = 0;
            lock (LockObject)
            {
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Here we check to see if we can actually reach the service.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else // Only make the web service call if we are already sure that we can reach the service.
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("StencilImage.Load(string strPath): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Records of any other type are ignored, with no error.
        /// </summary>
        internal override void LoadDataFromBase(Data.BaseClasses.ObjectBase data)
        {
            DataBusiness.StencilImage localData = data as DataBusiness.StencilImage;
            if (localData != null)
            {
                LoadData(localData);
            }
        }
        /// <summary>
        /// Copies a server data record into this proxy. It runs under LockObject and may run many
        /// times on one instance, for creation, reload or multi-load. Later runs update the
        /// existing collections in place instead of replacing them, so event handlers and
        /// references held by callers stay valid.
        /// </summary>
        internal void LoadData(DataBusiness.StencilImage data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading StencilImage with OID: {0}", new object[1] { data.OID_Long });
                // A resource object that is already loaded keeps its current state, and later data
                // for it is ignored. Without this early return, a second load would overwrite the
                // shared cached instance.
                if (IsLoaded && IsResourceObject) // Special handling of resource objects
                {
                    return;
                }
                // IsLoaded stays false until every field and collection is filled, and is set back
                // to true only at the very end. If any step throws, the object is left marked as
                // not loaded.
                IsLoaded = false;
                
                // A negative OID that has an entry in MapOids is replaced by the mapped value
                // before it is used. This must happen before SetOid and the cache registration, so
                // the object is stored under the mapped OID and not the negative one. A negative
                // OID with no entry is used as it is.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                 
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered in the object cache only after base.LoadData, so lookups by OID find
                // an instance whose base state is already filled.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                if (data.VerificationRules != null)
                {
                    // The existing VerificationRules instance is reused only when both the OID and
                    // the object type match the incoming data. This keeps references to it valid.
                    // Any mismatch creates or fetches a different instance instead.
                    if (_fieldVerificationRules != null && _fieldVerificationRules.OID_Long == data.VerificationRules.OID_Long && (int)_fieldVerificationRules.ObjectType == data.VerificationRules.ObjectType_Int)
                    {
                        _fieldVerificationRules.LoadData(data.VerificationRules);
                    }
                    else
                    {
                        _fieldVerificationRules = ObjectInstanceHelper.GetOrCreateNonserver<DataBusiness.VerificationRules, VerificationRules>(SessionInstance, data.VerificationRules, this, AssociationId.StencilImage_m_spVerificationRules, false);
                    }
                }
                else
                {
                    // Null rules in the data clear the local reference. Nothing is sent to the
                    // server for this.
                    _fieldVerificationRules = null;
                }

                // First load: builds the comments dictionary and fills it straight from the data.
                // AddInternal is used, so the change handlers below are not called and nothing is
                // sent back to the server.
                if (_fieldComments == null)
                {
                    List<bool> listSortInverse = new List<bool>();
                    listSortInverse.Add(false);
                    // A resource object gets a dictionary with no association id and no change
                    // handlers. Edits to it therefore never reach the server through OnComments*.
                    if (IsResourceObject)
                    {
                        _fieldComments = new Architecture.Collections.DictionaryProxy<Int32, string>(SessionInstance, this, false, listSortInverse);
                    }
                    else
                    {
                        _fieldComments = new Architecture.Collections.DictionaryProxy<Int32, string>(SessionInstance, this, AssociationId.StencilImage_m_spComments, false, listSortInverse);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }

                    // Each entry maps an index to a pair of (record OID, text). The record OID is
                    // stored with the entry so later loads can tell whether the same server record
                    // is already cached.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (var cr in data.Comments_CR_Long)
                        {
                            int nIndex = cr.Key;
                            KeyValuePair<long, String> keyValuePair = cr.Value;
                            String value = keyValuePair.Value;
                            keyValuePair = cr.Value;
                            long nRecOid = (System.Int64)keyValuePair.Key;

                            string toAdd_value = value;

                            _fieldComments.AddInternal(nIndex, toAdd_value, nRecOid);
                        }
                    }
                }
                else
                {
                    // Later loads: merges the incoming comments with the cached ones. Entries
                    // whose index and record OID already match are left untouched. Changed entries
                    // are replaced, and indexes missing from the data are removed at the end.
                    if (data.Comments_CR_Long != null)
                    {
                        // get a list of indexes that exist in the cache but not in what we have been given.
                        List<int> indexesToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        foreach (var cr in data.Comments_CR_Long)
                        {
                            int nIndex = cr.Key;
                            KeyValuePair<long, String> keyValuePair = cr.Value;
                            String value = keyValuePair.Value;
                            keyValuePair = cr.Value;
                            long nRecOid = (System.Int64)keyValuePair.Key;

                            string toAdd_value = value;

                            // Same index with a different record OID means the server replaced the
                            // entry. The old cached entry under that index is removed before the
                            // new one is added, because the dictionary cannot hold two entries
                            // with one key.
                            if (!_fieldComments.ContainsCollectionRecord(nIndex, nRecOid)) // Avoid messy remove and add and use update instead.
                            {
                                if (_fieldComments.ContainsKey(nIndex)) // Remove conflicting cached Index.
                                {
                                    _fieldComments.RemoveInternal(nIndex);
                                    // The index has been explicitly removed using the RemoveInternal operation above. Cause we are removing the entry using the fact that it has the same index. Thus
                                    // we should not also remove it using it's index
                                    indexesToBeRemoved.Remove(nIndex);
                                }
                                _fieldComments.AddInternal(nIndex, toAdd_value, nRecOid);
                            }
                        }

                        // Loop through the list of indexes and clear them from the _fieldComments collection.
                        foreach (int index in indexesToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(index);
                        }
                    }
                    else
                    {
                        // A null comment set from the server means no comments. The cached
                        // dictionary is emptied without calling the server.
                        _fieldComments.ClearInternal();
                    }
                }
                // First load of external links. The list gets no change handlers for resource
                // objects, so their edits are not sent to the server.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, AssociationId.StencilImage_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (DataBusiness.ExternalLink obj in data.ExternalLinks)
                        {
                            ExternalLink newValue = ObjectInstanceHelper.GetOrCreateNonserver<DataBusiness.ExternalLink, ExternalLink>(SessionInstance, obj, _fieldExternalLinks, AssociationId.StencilImage_m_spExternalLinks, false);
                            // -1L is passed as the record OID, so list entries carry no server
                            // record id here, unlike the comments.
                            _fieldExternalLinks.AddInternal(newValue, -1L);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // The map is keyed by position in the incoming list. For example, key 2 holds
                    // the cached ExternalLink already matching the third incoming item. Matched
                    // items are refreshed in place; unmatched positions get a fetched or new
                    // instance.
                    Dictionary<long, ExternalLink> mapIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<DataBusiness.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                    List<ExternalLink> getFinalItems = new List<ExternalLink>(data.ExternalLinks.Count);
                    int i = 0;
                    foreach (DataBusiness.ExternalLink obj in data.ExternalLinks)
                    {
                        ExternalLink newValue = null;
                        if (mapIndexesAndObjects.ContainsKey(i))
                        {
                            newValue = mapIndexesAndObjects[i] as ExternalLink;
                            newValue.LoadData(obj);
                        }
                        else
                        {
                            newValue = ObjectInstanceHelper.GetOrCreateNonserver<DataBusiness.ExternalLink, ExternalLink>(SessionInstance, obj, _fieldExternalLinks, AssociationId.StencilImage_m_spExternalLinks, false);
                        }

                        getFinalItems.Add(newValue);
                        i++;
                    }
                    // SyncInternal receives the complete final order in one call, so the list ends
                    // in exactly the server's order.
                    _fieldExternalLinks.SyncInternal(getFinalItems);
                }
                else
                {
                    // A null link list from the server empties the cached list without calling the
                    // server.
                    _fieldExternalLinks.ClearInternal();
                }
                // The type is set and OnLoadDataComplete is called before IsLoaded is set to true,
                // so the completion hook still sees the object as not loaded.
                UpdateObjectType(ObjectType.StencilImage);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Single attempt with no liveness check and no retry. Any failure is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    DataBusiness.StencilImage data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }
        /// <summary>
        /// Reloads the current server state into this instance, with retries. Because LoadData
        /// merges, the Comments and ExternalLinks instances stay the same objects after reload.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                // reconfigured) does not prevent the entire client from working. 
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Here we check to see if we can actually reach the service.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else // Only make the web service call if we are already sure that we can reach the service.
                            {
                                DataBusiness.StencilImage data = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("StencilImage.Reload(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Called by the comments dictionary before a user add. The returned server record OID is
        /// kept by the dictionary for the new entry. A server failure throws and the add does not
        /// complete.
        /// </summary>
        long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long nSubObjectOID = -1L;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        nSubObjectOID = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (string)args.Value);
                    }
                    transactionScope.Commit();
                }
                return nSubObjectOID;
            }
        }
        /// <summary>
        /// Removes the comment by its index key, not by record OID. -1 is returned because a
        /// removal creates no new record.
        /// </summary>
        long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long nSubObjectOID = -1L;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                    }
                    transactionScope.Commit();
                }
                return nSubObjectOID;
            }
        }
        long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long nSubObjectOID = -1L;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nSubObjectOID;
            }
        }
        /// <summary>
        /// The session is checked before the add, so a link belonging to another session fails
        /// before any server call.
        /// </summary>
        long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long nSubObjectOID = -1L;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // Only the link's OID is sent. The link must already have a server
                        // identity.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nSubObjectOID;
            }
        }
        long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long nSubObjectOID = -1L;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The index is taken from the current list. This handler must therefore
                        // run while the item is still in ExternalLinks; afterwards IndexOf would
                        // return -1.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf(( ExternalLink)args.Item));
                    }
                    transactionScope.Commit();
                }
                return nSubObjectOID;
            }
        }
        long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long nSubObjectOID = -1L;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nSubObjectOID;
            }
        }
        long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long nSubObjectOID = -1L;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed to the server unchanged as the swap
                        // arguments.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nSubObjectOID;
            }
        }
        long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long nSubObjectOID = -1L;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed to the server unchanged as the move
                        // arguments.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nSubObjectOID;
            }
        }
        #endregion

        #region Attributes
        /// <summary> Last update using Dora version </summary>
        /// <remarks> Read/write  for ordinary attributes. </remarks>
        [RangeValue(255)]
        [DefaultValue("")]
        [Documentation("")]
        [Model(
              true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public  string LastUpdateInDoraVersion
        {
            get { return _fieldLastUpdateInDoraVersion; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
                {
                    // Setting the current value returns at once, with no server call and no undo
                    // entry.
                    if (_fieldLastUpdateInDoraVersion.Equals(value)) return;
                    using (var transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                        // reconfigured) does not prevent the entire client from working. 
                        int i = 0;
                        lock (LockObject)
                        {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Here we check to see if we can actually reach the service.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    }
                                    else // Only make the web service call if we are already sure that we can reach the service.
                                    {
                                        // Order matters: server call first, then the undo record,
                                        // then the local field. If the server call throws, neither
                                        // the undo history nor the field changes.
                                        GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
                                        // Records the old value before the field is overwritten,
                                        // so undo can restore it.
                                        RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.StencilImage_LastUpdateInDoraVersion,this);
                                        _fieldLastUpdateInDoraVersion = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("StencilImage:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary> Length </summary>
        /// <remarks> Read/write  for ordinary attributes. </remarks>
        [RangeValue(50,620)]
        [DefaultValue(50)]
        [Documentation("")]
        [Model(
              true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public  Double Length
        {
            get { return _fieldLength; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Length"))
                {
                    // Exact double equality: any difference, however small, goes to the server.
                    // The setter does not check the 50–620 range declared in RangeValue.
                    if (_fieldLength.Equals(value)) return;
                    using (var transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                        // reconfigured) does not prevent the entire client from working. 
                        int i = 0;
                        lock (LockObject)
                        {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Here we check to see if we can actually reach the service.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    }
                                    else // Only make the web service call if we are already sure that we can reach the service.
                                    {
                                        GetChannel().set_Length_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldLength, PropertyId.StencilImage_Length,this);
                                        _fieldLength = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("StencilImage:double Length: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <summary> Width </summary>
        /// <remarks> Read/write  for ordinary attributes. </remarks>
        [RangeValue(40,510)]
        [DefaultValue(50)]
        [Documentation("")]
        [Model(
              true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public  Double Width
        {
            get { return _fieldWidth; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Width"))
                {
                    // Exact double equality as in Length. The 40–510 range in RangeValue is not
                    // checked here.
                    if (_fieldWidth.Equals(value)) return;
                    using (var transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // We retry to ensure that loss of communications with the Data Access Layer (e.g. if DAL is 
                        // reconfigured) does not prevent the entire client from working. 
                        int i = 0;
                        lock (LockObject)
                        {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // Here we check to see if we can actually reach the service.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    }
                                    else // Only make the web service call if we are already sure that we can reach the service.
                                    {
                                        GetChannel().set_Width_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldWidth, PropertyId.StencilImage_Width,this);
                                        _fieldWidth = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("StencilImage:double Width: Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        /// <remarks> Read/write access for composition relations. </remarks>
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Documentation("")]
        public VerificationRules VerificationRules
        {
            // No setter. The rules change only through server data or notifications.
            get { return _fieldVerificationRules; }
        }
        /// <remarks> Read/write access for composition relations. </remarks>
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Documentation("Comments")]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
        public Architecture.Collections.DictionaryProxy<Int32, string> Comments
        {
            get { return _fieldComments; }
        }
        /// <summary> Collection which contains references to external documents. </summary>
        /// <remarks> Read/write access for composition relations. </remarks>
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Documentation("Collection which contains references to external documents.")]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        public Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get { return _fieldExternalLinks; }
        }
        #endregion
        #region Implement IProxy
         /// <summary>
         /// The channel is looked up through the session on each call, not kept in a field.
         /// </summary>
         Channel.IStencilImage GetChannel()
        {
            return SessionManager.GetChannel<Channel.IStencilImage>("IStencilImage", SessionInstance);
        }
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
        /// <summary>
        /// Routes a server "sub-object created" notification to the collection or member named by
        /// its association id. Unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Data.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId associationId = (AssociationId)notificationCreate.AID_Int;
            switch (associationId)
            {
                case AssociationId.StencilImage_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.StencilImage_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.StencilImage_m_spVerificationRules:
                    // A rules instance is created only when none exists or the existing one has
                    // OID 0. An already identified instance is kept.
                    if (_fieldVerificationRules == null || _fieldVerificationRules.OID_Long == 0)
                    {
                        _fieldVerificationRules = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<VerificationRules>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        /// <summary>
        /// Returns true as soon as one owner recognises the deleted OID: first the rules, then
        /// comments, then external links, then the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldVerificationRules != null && _fieldVerificationRules.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    // The rules are detached from the named parent before the reference is
                    // dropped.
                    ServerParentNamed.RemoveSubObject(_fieldVerificationRules);
                }
                _fieldVerificationRules = null;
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
        /// <summary>
        /// Applies property changes pushed by the server. Each packet carries a version that
        /// SetVersionAndUpdate receives with the new value.
        /// </summary>
        internal override void ProcessUpdateNotification(  Data.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Data.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                Int32 nVersion = packet.Version;
                switch (packet.PropertyId_Int)
                {
                    case (Int32)PropertyId.StencilImage_LastUpdateInDoraVersion:
                        SetVersionAndUpdate<string>(PropertyId.StencilImage_LastUpdateInDoraVersion, nVersion, ref _fieldLastUpdateInDoraVersion, ((string)packet.NewValue));
                        break;
                    case (Int32)PropertyId.StencilImage_Length:
                        SetVersionAndUpdate<Double>(PropertyId.StencilImage_Length, nVersion, ref _fieldLength, ((Double)packet.NewValue));
                        break;
                    case (Int32)PropertyId.StencilImage_Width:
                        SetVersionAndUpdate<Double>(PropertyId.StencilImage_Width, nVersion, ref _fieldWidth, ((Double)packet.NewValue));
                        break;
                    case (Int32)PropertyId.StencilImage_VerificationRules:
                        // NewValue must already be a VerificationRules instance, otherwise the
                        // cast throws.
                        SetVersionAndUpdate<VerificationRules>(PropertyId.StencilImage_VerificationRules, nVersion, ref _fieldVerificationRules, ((VerificationRules)packet.NewValue));
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #region Implementation of IObject

        /// <summary> Find the object with the given object id. This method should be called from parent to child only. </summary>
        /// <remarks> Is called by the client. It will call  internalFindObject. </remarks>
        /// <param name="nOid">The object id</param>
        /// <returns> The object  if found null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Always logs the outcome in finally, including when the search throws. Only the starting
        /// message depends on debug logging.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject returnValue = null;

            // Only do logging if Debug is turned on due to the performance impact to make the concatenation
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", new object[2] { nOid, ToString() });
            }

            try
            {
                returnValue = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.FindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[3] { nOid, returnValue.GetType().Name, ToString() });
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[2] { nOid, ToString() });
                }
            }
            return returnValue;
        }

        /// <summary> Find the object with the given object id. The search looks at every object in the hierarchy again and
        /// again. So the better choice is always to use the method FindObject that only looks at child to parent connections.
        /// </summary>
        /// <remarks> This method is usefull if we want to check whether a server object is in a hierarchy and so it can be
        /// used by different parents. </remarks>
        /// <param name="nOid">The object id</param>
        /// <returns> The object if found null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject returnValue = null;

                // Only do logging if Debug is turned on due to the performance impact to make the concatenation
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[2] { nOid, ToString() });
                }

                try
                {
                    returnValue = InternalFindObjectDeep(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("StencilImage.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
                finally
                {
                    if (returnValue != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[3] { nOid, returnValue.GetType().Name, ToString() });
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[2] { nOid, ToString() });
                    }
                }
                return returnValue;
            }
        }

        /// <summary> Finds the child objects that are deeply in the hierarchy below this object. </summary>
        /// <remarks> Is called by client. Fills the provided dictionary with the found objects.</remarks>
        /// <param name="bOnlyIncludeLoaded"> Only Include Loaded Server Objects </param>
        /// <param name="nHierarchyLevel"> Current level in hierarchy </param>
        /// <param name="dictServerObjects"> Dictionary of server objects that will be filled by the respective object </param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                // Only do logging if Debug is turned on due to the performance impact to make the concatenation
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[3] { bOnlyIncludeLoaded, nHierarchyLevel, ToString() });
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("StencilImage.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[4] { bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count });
                }
            }
        }


        /// <summary> Finds the child objects that are deeply in the hierarchy below this object. </summary>
        /// <remarks> Is called by client. Fills the provided dictionary with the found objects.</remarks>
        /// <param name="childObjects"> List of objects that will be filled by the respective object </param>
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
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary> Find the server object with the given id </summary>
        /// <remarks> Is called by the client. It will call  internalFindServerObject </remarks>
        /// <param name="nServerObjectId">The object id.</param>
        /// <returns>The server object or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnValue = null;


            // Only do logging if Debug is turned on due to the performance impact to make the concatenation
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", new object[2] { nServerObjectId, ToString() });
            }

            try
            {
                returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[3] { nServerObjectId, returnValue.GetType().Name, ToString() });
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[2] { nServerObjectId, ToString() });
                }
            }
            return returnValue;
        }

        /// <summary> Check if an object is referenced in this object or the hierarchy below this object </summary>
        /// <param name="nOid">The id of the object we want to check.</param>
        /// <returns>True iff we found a reference, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bSuccess = false;

                // Only do logging if Debug is turned on due to the performance impact to make the concatenation
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[2] { nOid, ToString() });
                }

                try
                {
                    bSuccess = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("StencilImage.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[3] { nOid, bSuccess, ToString() });
                }

                return bSuccess;
            }
        }
        #endregion

        /// <summary>
        /// Only the first property of the operation is used. The current and stored values are
        /// swapped, so the operation then holds the value needed to redo. For example, Length 80
        /// with a stored 50 becomes 50, and the operation then stores 80.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty up = operation[0];
            PropertyId propId = up.Id;
            object origValue = up.Value;

            switch (propId)
            {
                case PropertyId.StencilImage_Length:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldLength + "] Orig Value = [" + origValue + "].", new object[] { "Undo" });
                    object temp_double_Length = _fieldLength;
                    // The fields are written directly, without a server call or a change event.
                    _fieldLength = (Double)origValue;
                    origValue = temp_double_Length;
                    break;
                case PropertyId.StencilImage_Width:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldWidth + "] Orig Value = [" + origValue + "].", new object[] { "Undo" });
                    object temp_double_Width = _fieldWidth;
                    _fieldWidth = (Double)origValue;
                    origValue = temp_double_Width;
                    break;
                case PropertyId.StencilImage_LastUpdateInDoraVersion:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldLastUpdateInDoraVersion + "] Orig Value = [" + origValue + "].", new object[] { "Undo" });
                    object temp_string_LastUpdateInDoraVersion = _fieldLastUpdateInDoraVersion;
                    _fieldLastUpdateInDoraVersion = (string)origValue;
                    origValue = temp_string_LastUpdateInDoraVersion;
                    break;
                default:
                    origValue = OnCustomUndo(propId, origValue);
                    break;
            }

            // Writes back the swapped value, so undoing the same operation again toggles the value
            // back.
            up.Value = origValue;
        }

        #region Implementation of InternalIObject
        /// <summary> Internal implementation to find the child object. This method should not be called by the client! </summary>
        /// <remarks> Is called by other members of this class. Sub classes do override this so that we get propper overriden behaviour. </remarks>
        /// <param name="nOid">The object id</param>
        /// <returns> The object if found null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Checks this object first, then its sub objects.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == (long)nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary> Internal implementation to find the child object. This method should not be called by the client! </summary>
        /// <remarks> Is called by other members of this class. Sub classes do override this so that we get proper overriden behaviour. It checks deeply </remarks>
        /// <param name="nOid">The object id</param>
        /// <returns> The object if found null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Depth-first search in a fixed order: self, rules, comments, links, then the custom hook.
        /// The first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject returnResult = null;
                if (OID_Long == (long)nOid)
                {
                    return this;
                }
                if (_fieldVerificationRules != null)
                {
                    if (_fieldVerificationRules.OID_Long == (long)nOid)
                    {
                        return _fieldVerificationRules;
                    }
                    returnResult = (( InternalIObject)_fieldVerificationRules).InternalFindObjectDeep(nOid);
                    if (returnResult != null)
                    {
                        return returnResult;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == (long)nOid)
                    {
                        return _fieldComments;
                    }
                    returnResult = (( InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (returnResult != null)
                    {
                        return returnResult;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == (long)nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    returnResult = (( InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (returnResult != null)
                    {
                        return returnResult;
                    }
                }
                returnResult = OnInternalFindObjectDeep(nOid);
                return returnResult;
            }
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary> Find an object with the given object id but authorize only the indirect hierachen. </summary>
        /// <param name="nServerObjectId">The object id</param>
        /// <returns> The object if found null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject returnResult = null;
                if (OID_Long == (long)nServerObjectId)
                {
                    return this;
                }
                if (_fieldVerificationRules != null)
                {
                    returnResult = (( InternalIObject)_fieldVerificationRules).InternalFindServerObject((long)nServerObjectId);
                    if (returnResult != null)
                    {
                        return returnResult;
                    }
                }
                if (_fieldComments != null)
                {
                    returnResult = (( InternalIObject)_fieldComments).InternalFindServerObject((long)nServerObjectId);
                    if (returnResult != null)
                    {
                        return returnResult;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    returnResult = (( InternalIObject)_fieldExternalLinks).InternalFindServerObject((long)nServerObjectId);
                    if (returnResult != null)
                    {
                        return returnResult;
                    }
                }
                returnResult = OnInternalFindServerObject(nServerObjectId);
                return returnResult;
            }
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary> This method does not guarantee that the new values look the same as the old values. The client needs to be updated with the new values by the calling code or by the object itself later on. </summary>
        /// <remarks> Internal method that is called from FindServerObject and which filter out all loaded server objects. It fills the provided dictionary with the loaded objects. </remarks>
        /// <param name="bOnlyIncludeLoaded">Only get the loaded childs.</param>
        /// <param name="nHierarchyLevel">Level inside the client object tree.</param>
        /// <param name="dictServerObjects">The dictionary where we add loaded objects.</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // Children are reported one level below the level this object was called with.
                nHierarchyLevel++;
                if (_fieldVerificationRules != null && !_fieldVerificationRules.IsResourceObject)
                {
                    (( InternalIObject)_fieldVerificationRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    (( InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    (( InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary> Find child sub-objects .</summary>
        /// <remarks> Internal method that is called from GetChildSubObjects. It fills the provided list with the found sub objects. </remarks>
        /// <param name="childObjects">The list of objects that we add child objects to.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Named and resource children are skipped because they are not sub objects of this
                // record.
                if (_fieldVerificationRules != null && !_fieldVerificationRules.IsResourceObject && !_fieldVerificationRules.IsNamedObject)
                {
                    (( InternalIObject)_fieldVerificationRules).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    (( InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    (( InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary> Check if an object is referenced in this object or the hierarchy below this object. This method should not be called by the client </summary>
        /// <param name="nOid">The id of the object we want to check.</param>
        /// <returns>True iff we found a reference, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == (long)nOid)
                {
                    return true;
                }
                if (_fieldVerificationRules != null)
                {
                    if (_fieldVerificationRules.OID_Long == (long)nOid)
                    {
                        return true;
                    }
                    if ((( InternalIObject)_fieldVerificationRules).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == (long)nOid)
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
                    if (_fieldExternalLinks.OID_Long == (long)nOid)
                    {
                        return true;
                    }
                    if ((( InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StencilImage.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }
        #endregion
    }
}
