using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Printer
    /// </summary>
    /// <example>
    /// <code lang="CS">
    ///     using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects; // Make routines in this namespace "visible"
    /// </code>
    /// </example>

    [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class Printer : Architecture.BaseClasses.ServerObjectBase, Interfaces.IDownloadableDevice, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        #region Fields...

        #region Property Fields...
        /// <summary>
        /// Raw numeric form of the printer address as stored on the server. Text forms go through
        /// GetIPAddressString and PutIPAddressString, which ask the server and do not read this
        /// field.
        /// </summary>
        private int _fieldIPAddress = 0;
        private DictionaryProxy<int, string> _fieldComments = null;
        private ListProxy<ExternalLink> _fieldExternalLinks = null;
        /// <summary>
        /// Defaults only matter until LoadData runs, because LoadData overwrites every primitive
        /// field from the server packet.
        /// </summary>
        private bool _fieldPrinterRecipeDownload = true;
        private bool _fieldTraceabilitySystem = false;
        private PrinterAvailableConfigurations _fieldAvailableConfigurations = null;
        private bool _fieldIs620mmBoardOptionEnabled = false;
        private bool _fieldIsDSMEnabled = false;
        /// <summary>
        /// This field has no public setter. It changes only through LoadData, update notifications
        /// and undo.
        /// </summary>
        private bool _fieldRecipeDownload = true;
        private string _fieldIPName = "";
        private string _fieldSoftwareVersion = "";
        /// <summary>
        /// Holds only the OID of the linked PrinterType. The object itself is built lazily into
        /// _fieldType by the Type getter, so the two can briefly disagree while _fieldType is null.
        /// </summary>
        private readonly Objects.Coupler _fieldTypeId = new Objects.Coupler();
        /// <summary>
        /// A null here does not mean "no type". Check _fieldTypeId.IsLoaded to tell an unloaded
        /// reference from a cleared one.
        /// </summary>
        private PrinterType _fieldType = null;
        #endregion

        #endregion

        #region Objects

        #region IP Address
        
        /// <summary>
        /// IP Address Value Validation Method
        /// </summary>
        /// <param name="newVal">IP Address is the proposed new value.</param>
        /// <devdoc>
        /// Called by PutIPAddressString after the new value has been applied.
        /// </devdoc>

        private void OnPutIPAddressStringBusinessRuleCheck(string newVal)
        {
        }
        #endregion
        #endregion


        #region De-Serialization
        /// <summary>
        /// Runs after binary deserialization. The session must be attached before anything touches
        /// the cache or parent links, because both go through SessionInstance.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Must set sessionInstance field when the object is de-serialized
            SetSessionInstance(Objects.Session.InitializingSessionForDeserialization);
            // Only a debug build checks this, so a release build carries on with a null session
            // and fails later at first server use.
            System.Diagnostics.Debug.Assert(SessionInstance != null, "Must set sessionInstance field when the object is de-serialized.");

            // Call this code when the object has been deserialized and we are dealing with a resource object
            if (_session != null && IsResourceObject)
            {
                // cache the object
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Fix-up parent branches.
            SetParentsAfterDeserialization();
            // Parent links are not serialized directly. They are rebuilt here, and later code
            // relies on them being set.
            System.Diagnostics.Debug.Assert(!HasUnassignedParents, "De-serialized objects will always have parent fields populated.");
        }

        /// <summary>
        /// True while a parent link that SetParentsAfterDeserialization rebuilds is still unset.
        /// </summary>
        private bool HasUnassignedParents
        {
            get { return Parent == null || ServerParentNamed == null; }
        }
        #endregion


        #region Constructors...
        #region Public Constructors...

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session)
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="resourceId">Id for the desired resource object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;

                    // This is the default constructor (should be used for nameless objects ONLY!!)
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Each pass either checks the connection, which may raise the attempt
                            // count through ForceCheckAlive, or does the real call. This means the
                            // first pass after a dead service creates nothing and only the next
                            // pass does.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {

                                    // With no folder given, the printer is created in the
                                    // session's temporary folder for printers.
                                    long lngFolderId = SessionInstance.GetTempFolder(Types.ObjectServerType.Printer).OID_Long;



                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, lngFolderId));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaving on success is the only normal way out. If the
                                    // attempts run out, the loop just ends and the constructor
                                    // commits with no data loaded, without throwing here.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                // Only WCF communication and socket errors count toward retries.
                                // Other exceptions are logged and rethrown, so they abort the
                                // transaction scope without a commit.
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                // Any other exception skips ts.Commit. Disposing the uncommitted
                                // scope is what keeps a half-created object from being kept.
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use PrinterProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session)
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="resourceId">Id for the desired resource object.</param>
        /// <param name="folder">Folder to put the Printer under</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,Folder  folder)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;

                    // This constructor allows you to tell the object, which folder we want to place the object into
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Same retry pattern as the other constructors, but the server creates
                            // the object directly under the given folder. A null folder throws
                            // NullReferenceException at folder.OID_Long, and that is logged and
                            // rethrown.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {

                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session)
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="resourceId">Id for the desired resource object.</param>
        /// <param name="strName">Will be used as the name of the object.</param>
        /// <param name="strUserText">User defined String argument.</param>
        /// 
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,string  strName,string  strUserText)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;


                    // This is the "prefered" constructor. The only extra parameter vs. the empty contructor is the name.
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // The name and user text are passed to the server unchecked. Empty
                            // strings or duplicate names are left to the server.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {
                                    // Uses the temp folder as the target because this overload
                                    // takes no folder.
                                    long lngFolderId = SessionInstance.GetTempFolder(Types.ObjectServerType.Printer).OID_Long;
                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, lngFolderId, strName, strUserText));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="resourceId">Id for the desired resource object.</param>
        /// <param name="folder">Folder to put the Printer under</param>
        /// <param name="strName">Will be used as the name of the object.</param>
        /// <param name="strUserText">User defined String argument.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,Folder  folder,string  strName,string  strUserText)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;


                    // This constructor allows you to tell the object, which folder we want to place the object into
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Folder, name and user text are all sent in one creation call, so the
                            // object never exists on the server without its name.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {

                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session)
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="resourceId">Id for the desired resource object.</param>
        /// <param name="folder">Folder to put the Printer under</param>
        /// <param name="strName">Will be used as the name of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,Folder  folder,string  strName)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;


                    // This constructor allows you to tell the object, which folder we want to place the object into
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // This overload has no user text and uses the name-only server call.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {

                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }
        }

        /// <summary>
        /// This constructor should only be called by this class, new Printer(ProxyBizTypes.ResourceIDs.Something).
        /// </summary>
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,Objects.Session session) : base(session)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;

                    // This is the default constructor (should be used for nameless objects ONLY!!)
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Same as the obsolete resource-id constructor, except the session is
                            // passed to the base class instead of being picked implicitly. That is
                            // what lets more than one adapter be used at once.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {
                                    // Asks the given session for its temp folder, so the object
                                    // stays inside the session that created it.
                                    long lngFolderId = SessionInstance.GetTempFolder(Types.ObjectServerType.Printer).OID_Long;

                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, lngFolderId));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }
        }

        /// <summary>
        /// This constructor should only be called by this class, new Printer(ProxyBizTypes.ResourceIDs.Something, ProxyBiz.Folder folder).
        /// </summary>
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,Folder  folder,Objects.Session session) : base(session)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;

                    // This constructor allows you to tell the object, which folder we want to place the object into
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Folder variant bound to an explicit session. The folder should
                            // belong to the same session, because only its OID is sent.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {

                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }

        }

        /// <summary>
        /// This constructor should only be called by this class, new Printer(ProxyBizTypes.ResourceIDs.Something, strName).
        /// </summary>
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, string strName, string strUserText, Objects.Session session) : base(session)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;


                    // This is the "prefered" constructor. The only extra parameter vs. the empty contructor is the name.
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Name and user-text variant that uses the session's temp folder.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {
                                    long lngFolderId = SessionInstance.GetTempFolder(Types.ObjectServerType.Printer).OID_Long;

                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, lngFolderId, strName, strUserText));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }

        }

        /// <summary>
        /// This constructor should only be called by this class, new Printer(ProxyBizTypes.ResourceIDs.Something, ProxyBiz.Folder folder, strName).
        /// </summary>
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,Folder  folder, string strName, string strUserText, Objects.Session session) : base(session)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;


                    // This constructor allows you to tell the object, which folder we want to place the object into
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Full variant with folder, name, user text and explicit session.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {

                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }
        }

        /// <summary>
        /// This constructor should only be called by this class, new Printer(ProxyBizTypes.ResourceIDs.Something, ProxyBiz.Folder folder, strName).
        /// </summary>
        public Printer(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName, Objects.Session session) : base(session)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
#region Transaction Scope Validation
                // Create transaction scope
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;


                    // This constructor allows you to tell the object, which folder we want to place the object into
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Folder and name variant with explicit session and no user text.
                            try
                            {
                                // First ensure the connection to the adapter has been started.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                else
                                {

                                    // Create Object on server
                                    LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));

                                    // Since we've made it this far, the service is alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException oException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                            }
                            catch (Exception oException)
                            {
                                Common.Proxy.Logging.Logger.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                throw;
                            }
                        }
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
            }

        }
        #endregion

        #region Internal Constructors...
        /// <summary>
        /// Nearly all internal object constructs occur through this interface.
        /// Parents create objects that have 'their' session instance - objects are never cross-session.
        /// </summary>

        internal Printer(long nOid,Objects.Session session) : base(session)
        {
            // Builds a proxy for an existing server object by OID. Unlike the public constructors,
            // this runs no transaction scope because nothing is changed on the server.
            Load(nOid);
        }

        /// <summary>
        /// This constructor allows creation by tree structure/path.
        /// </summary>
        /// <param name="strPath">The hierarchical "tree" path to the node/object - ie: "Object/Object Collection/Desired Object"</param>

        internal Printer(string strPath,Objects.Session session) : base(session)
        {
            // Looks up an existing object by tree path, for example "Object/Object
            // Collection/Desired Object".
            Load(strPath);
        }
        #endregion

        #region Private Constructors...
        /// <summary>
        /// Wraps a data packet the caller already has. No server round trip happens here.
        /// </summary>
        internal Printer(Contracts.Data.Business.Objects.Printer data,Objects.Session session) : base(session)
        {

            // Fills every field from the packet and registers the proxy in the session cache.
            LoadData(data);
        }


        /// <summary>
        /// Accepts the base contract type but casts it directly, so anything that is not a Printer
        /// packet throws InvalidCastException instead of loading partly.
        /// </summary>
        internal Printer(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data,Objects.Session session) : base(session)
        {
            // Hard cast. A non-printer packet fails here rather than being ignored like in
            // LoadDataFromBase.
            LoadData((Contracts.Data.Business.Objects.Printer)data);
        }


        /// <summary>
        /// Batch load. Objects already in the session cache are reused and only the rest are
        /// fetched in one server call. The caller's idsOfObjects list is modified: cached ids are
        /// removed from it.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<long, Architecture.BaseClasses.NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, Objects.Session session)
        {
            // First remove all objects already loaded from the input list.
            System.Collections.Generic.Dictionary<long, Architecture.BaseClasses.NamedObjectBase> loadedObjects = new System.Collections.Generic.Dictionary<long, Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            // Stays null if every retry fails. In that case only the cached objects are returned,
            // without an error.
            Dictionary<long, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer> retVal = null;

            // Retry counter shared by the check-alive step and the load step.
            int numberofAttempts = 0;           // Used to prevent the possibility of a communication exception loop

            // Duplicate ids in the input would make loadedObjects.Add throw, because the second
            // cached hit uses the same key.
            foreach (long id in idsOfObjects)
            {
                // The "as" cast skips cache entries of another type, so those ids are fetched from
                // the server again.
                var printer = session.ObjectCache.GetServerObject(id) as Printer;
                // Only cache hits go in now. Server results are added after the fetch.
                if (printer != null)
                    loadedObjects.Add(id, printer);
            }

            // Remove loaded ones from the list of ids that have to be loaded from Server
            foreach (KeyValuePair<long, Architecture.BaseClasses.NamedObjectBase> loadedObject in loadedObjects)
            {
                // Removes one occurrence per cached id. A duplicate id in the input stays in the
                // list and is asked for again.
                idsOfObjects.Remove(loadedObject.Key);
            }

            // If no more objects left, we're done.
            if (idsOfObjects.Count == 0)
                return loadedObjects;

            // From here on only the ids that were not in the cache are in the list.
            while (numberofAttempts < session.MaxNumberOfRetryAttempts)
            {
                // Same retry pattern as Load, but it uses the given session instead of
                // SessionInstance because this method is static.
                try
                {
                    // First ensure the connection to the adapter has been started.
                    if (!session.IsServiceAlive && !session.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(session, ref numberofAttempts);
                    else
                    {
                        // The server returns a map from id to packet. Missing objects may come
                        // back as null values, and those are skipped below.
                        retVal = SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinter>("IPrinter", session).LoadMultiple(idsOfObjects);
                        // Marks the service alive only after a successful batch load.
                        session.IsServiceAlive = true;
                        // Leave after the first successful load.
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException fault)
                {
                    // Counts this failure toward the session's retry limit.
                    ReliableChannelHelper.HandleCommunicationError(ref numberofAttempts, fault, session);
                }
                catch (System.Net.Sockets.SocketException fault)
                {
                    // Socket errors are handled the same way as WCF communication errors.
                    ReliableChannelHelper.HandleCommunicationError(ref numberofAttempts, fault, session);
                }
                catch (Exception oException)
                {
                    // Non-communication errors are not retried. They are logged and passed on.
                    Common.Proxy.Logging.Logger.DoLog("Printer.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                    // Rethrow keeps the original stack trace.
                    throw;
                }
            }

            // Create the proxy objects and add them to cache
            if (retVal != null)
            {
                // Each new proxy registers itself in the cache through LoadData, so a later call
                // finds it without the server.
                foreach (KeyValuePair<long, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer> printerData in retVal)
                {
                    // Null packets are ids the server could not resolve. They are left out of the
                    // result rather than mapped to null.
                    if (printerData.Value != null)
                    {
                        // Creating the proxy loads it at once from the packet.
                        var printer = new Printer(printerData.Value, session);
                        // Uses the server key, which equals the requested id, so callers can look
                        // up by the ids they passed.
                        loadedObjects.Add(printerData.Key, printer);
                    }

                }
            }
            // The result may hold fewer entries than requested ids if the server skipped some or
            // the retries ran out.
            return loadedObjects;
        }


        #endregion
        #endregion

        #region Data Loader Methods...
        // Called by constructors that have an OID for the parameter.
        // This is called when an object is created during the parent/child
        // creation mechanism.
        // This method loads the object from the database and throws it over the wall to the 
        // LoadData method for "actual" loading of the data.
        // called at object creation
        private void Load(long nOid)
        {

            // Used to prevent the possibility of a communication exception loop
            int numberofAttempts = 0;

            // Holding the object lock during the remote call keeps LoadData from other threads
            // from interleaving with this load.
            lock (LockObject)
            {
                // Loop while we have a communication error and have not surpassed the maximum number of attempts
                while (numberofAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // A failed load leaves the fields at their defaults. There is no error once
                    // the retries run out.
                    try
                    {
                        // First ensure the connection to the adapter has been started.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberofAttempts);
                        else
                        {
                            // Try to Load Data Packet from Data Layer.
                            LoadData(GetChannel().LoadNi_Long(nOid));

                            // Since we made it here, the service must be alive.
                            SessionInstance.IsServiceAlive = true;
                            // Stop after a successful load.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException oException)
                    {
                        // Counts this failure toward the retry limit.
                        ReliableChannelHelper.HandleCommunicationError(ref numberofAttempts, oException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException oException)
                    {
                        // Socket errors are handled the same way.
                        ReliableChannelHelper.HandleCommunicationError(ref numberofAttempts, oException, SessionInstance);
                    }
                    catch (Exception oException)
                    {
                        // The log text says int, but the parameter is long.
                        Common.Proxy.Logging.Logger.DoLog("Printer.Load(int nOid): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                        // Other exceptions are not retried.
                        throw;
                    }
                }
            }
        }

        // Called by constructors that have a strPath name for the parameter.
        // This is called when an object is created during the parent/child
        // creation mechanism.
        // This method loads the object from the database and throws it over the wall to the 
        // LoadData method for "actual" loading of the data.
        // called at object creation
        private void Load(string strPath)
        {

            // Used to prevent the possibility of a communication exception loop
            int numberofAttempts = 0;

            // Same lock-and-retry pattern as the OID overload, keyed by path instead.
            lock (LockObject)
            {
                // Loop while we have a communication error and have not surpassed the maximum number of attempts
                while (numberofAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // Path resolution happens on the server. A path that cannot be resolved is a
                    // server-side result here.
                    try
                    {
                        // First ensure the connection to the adapter has been started.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberofAttempts);
                        else
                        {
                            // Try to Load Data Packet from Data Layer.
                            LoadData(GetChannel().LoadNi(strPath));

                            // Since we made it here, the service must be alive.
                            SessionInstance.IsServiceAlive = true;
                            // Stop after a successful load.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException oException)
                    {
                        // Counts this failure toward the retry limit.
                        ReliableChannelHelper.HandleCommunicationError(ref numberofAttempts, oException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException oException)
                    {
                        // Socket errors are handled the same way.
                        ReliableChannelHelper.HandleCommunicationError(ref numberofAttempts, oException, SessionInstance);
                    }
                    catch (Exception oException)
                    {
                        // Logs with the path overload's name so the two Load methods can be told
                        // apart.
                        Common.Proxy.Logging.Logger.DoLog("Printer.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                        // Other exceptions are not retried.
                        throw;
                    }
                }
            }
        }


        // When object is created, make sure we are not loading up invalid data...
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A packet of another type is silently ignored instead of throwing.
            Contracts.Data.Business.Objects.Printer dataFromBase = data as Contracts.Data.Business.Objects.Printer;
            // A null or mismatched packet leaves the object unchanged.
            if (dataFromBase != null)
                LoadData(dataFromBase);
        }

        // Real method that loads up the data packet into the correct fields...
        internal void LoadData(Contracts.Data.Business.Objects.Printer data)
        {
            // Everything below replaces fields and collections together. The lock keeps readers
            // from seeing a mix of old and new state.
            lock (LockObject)
            {

                // A null packet throws NullReferenceException here, before any state changes.
                Common.Proxy.Logging.Logger.DoLog("Loading {0} with OID: {1}","Printer", data.OID_Long);
                // If this is an object loaded as a resource, the data is already
                // fully loaded.  So as an optimization we ignore the data coming across the wire.
                if (IsLoaded && IsResourceObject)
                    return;

                // Set the load flag for objects
                IsLoaded = false;

                // Some of the child objects are created when the parent query is executed in SQLServer.  
                // In those cases the oids of the child objects are negative.  In order for cross references to work inside the client proxy, 
                // we need a map of these temporary oids (negative) with the actual oids.  One such situation is where an object constructor
                // obtains the PersistentObjectTypeId from the object by using the _attributeManager collection to obtain the information,
                // in that case, the attributeManager hashtables contain temporary oids. If the temps are not
                // translated into real oid numbers an exception will be thrown up the stack.
                // NOTE:  
                // To enable this feature, we need to make sure that whenever we are reliantig on data from the server for construction, we always send the data prior
                // to construction.  The problem occurs when the data is passed as a reference.
                //
                // for instance:
                //
                // LoadData(GetChannel().LoadNi_int(OID_Int));
                //
                // the LoadNi_int method calls SerializeData(packet) --- which modifies the object prior to returning it.  In this case we should load up the data
                // packet first, then pass a LOCAL copy of the data to SerializeData, and once the LoadData method within SerializeData is complete to getchannel().ToProxy so
                // that all of the data is correctly updated. 



                // The id map must occur prior to the SetOid call below
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // handle the Resource Mapping for the oid ...
                SetOid(data.OID_Long);
                // Base loading must come after SetOid so the base class sees the mapped, permanent
                // OID.
                base.LoadData(data);

                // Add self to cache, so it can be found by OID - weak reference
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Primitive fields are copied as-is and do not go through setters. That avoids a
                // server write and an undo entry for data that came from the server.
                _fieldIPAddress = data.IPAddress;
                // Copied directly so no undo entry is recorded.
                _fieldPrinterRecipeDownload = data.PrinterRecipeDownload;
                // Copied directly so no undo entry is recorded.
                _fieldTraceabilitySystem = data.TraceabilitySystem;

                // Copied directly so no undo entry is recorded.
                _fieldIs620mmBoardOptionEnabled = data.Is620mmBoardOptionEnabled;
                // Copied directly so no undo entry is recorded.
                _fieldIsDSMEnabled = data.IsDSMEnabled;

                // This is the only place besides notifications and undo that sets RecipeDownload,
                // because it has no public setter.
                _fieldRecipeDownload = data.RecipeDownload;
                // A null from the server is stored as-is. The IPName setter would then throw on
                // _fieldIPName.Equals.
                _fieldIPName = data.IPName;

                // Same null caveat as IPName. The SoftwareVersion setter calls Equals on this
                // field.
                _fieldSoftwareVersion = data.SoftwareVersion;

                // First load creates the collection proxy. Later loads merge into the same
                // instance, so event handlers are attached only once and outside holders of
                // Comments keep a valid reference.
                if (_fieldComments == null)
                {
                    // Create composite enums object
                    List<bool> transformOptions = new List<bool>();
                    // One transform flag per type argument of the dictionary.
                    transformOptions.Add(false);


                    // note: to recalc a complex field all that has to happen is to call the appropriate setters and getters for the assocation.
                    if (IsResourceObject)
                    {
                        // Resource objects get a collection with no association id and no change
                        // handlers, so edits to it are never sent to the server.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, transformOptions);
                    }
                    else
                    {
                        // Non-resource collections are tied to their server association. The
                        // handlers below forward each add, remove and clear to the server.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, Types.AssociationId.Printer_m_spComments, false, transformOptions);
                        // Forwards each add to the server.
                        _fieldComments.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnCommentsAdding);
                        // Forwards each remove to the server.
                        _fieldComments.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnCommentsRemoving);
                        // Forwards each clear to the server.
                        _fieldComments.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnCommentsClearing);
                    }

                    // A null packet collection leaves the new dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        // Each item carries its collection record id in Value.Key. That id is kept
                        // so later loads can spot changed entries.
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                        {
                            // AddInternal skips the change events, so loading does not echo the
                            // comments back to the server.
                            _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
                        }
                    }
                }
                else
                {
                    // On reload the merge has three parts: work out stale keys, replace only the
                    // records that differ, then drop the stale keys. Unchanged entries keep their
                    // identity.
                    if (data.Comments_CR_Long != null)
                    {
                        // First we need to compare all collection items data to figure out what objects we do not need anymore.
                        List<int> keysForItemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        // Now a item that needs updating may not necessarily be in the receiving collection as another item may have cascaded it's update to this item
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                        {
                            // Only update if item does not already exist in collection or if it has a different cr
                            if (!_fieldComments.ContainsCollectionRecord(item.Key, item.Value.Key))
                            {
                                // A key with a different record id is replaced, not updated, and
                                // it is taken off the stale list so it is not removed again below.
                                if (_fieldComments.ContainsKey(item.Key))
                                {
                                    // Removes the old record before adding the new one for the
                                    // same key.
                                    _fieldComments.RemoveInternal(item.Key);
                                    // Keeps the removal pass below from deleting the entry that
                                    // was just re-added.
                                    keysForItemsToBeRemoved.Remove(item.Key);
                                }
                                // Adds the new record and its id without firing events.
                                _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
                            }
                            // else it already exists so don't bother to update
                        }
                        // Now that we have correctly determined which items need updating, we can now remove the outdated items 
                        foreach (int key in keysForItemsToBeRemoved)
                        {
                            // Removal runs after the adds, so a key that was re-added above is
                            // never deleted here.
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null collection in the packet means "empty", so every local entry is
                        // dropped.
                        _fieldComments.ClearInternal();
                    }
                }

                // First load builds the list proxy. Later loads sync into it, for the same reason
                // as Comments.
                if (_fieldExternalLinks == null)
                {

                    // note: to recalc a complex field all that has to happen is to call the appropriate setters and getters for the assocation.
                    if (IsResourceObject)
                    {
                        // Resource variant. There is no association and no handlers, so changes
                        // stay local.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // The last flags match the resource variant. Only the association id and
                        // the handlers differ.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, Types.AssociationId.Printer_m_spExternalLinks, false, false);
                        // Forwards each add to the server.
                        _fieldExternalLinks.ListAdding += new Architecture.Collections.ListChangeEvent(OnExternalLinksAdding);
                        // Forwards each remove to the server.
                        _fieldExternalLinks.ListRemoving += new Architecture.Collections.ListChangeEvent(OnExternalLinksRemoving);
                        // Forwards each clear to the server.
                        _fieldExternalLinks.ListClearing += new Architecture.Collections.ListChangeEvent(OnExternalLinksClearing);
                        // Forwards each swap to the server.
                        _fieldExternalLinks.ListSwapping += new Architecture.Collections.ListChangeEvent(OnExternalLinksSwapping);
                        // Forwards each move to the server.
                        _fieldExternalLinks.ListMoving += new Architecture.Collections.ListChangeEvent(OnExternalLinksMoving);
                    }

                    // A null packet list leaves the new list empty.
                    if (data.ExternalLinks != null)
                    {

                        // Packet order becomes list order, because each item is appended.
                        foreach (Contracts.Data.Business.Objects.ExternalLink itemData in data.ExternalLinks)
                        {
                            // Reuses a cached ExternalLink for the same data where one exists,
                            // otherwise creates it under this association.
                            ExternalLink item = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, itemData, _fieldExternalLinks, Types.AssociationId.Printer_m_spExternalLinks);
                            // An index of -1 appends, and AddInternal does not call the server
                            // back.
                            _fieldExternalLinks.AddInternal(item, -1);
                        }
                    }

                }
                else
                {
                    // Reload keeps existing link objects and builds only the new ones, then syncs
                    // the whole list in packet order.
                    if (data.ExternalLinks != null)
                    {
                        // Get New Objects Map
                        Dictionary<long, ExternalLink> newObjectsMap = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                        // Now create new list from which to call SyncInternal - contains both new and existing objects
                        List<ExternalLink> syncList = new List<ExternalLink>(data.ExternalLinks.Count);

                        // Position in the packet list. The new-objects map is keyed by this index,
                        // not by OID.
                        int i = 0;

                        // Walks the packet list in order so the sync list matches it.
                        foreach (Contracts.Data.Business.Objects.ExternalLink itemData in data.ExternalLinks)
                        {
                            // Set below from either the new-objects map or the existing
                            // collection.
                            ExternalLink item = null;
                            // If it's a new object, then get it from map otherwise get it from existing collection
                            if (newObjectsMap.ContainsKey(i))
                            {
                                // Takes the object prepared for this index.
                                item = newObjectsMap[i];
                                // Objects from the new-objects map come unloaded and must be
                                // filled from the packet here.
                                item.LoadData(itemData); // the object is new in this client so it needs loading.
                            }
                            else
                            {
                                // Existing objects are looked up again rather than reloaded from
                                // itemData here.
                                item = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, itemData, _fieldExternalLinks, Types.AssociationId.Printer_m_spExternalLinks);
                            }
                            // The sync list ends up in the same order as the packet.
                            syncList.Add(item);
                            // Must move on for every packet item, found or new, or the map lookups
                            // would drift.
                            i++;
                        }
                        // Now sync  
                        _fieldExternalLinks.SyncInternal(syncList);
                    }
                    else
                    {
                        // A null packet list clears the local list without calling the server.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                // A composite child: one object owned by the printer, not a shared server
                // reference.
                if (data.AvailableConfigurations != null)
                {
                    // Same OID and type means the same child, so it is reloaded in place to keep
                    // outside references valid. Anything else is swapped for a new instance.
                    if (_fieldAvailableConfigurations != null && _fieldAvailableConfigurations.OID_Long == data.AvailableConfigurations.OID_Long && (int)_fieldAvailableConfigurations.ObjectType == data.AvailableConfigurations.ObjectType_Int)
                    {
                        // Reloads the existing child in place.
                        _fieldAvailableConfigurations.LoadData(data.AvailableConfigurations);
                    }
                    else
                    {
                        // Gets or creates the child for the new packet data.
                        _fieldAvailableConfigurations = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterAvailableConfigurations, PrinterAvailableConfigurations>(SessionInstance, data.AvailableConfigurations, this, Types.AssociationId.Printer_m_spAvailableConfigurations);
                    }
                }
                else
                {
                    // No configurations in the packet drops the child locally.
                    _fieldAvailableConfigurations = null;
                }
                // Only the reference OID is stored. The PrinterType object is built on first use
                // of Type.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                // Clears the cached object so it cannot point to the old type after the OID
                // changes.
                _fieldType = null; // we will reload the object on demand (lazy loading).

                // Must run after all fields are set, because the object type is fixed from here
                // on.
                UpdateObjectType(Types.ObjectType.Printer);
                // Extension hook for the partial class. It sees fully loaded fields, before
                // IsLoaded is set back to true.
                OnLoadDataComplete(data);
                // Load flag for objects
                IsLoaded = true;
            }
        }


        // Used to set a reload on initialization so that we don't go into a server wide reload before a client wants to change any objects.
        internal override void ReloadInitialize()
        {
            // Unlike Reload there is no retry loop and no check-alive step. A single communication
            // failure is logged and rethrown.
            try
            {
                // Holds the object lock for the whole reload.
                lock (LockObject)
                {
                    // Loads the current packet by this object's OID.
                    Contracts.Data.Business.Objects.Printer data = GetChannel().LoadNi_Long(OID_Long);
                    // Replaces the local fields with the server state.
                    LoadData(data);
                    // Marks the service alive after a successful reload.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception oException)
            {
                // Logged here so the caller gets a record of the failure.
                Common.Proxy.Logging.Logger.DoLog("Printer.ReloadInitialize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
        }

        /// <summary>Used by objects and collection to reload their data from the persistence layer.</summary>
        public override void Reload()
        {
            // Reload uses the same retry pattern as Load, by the current OID.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                // Used to prevent the possibility of a communication exception loop
                int numberofAttempts = 0;

                // Holds the lock across the remote call and the merge.
                lock (LockObject)
                {
                    // Loop while we have a communication error and have not surpassed the maximum number of attempts
                    while (numberofAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // A reload that runs out of retries keeps the old local state and does not
                        // throw.
                        try
                        {
                            // First ensure the connection to the adapter has been started.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberofAttempts);
                            else
                            {
                                // Try to Load Data Packet from Data Layer.
                                Contracts.Data.Business.Objects.Printer data = GetChannel().LoadNi_Long(OID_Long);

                                // Merges into existing collections instead of rebuilding them, so
                                // outside references stay valid.
                                LoadData(data);
                                // Marks the service alive after a successful load.
                                SessionInstance.IsServiceAlive = true;

                                // Stop after a successful reload.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException oException)
                        {
                            // Counts this failure toward the retry limit.
                            ReliableChannelHelper.HandleCommunicationError(ref numberofAttempts, oException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException oException)
                        {
                            // Socket errors are handled the same way.
                            ReliableChannelHelper.HandleCommunicationError(ref numberofAttempts, oException, SessionInstance);
                        }
                        catch (Exception oException)
                        {
                            // Logged before being passed on.
                            Common.Proxy.Logging.Logger.DoLog("Printer.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                            // Other exceptions are not retried.
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region Collection Change Methods...

        /// <summary>
        /// Called by the Comments dictionary before a local add. The server returns the collection
        /// record id, which the dictionary stores so later LoadData merges can tell the entry is
        /// current.
        /// </summary>
        private long OnCommentsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                // Stays -1 only if the server call is skipped, which cannot happen here without an
                // exception.
                long cr = -1;

#region Transaction Scope Validation
                // Create transaction scope because at least one change will occur
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // One server call without retries. A communication error goes out to the
                    // dictionary and the scope is not committed.
                    lock (LockObject)
                    {
                        // Key and value are cast from object. A wrong type throws
                        // InvalidCastException before anything is sent.
                        cr = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
                // Returns the record id to the dictionary.
                return cr;
            }
        }

        /// <summary>
        /// Removing needs no record id, so -1 is returned.
        /// </summary>
        private long OnCommentsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                // Placeholder value, because a removal creates no record.
                long cr = -1;

#region Transaction Scope Validation
                // Create transaction scope because at least one change will occur
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // One server call without retries.
                    lock (LockObject)
                    {
                        // Removes by key on the server.
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
                // Always returns -1.
                return cr;
            }
        }

        /// <summary>
        /// Clears every comment on the server in one call.
        /// </summary>
        private long OnCommentsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                // Placeholder value, because a clear creates no record.
                long cr = -1;

#region Transaction Scope Validation
                // Create transaction scope because at least one change will occur
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // One server call without retries.
                    lock (LockObject)
                    {
                        // Clears the collection on the server.
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
                // Always returns -1.
                return cr;
            }
        }

        /// <summary>
        /// The link must already exist on the server, because only its OID is sent to attach it.
        /// </summary>
        private long OnExternalLinksAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                // Placeholder value. Link adds return no record id.
                long cr = -1;

#region Transaction Scope Validation
                // Create transaction scope because at least one change will occur
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // Rejects links from another session before any server call, since OIDs are
                    // only meaningful within one session.
                    ValidateObjectSessionInstances(args.Item);
                    // One server call without retries.
                    lock (LockObject)
                    {
                        // Attaches the link by its OID.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
                // Always returns -1.
                return cr;
            }
        }

        /// <summary>
        /// The server removes by index, so this must run before the item leaves the local list, or
        /// IndexOf returns -1.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                // Placeholder value, because a removal creates no record.
                long cr = -1;

#region Transaction Scope Validation
                // Create transaction scope because at least one change will occur
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // One server call without retries.
                    lock (LockObject)
                    {
                        // The index is taken from the local list at call time.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
                // Always returns -1.
                return cr;
            }
        }

        /// <summary>
        /// Clears every link on the server in one call.
        /// </summary>
        private long OnExternalLinksClearing(object sender, Architecture.Collections.ListChangeArgs args)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                // Placeholder value.
                long cr = -1;

#region Transaction Scope Validation
                // Create transaction scope because at least one change will occur
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // One server call without retries.
                    lock (LockObject)
                    {
                        // Clears the list on the server.
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
                // Always returns -1.
                return cr;
            }
        }

        /// <summary>
        /// Value1 and Value2 are the two list positions, passed unchanged to the server.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, Architecture.Collections.ListChangeArgs args)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                // Placeholder value.
                long cr = -1;

#region Transaction Scope Validation
                // Create transaction scope because at least one change will occur
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // One server call without retries.
                    lock (LockObject)
                    {
                        // Swaps the two positions on the server.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
                // Always returns -1.
                return cr;
            }
        }

        /// <summary>
        /// Value1 and Value2 are the source and target positions. The server is expected to apply
        /// the same move the list makes locally.
        /// </summary>
        private long OnExternalLinksMoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                // Placeholder value.
                long cr = -1;

#region Transaction Scope Validation
                // Create transaction scope because at least one change will occur
                using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                {
                    // One server call without retries.
                    lock (LockObject)
                    {
                        // Moves the item on the server.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    // Transaction Complete
                    ts.Commit();
                }
#endregion
                // Always returns -1.
                return cr;
            }
        }


        #endregion

        #region Properties...

        #region Persistent Properties...
        #region IP Address...

        /// <summary>
        /// For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.
        /// </summary>
        [Architecture.Attributes.Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(0)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
        public int IPAddress
        {
            #region Getter...

            // Returns the cached value from the last load or notification, with no server call.
            get
            {
                // Cached value only.
                return _fieldIPAddress;
            }
            #endregion

            #region Setter...
            // This setter and the other primitive setters write the server first and change the
            // local field only on success. A failed write leaves local state and the undo stack
            // unchanged.
            set
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_int IPAddress"))
                {
                    // Writing the same value again is skipped, so no server call and no undo entry
                    // happen.
                    if (_fieldIPAddress.Equals(value))
                        return;

#region Transaction Scope Validation
                    // Create transaction scope because a property change will occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the server write and the local update.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // If retries run out, the loop ends silently and the scope still
                                // commits with the field unchanged.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Writes the new value to the server.
                                        GetChannel().set_IPAddress_Long(OID_Long, value);

                                        // The old value goes to the rollback manager before it is
                                        // overwritten. That old value is what IUndo.Undo restores.
                                        RollbackManager.Set(_fieldIPAddress, Types.PropertyId.Printer_IPAddress, this);
                                        // Local update happens only after the server write
                                        // succeeded.
                                        _fieldIPAddress = value;

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful write.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:int IPAddress: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
#endregion
                }
            }
            #endregion
        }
        #endregion


        #region Comments...

        /// <summary>Comments</summary>
        /// Dictionary
        [Architecture.Attributes.Documentation("Comments")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.CollectionType("int",Architecture.Attributes.CollectionTypeAttribute.PartType.Key,1,Types.ObjectStereotype.Int,Types.PropertyId.CommentCollection_Token1)]
        [Architecture.Attributes.CollectionType("string",Architecture.Attributes.CollectionTypeAttribute.PartType.Key,1,Types.ObjectStereotype.String,Types.PropertyId.CommentCollection_Token2)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Collection)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public DictionaryProxy<int,string> Comments
        {
            // The collection is null until the first LoadData.
            get
            {
                // The same instance lives for the life of the object, because reloads merge into
                // it.
                return _fieldComments;
            }
        }
        #endregion
        #region ExternalLinks...

        /// <summary>Collection which contains references to external documents.</summary>
        /// List
        [Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.CollectionType("ExternalLink",Architecture.Attributes.CollectionTypeAttribute.PartType.Key,1,Types.ObjectStereotype.Object,Types.PropertyId.ExternalLinkCollection_Token1)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Collection)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            // The list is null until the first LoadData.
            get
            {
                // The same instance lives for the life of the object.
                return _fieldExternalLinks;
            }
        }
        #endregion
        #region PrinterRecipeDownload...

        /// <summary>
        /// True in case a recipe is downloaded to the printer.
        /// False in case the user handles the programming of the printer directly at the device.
        /// </summary>
        [Architecture.Attributes.Documentation("True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at the device.")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(true)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
        public bool PrinterRecipeDownload
        {
            #region Getter...

            // Returns the cached value.
            get
            {
                // Cached value only.
                return _fieldPrinterRecipeDownload;
            }
            #endregion

            #region Setter...
            // Same write-then-record-then-assign order as IPAddress.
            set
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool PrinterRecipeDownload"))
                {
                    // An unchanged value is skipped.
                    if (_fieldPrinterRecipeDownload.Equals(value))
                        return;

#region Transaction Scope Validation
                    // Create transaction scope because a property change will occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the write.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Writes the new value to the server.
                                        GetChannel().set_PrinterRecipeDownload_Long(OID_Long, value);

                                        // Records the old value for undo.
                                        RollbackManager.Set(_fieldPrinterRecipeDownload, Types.PropertyId.Printer_PrinterRecipeDownload, this);
                                        // Local update happens after the server write.
                                        _fieldPrinterRecipeDownload = value;

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful write.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:bool PrinterRecipeDownload: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
#endregion
                }
            }
            #endregion
        }
        #endregion
        #region TraceabilitySystem...

        /// <summary>
        /// Determines if tracedata will be generated from the printer. Used in conjunction with the trace data activation in the recipe.
        /// Is licensed.
        /// </summary>
        [Architecture.Attributes.Documentation("Determines if tracedata will be generated from the printer. Used in conjunction with the trace data activation in the recipe. Is licensed.")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(false)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
        public bool TraceabilitySystem
        {
            #region Getter...

            // Returns the cached value.
            get
            {
                // Cached value only.
                return _fieldTraceabilitySystem;
            }
            #endregion

            #region Setter...
            // Same write-then-record-then-assign order as IPAddress.
            set
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool TraceabilitySystem"))
                {
                    // An unchanged value is skipped.
                    if (_fieldTraceabilitySystem.Equals(value))
                        return;

#region Transaction Scope Validation
                    // Create transaction scope because a property change will occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the write.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Writes the new value to the server.
                                        GetChannel().set_TraceabilitySystem_Long(OID_Long, value);

                                        // Records the old value for undo.
                                        RollbackManager.Set(_fieldTraceabilitySystem, Types.PropertyId.Printer_TraceabilitySystem, this);
                                        // Local update happens after the server write.
                                        _fieldTraceabilitySystem = value;

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful write.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:bool TraceabilitySystem: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
#endregion
                }
            }
            #endregion
        }
        #endregion


        #region AvailableConfigurations...

        /// <summary></summary>
        [Architecture.Attributes.Documentation("")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Composite)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public PrinterAvailableConfigurations AvailableConfigurations
        {
            #region Getter...

            // Read-only. The child is replaced only by LoadData, create notifications and delete
            // notifications.
            get
            {
                // May be null when the server sent no configurations.
                return _fieldAvailableConfigurations;
            }
            #endregion

        }
        #endregion
        #region Is620mmBoardOptionEnabled...

        /// <summary></summary>
        [Architecture.Attributes.Documentation("")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(false)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
        public bool Is620mmBoardOptionEnabled
        {
            #region Getter...

            // Returns the cached value.
            get
            {
                // Cached value only.
                return _fieldIs620mmBoardOptionEnabled;
            }
            #endregion

            #region Setter...
            // Same write-then-record-then-assign order as IPAddress.
            set
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool Is620mmBoardOptionEnabled"))
                {
                    // An unchanged value is skipped.
                    if (_fieldIs620mmBoardOptionEnabled.Equals(value))
                        return;

#region Transaction Scope Validation
                    // Create transaction scope because a property change will occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the write.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Writes the new value to the server.
                                        GetChannel().set_Is620mmBoardOptionEnabled_Long(OID_Long, value);

                                        // Records the old value for undo.
                                        RollbackManager.Set(_fieldIs620mmBoardOptionEnabled, Types.PropertyId.Printer_Is620mmBoardOptionEnabled, this);
                                        // Local update happens after the server write.
                                        _fieldIs620mmBoardOptionEnabled = value;

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful write.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:bool Is620mmBoardOptionEnabled: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
#endregion
                }
            }
            #endregion
        }
        #endregion
        #region IsDSMEnabled...

        /// <summary></summary>
        [Architecture.Attributes.Documentation("")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(false)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
        public bool IsDSMEnabled
        {
            #region Getter...

            // Returns the cached value.
            get
            {
                // Cached value only.
                return _fieldIsDSMEnabled;
            }
            #endregion

            #region Setter...
            // Same write-then-record-then-assign order as IPAddress.
            set
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool IsDSMEnabled"))
                {
                    // An unchanged value is skipped.
                    if (_fieldIsDSMEnabled.Equals(value))
                        return;

#region Transaction Scope Validation
                    // Create transaction scope because a property change will occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the write.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Writes the new value to the server.
                                        GetChannel().set_IsDSMEnabled_Long(OID_Long, value);

                                        // Records the old value for undo.
                                        RollbackManager.Set(_fieldIsDSMEnabled, Types.PropertyId.Printer_IsDSMEnabled, this);
                                        // Local update happens after the server write.
                                        _fieldIsDSMEnabled = value;

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful write.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:bool IsDSMEnabled: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
#endregion
                }
            }
            #endregion
        }
        #endregion
        #region RecipeDownload...

        /// <summary>
        /// True in case a recipe is downloaded to the printer.
        /// False in case the user handles the programming of the printer directly at the device.
        /// </summary>
        [Architecture.Attributes.Documentation("True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at the device.")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(true)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
        public bool RecipeDownload
        {
            #region Getter...

            // Read-only here. The value comes from the server through loads and notifications.
            get
            {
                // Cached value only.
                return _fieldRecipeDownload;
            }
            #endregion
        }
        #endregion


        #region IPAddressString...

        /// <summary>
        /// Specify the IP Address string
        /// </summary>
        [Architecture.Attributes.RangeValue(15)]
        [Architecture.Attributes.Documentation("Specify the IP Address string")]
        [Architecture.Attributes.Model(false)]
        [DefaultValue("255.255.255.255")]
        public string IPAddressString
        {
            #region Getter...

            // Nothing is cached: every read is a server round trip under the object lock.
            get
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_string IPAddressString"))
                {
                    // Returns null when there is no session or when every retry failed.
                    string retVal = null;

                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;

                    // A proxy without a session returns null instead of throwing.
                    if (SessionInstance != null)
                    {
                        // The server call runs under the object lock.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Reads the text form from the server.
                                        retVal = GetChannel().get_IPAddressString_Long(OID_Long);

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful read.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:string IPAddressString: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                    }
                    // May be null; callers must handle that.
                    return retVal;
                }
            }

            #endregion

            #region Setter...
            // There is no equality short-cut and no undo entry. The local int IPAddress is not
            // updated either, so it stays stale until a reload or an update notification.
            set
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_string IPAddressString"))
                {

                    #region Transaction Scope...
                    // Create transaction scope because a property change COULD occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the write.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // The value is sent unchecked. Parsing and validation of
                                        // the text happen on the server.
                                        GetChannel().set_IPAddressString_Long(OID_Long, value);


                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful write.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:string IPAddressString: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
                    #endregion
                }
            }
            #endregion
        }
        #endregion


        #region IPName...

        /// <summary>
        /// Printer computer or 'Host' name.
        /// </summary>
        [Architecture.Attributes.RangeValue(50)]
        [Architecture.Attributes.Documentation("Printer computer or 'Host' name.")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue("")]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
        public string IPName
        {
            #region Getter...

            // Returns the cached value.
            get
            {
                // Cached value only.
                return _fieldIPName;
            }
            #endregion

            #region Setter...
            // Same write-then-record-then-assign order as IPAddress.
            set
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_string IPName"))
                {
                    // Throws NullReferenceException if the cached name is null, which can happen
                    // when the server loaded a null name.
                    if (_fieldIPName.Equals(value))
                        return;

#region Transaction Scope Validation
                    // Create transaction scope because a property change will occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the write.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Writes the new name to the server.
                                        GetChannel().set_IPName_Long(OID_Long, value);

                                        // Records the old name for undo.
                                        RollbackManager.Set(_fieldIPName, Types.PropertyId.Printer_IPName, this);
                                        // Local update happens after the server write.
                                        _fieldIPName = value;

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful write.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:string IPName: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
#endregion
                }
            }
            #endregion
        }
        #endregion
        #region SoftwareVersions...

        /// <summary>
        /// Returns a string Array of the available Software Versions for this Printer (Type)
        /// </summary>
        [Architecture.Attributes.Documentation("Returns a string Array of the available Software Versions for this Printer (Type)")]
        [Architecture.Attributes.Model(false)]
        public System.Collections.ArrayList SoftwareVersions
        {
            #region Getter...

            // Asks the server on every read. The result is not cached.
            get
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_System.Collections.ArrayList SoftwareVersions"))
                {
                    // Returns null without a session or when every retry failed.
                    System.Collections.ArrayList retVal = null;

                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;

                    // A proxy without a session returns null.
                    if (SessionInstance != null)
                    {
                        // The server call runs under the object lock.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Reads the version list from the server.
                                        retVal = GetChannel().get_SoftwareVersions_Long(OID_Long);

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful read.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:System.Collections.ArrayList SoftwareVersions: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                    }
                    // May be null.
                    return retVal;
                }
            }
            #endregion

        }
        #endregion


        #region SoftwareVersion...

        /// <summary>
        /// Software version which is installed on the printer.
        /// </summary>
        [Architecture.Attributes.RangeValue(50)]
        [Architecture.Attributes.Documentation("Software version which is installed on the printer.")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue("")]
        public string SoftwareVersion
        {
            #region Getter...

            // Returns the cached value.
            get
            {
                // Cached value only.
                return _fieldSoftwareVersion;
            }
            #endregion

            #region Setter...
            // Same write-then-record-then-assign order as IPAddress.
            set
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_string SoftwareVersion"))
                {
                    // Same null caveat as IPName: a null cached value throws here.
                    if (_fieldSoftwareVersion.Equals(value))
                        return;

#region Transaction Scope Validation
                    // Create transaction scope because a property change will occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the write.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Writes the new version to the server.
                                        GetChannel().set_SoftwareVersion_Long(OID_Long, value);

                                        // Records the old version for undo.
                                        RollbackManager.Set(_fieldSoftwareVersion, Types.PropertyId.Printer_SoftwareVersion, this);
                                        // Local update happens after the server write.
                                        _fieldSoftwareVersion = value;

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful write.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:string SoftwareVersion: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
#endregion
                }
            }
            #endregion
        }
        #endregion


        #region Type...

        /// <summary>Coupler containing the current (live) PrinterType object </summary>
        [Architecture.Attributes.Documentation("Coupler containing the current (live) PrinterType object")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(null)]
        [Architecture.Attributes.PropertyStereoType(PropertyType.Coupler)]
        [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public PrinterType Type
        {
            #region Getter...

            // Lazy loading: the PrinterType is built from the stored OID on first read and then
            // kept until LoadData or a notification clears it.
            get
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.PrinterType Type"))
                {

                    // Any failure while building the type is logged and rethrown.
                    try
                    {
                        // An unloaded coupler means no type is set, so null is returned without a
                        // server call.
                        if (_fieldType == null && _fieldTypeId.IsLoaded)
                        {
                            // Builds the type object from the stored OID.
                            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterType>(SessionInstance, _fieldTypeId);
                        }
                        // Returns the cached type.
                        return _fieldType;
                    }
                    catch (Exception oException)
                    {
                        // Logged before being passed on.
                        Common.Proxy.Logging.Logger.DoLog("Printer:ProxyBiz.PrinterType Type: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                        // Rethrow keeps the original stack trace.
                        throw;
                    }
                }
            }
            #endregion

            #region Setter...
            // The type can be set only once. Once Type returns non-null, any different value
            // throws ArgumentException.
            set
            {
                // Set Log4Net NDC
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.PrinterType Type"))
                {
                    // Setting the same type, or null while none is set, does nothing.
                    if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
                        return;

                    // Rejects a type from another session before the server is asked.
                    ValidateObjectSessionInstances(value);

                    // Reading Type here may itself load the type from the server, so an existing
                    // but not yet loaded reference still blocks reassignment.
                    if (Type != null)
                    {
                        // Reached when a type is already set and a different value is given.
                        throw new ArgumentException("Attempting to re-initialize object type [Printer] error. This type of object can only be initialized once.");
                    }

#region Transaction Scope Validation
                    // Create transaction scope because a property change will occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the write.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
                                    // First ensure the connection to the adapter has been started.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                                    else
                                    {
                                        // Both branches write the server first, then the coupler,
                                        // then the undo entry, then the cached object.
                                        if (value != null)
                                        {
                                            // Links the new type by its OID.
                                            GetChannel().set_TypeRef_Long(OID_Long, value.OID_Long);
                                            // Stores the new OID in the coupler.
                                            _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                            // Records the old type object, not its OID. Undo
                                            // rebuilds the coupler from that object.
                                            RollbackManager.Set(_fieldType, Types.PropertyId.Printer_TypeRef, this);
                                            // Caches the new type object.
                                            _fieldType = value;
                                        }
                                        else
                                        {
                                            // The clear path uses set_Type_Long instead of
                                            // set_TypeRef_Long.
                                            GetChannel().set_Type_Long(OID_Long, null);
                                            // Clear coupler
                                            _fieldTypeId.SetOID(0,SessionInstance);
                                            // Records the old type for undo.
                                            RollbackManager.Set(_fieldType, Types.PropertyId.Printer_TypeRef, this);
                                            // Clears the cached type object.
                                            _fieldType = null;
                                        }

                                        // Since we've made it this far, the service is alive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Stop after a successful write.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException oException)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException oException)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, oException, SessionInstance);
                                }
                                catch (Exception oException)
                                {
                                    // Logged before being passed on.
                                    Common.Proxy.Logging.Logger.DoLog("Printer:ProxyBiz.PrinterType Type: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                                    // Other exceptions are not retried.
                                    throw;
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
#endregion
                }
            }
            #endregion
        }
        #endregion
        #endregion

        #region Non-Persistent Properties...
        #endregion
        #endregion

        #region Methods...

        #region Private Methods...

        // calls the data layer and returns a channel for the IPrinter
        private Contracts.Service.Business.Objects.IPrinter GetChannel()
        {
            // Looked up on every call, so a channel replaced after a communication error is picked
            // up on the next attempt.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinter>("IPrinter", SessionInstance);
        }

        /// <summary>
        /// Hands out the raw service channel of this object's session.
        /// </summary>
        object Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Returns the current channel for this session.
            return GetChannel();
        }

        // Processes the OnCreate request.
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id names which child collection or composite the new sub-object
            // belongs to.
            switch ((Types.AssociationId)notificationCreate.AID_Int)
            {
                // Comments collection.
                case Types.AssociationId.Printer_m_spComments:
                    // The collection adds the new entry itself.
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    // Done with this notification.
                    break;
                // External links list.
                case Types.AssociationId.Printer_m_spExternalLinks:
                    // The list adds the new link itself.
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    // Done with this notification.
                    break;
                // Available configurations child.
                case Types.AssociationId.Printer_m_spAvailableConfigurations:

                    // An existing child with a real OID is kept. It is replaced only when missing
                    // or still without a server OID.
                    if (_fieldAvailableConfigurations == null || _fieldAvailableConfigurations.OID_Long == 0)
                    {
                        // Builds the child from the notification data.
                        _fieldAvailableConfigurations = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterAvailableConfigurations>(SessionInstance, notificationCreate, this);
                    }
                    // Done with this notification.
                    break;
                // Unknown associations go to the partial-class hook.
                default:
                    {
                        // Lets the partial class handle associations not known here.
                        OnCustomProcessCreateNotification(notificationCreate);
                        // Done with this notification.
                        break;
                    }
            }
        }


        // Processes the deletion of a MetaSubObject. Returns true if object was found and removed. Otherwise returns false.

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Checks children in a fixed order and stops at the first that claims the OID.
            // Comments and ExternalLinks must not be null here, so this must not run before
            // LoadData.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                // Comments removed it.
                return true;
            }

            // Then the external links.
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                // External links removed it.
                return true;
            }

            // The composite child is matched only by OID.
            if (_fieldAvailableConfigurations != null && _fieldAvailableConfigurations.OID_Long == nDeleteSubObjectOid)
            {
                // Remove any outgoing links
                if (ServerParentNamed != null)
                {
                    // Detaches the child from the named parent before dropping the local
                    // reference.
                    ServerParentNamed.RemoveSubObject(_fieldAvailableConfigurations);
                }
                // Drops the local reference to the child.
                _fieldAvailableConfigurations = null;

                // The child was found and removed.
                return true;
            }
            else
            {
                // Unmatched OIDs go to the partial-class hook, whose result is returned.
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }

        //! Processes the OnUpdate notification.
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Loop through all of the packets (1-n) - Generated assignment code is outside of the packet loop
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version. SetVersionAndUpdate uses it to decide
                // whether the change is applied, so an older packet does not overwrite a newer
                // local value.
                int nPacketVersion = packet.Version;

                // Dispatches on the property the packet changes.
                switch ((Types.PropertyId)packet.PropertyId_Int)
                {
                    // Server change to the numeric address.
                    case Types.PropertyId.Printer_IPAddress:
                    {
                        // NewValue is unboxed by direct cast. A packet of the wrong type throws
                        // InvalidCastException and stops the remaining packets.
                        SetVersionAndUpdate<int>(
                            Types.PropertyId.Printer_IPAddress,
                            nPacketVersion,
                            ref _fieldIPAddress,
                            (int)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // Server change to the recipe-download flag.
                    case Types.PropertyId.Printer_PrinterRecipeDownload:
                    {
                        // Applies the new flag if the version allows it.
                        SetVersionAndUpdate<bool>(
                            Types.PropertyId.Printer_PrinterRecipeDownload,
                            nPacketVersion,
                            ref _fieldPrinterRecipeDownload,
                            (bool)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // Server change to the traceability flag.
                    case Types.PropertyId.Printer_TraceabilitySystem:
                    {
                        // Applies the new flag if the version allows it.
                        SetVersionAndUpdate<bool>(
                            Types.PropertyId.Printer_TraceabilitySystem,
                            nPacketVersion,
                            ref _fieldTraceabilitySystem,
                            (bool)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // The whole composite object is replaced by the one in the packet rather than
                    // reloaded in place.
                    case Types.PropertyId.Printer_AvailableConfigurations:
                    {
                        // Replaces the configurations child if the version allows it.
                        SetVersionAndUpdate<PrinterAvailableConfigurations>(
                            Types.PropertyId.Printer_AvailableConfigurations,
                            nPacketVersion,
                            ref _fieldAvailableConfigurations,
                            (PrinterAvailableConfigurations)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // Server change to the 620 mm board flag.
                    case Types.PropertyId.Printer_Is620mmBoardOptionEnabled:
                    {
                        // Applies the new flag if the version allows it.
                        SetVersionAndUpdate<bool>(
                            Types.PropertyId.Printer_Is620mmBoardOptionEnabled,
                            nPacketVersion,
                            ref _fieldIs620mmBoardOptionEnabled,
                            (bool)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // Server change to the DSM flag.
                    case Types.PropertyId.Printer_IsDSMEnabled:
                    {
                        // Applies the new flag if the version allows it.
                        SetVersionAndUpdate<bool>(
                            Types.PropertyId.Printer_IsDSMEnabled,
                            nPacketVersion,
                            ref _fieldIsDSMEnabled,
                            (bool)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // The only path, besides LoadData and undo, that changes RecipeDownload.
                    case Types.PropertyId.Printer_RecipeDownload:
                    {
                        // Applies the new flag if the version allows it.
                        SetVersionAndUpdate<bool>(
                            Types.PropertyId.Printer_RecipeDownload,
                            nPacketVersion,
                            ref _fieldRecipeDownload,
                            (bool)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // Server change to the host name.
                    case Types.PropertyId.Printer_IPName:
                    {
                        // Applies the new name if the version allows it.
                        SetVersionAndUpdate<string>(
                            Types.PropertyId.Printer_IPName,
                            nPacketVersion,
                            ref _fieldIPName,
                            (string)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // Server change to the installed software version.
                    case Types.PropertyId.Printer_SoftwareVersion:
                    {
                        // Applies the new version if the version number allows it.
                        SetVersionAndUpdate<string>(
                            Types.PropertyId.Printer_SoftwareVersion,
                            nPacketVersion,
                            ref _fieldSoftwareVersion,
                            (string)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // Reference properties arrive as an OID. Both the coupler and the cached
                    // object are passed so they stay in step.
                    case Types.PropertyId.Printer_TypeRef:
                    {
                        // Updates the type reference if the version allows it.
                        SetVersionAndUpdateReference<PrinterType>(
                            Types.PropertyId.Printer_TypeRef,
                            nPacketVersion,
                            ref _fieldType,
                            _fieldTypeId,
                            (long)packet.NewValue);
                        // Done with this packet.
                        break;
                    }
                    // Unknown properties go to the partial-class hook.
                    default:
                    {
                        // Lets the partial class handle other properties.
                        OnCustomProcessUpdateNotification(packet);
                        // Done with this packet.
                        break;
                    }

                }

            }
        }
        #endregion

        #region Public Methods...

        #region Object Browser...

        /// <summary>
        /// Beta API:  This API - and the structure of the containing objects will
        /// change over time.  This is useful for applications such as AutoForms
        /// and Dynamic Editor Construction.
        /// </summary>
        /// <param name="nOid">OID of the object you want to find</param>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widening int to long keeps the value, so both overloads find the same objects.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Searches this object and its sub-objects, logging the result either way.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Stays null when nothing matches.
            Architecture.Interfaces.IObject io = null;

            // The start message is built only when debug logging is on.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

            // The real search happens in InternalFindObject.
            try { io = InternalFindObject(nOid); }
            catch (Exception oException)
            {
                // Logged before being passed on.
                Common.Proxy.Logging.Logger.DoLog("Printer.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
            finally
            {
                // Runs even when the search threw, so an error is also logged as "did not find".
                if (io != null)
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, io.GetType().Name, ToString());
                else
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
            // May be null.
            return io;
        }

        /// <summary>
        /// Beta API:  This API - and the structure of the containing objects will
        /// change over time.  This is useful for applications such as AutoForms
        /// and Dynamic Editor Construction. FindObjectDeep searches the entire client side object
        /// tree for a given OID.
        /// </summary>
        /// <param name="nOid">
        /// OID of the object you want to find
        /// </param>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widening to long keeps the value.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep search, including the PrinterType reference, which it may load from the server.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                // Stays null when nothing matches.
                Architecture.Interfaces.IObject io = null;

                // The start message is built only when debug logging is on.
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

                // The real search happens in InternalFindObjectDeep.
                try { io = InternalFindObjectDeep(nOid); }
                catch (Exception oException)
                {
                    // Logged before being passed on.
                    Common.Proxy.Logging.Logger.DoLog("Printer.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                    // Rethrow keeps the original stack trace.
                    throw;
                }
                finally
                {
                    // Runs even when the search threw.
                    if (io != null)
                        Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, io.GetType().Name, ToString());
                    else
                        Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
                // May be null.
                return io;
            }
        }

        /// <summary>
        /// Gets objects a level deep. Does not include the current object in the list of return objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel"></param>        
        /// <param name="dictServerObjects"></param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // Checked up front because the finally block below reads dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    // A null dictionary is rejected.
                    throw new ArgumentNullException("dictServerObjects");
                }
                // The start message is built only when debug logging is on.
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

                // The real walk happens in InternalGetChildServerObjects.
                try { InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); }
                catch (Exception oException)
                {
                    // Logged before being passed on.
                    Common.Proxy.Logging.Logger.DoLog("Printer.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                    // Rethrow keeps the original stack trace.
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total size, including entries the caller put in
                    // before.
                    Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Gets objects a level deep. Does not include the current object in the list of return objects.
        /// </summary>

        /// <param name="childObjects">The list you want filled with list objects - does NOT clear this list.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected before the walk starts.
            if (childObjects == null)
            {
                // Throws for a null list.
                throw new ArgumentNullException("childObjects");
            }
            // Appends to the caller's list without clearing it.
            try { InternalGetChildSubObjects(childObjects); }
            catch (Exception oException)
            {
                // Logged before being passed on.
                Common.Proxy.Logging.Logger.DoLog("Printer.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Checks the OID of this object as well as the OIDs of all of it's children. Returns the object by OID.
        /// </summary>
        /// <param name="nServerObjectId">OID of the object you are looking for</param>
        /// <returns>Returns the object with the matching OID.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widening to long keeps the value.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Server-object search: the PrinterType is matched by coupler OID, so it is found without
        /// loading it first.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Stays null when nothing matches.
            Architecture.Interfaces.IObject io = null;
            // The start message is built only when debug logging is on.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());

            // The real search happens in InternalFindServerObject.
            try { io = InternalFindServerObject(nServerObjectId); }
            catch (Exception oException)
            {
                // Logged before being passed on.
                Common.Proxy.Logging.Logger.DoLog("Printer.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
            finally
            {
                // Runs even when the search threw.
                if (io != null)
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, io.GetType().Name, ToString());
                else
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
            // May be null.
            return io;
        }

        /// <summary>
        /// Checks whether the object or any of its subobject is currently referenced by first level subobject.
        /// </summary>
        /// <param name="nOid">OID of the object you want to know if it is referenced.</param>
        /// <returns>true if the object was found, otherwise false.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widening to long keeps the value.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True if the OID is this object, one of its children, or the already loaded PrinterType.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Set Log4Net NDC
            using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Stays false if the search throws, and that false value is what gets logged.
                bool retVal = false;

                // The start message is built only when debug logging is on.
                if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

                // The real check happens in InternalIsReferencedInHierarchy.
                try { retVal = InternalIsReferencedInHierarchy(nOid); }
                catch (Exception oException)
                {
                    // Logged before being passed on.
                    Common.Proxy.Logging.Logger.DoLog("Printer.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                    // Rethrow keeps the original stack trace.
                    throw;
                }
                finally
                {
                    // Runs even when the check threw.
                    Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString());
                }
                // Result of the check.
                return retVal;
            }
        }

        #endregion Object Browser...

        #region Undo...

        /// <summary>
        /// Swaps the field with the stored value and writes the displaced value back into the
        /// operation. Running it again therefore redoes the change. Only fields are touched and the
        /// server is not called.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is used. Each setter records one property
            // per change.
            Architecture.Rollback.UndoProperty property = operation[0];
            // Picks which field to restore.
            Types.PropertyId propertyId = property.Id;
            // Boxed old value, cast per case below. A type mismatch throws InvalidCastException.
            Object orgValue = property.Value;

            // Each case swaps one field.
            switch (propertyId)
            {
                // Restores the numeric address.
                case Types.PropertyId.Printer_IPAddress:
                {
                    // Logs the current and the stored value before the swap.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldIPAddress.ToString() + "] Orig Value = [" + (orgValue == null ? null : orgValue.ToString()) + "].", "Undo");
                    // Keeps the current value so it can become the new stored value.
                    Object hold = _fieldIPAddress;
                    // Puts the old value back.
                    _fieldIPAddress = (int)orgValue;
                    // The displaced value goes back into the operation for redo.
                    orgValue = hold;
                    // Done with this property.
                    break;
                }
                // Restores the printer recipe-download flag.
                case Types.PropertyId.Printer_PrinterRecipeDownload:
                {
                    // Logs the current and the stored value before the swap.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPrinterRecipeDownload.ToString() + "] Orig Value = [" + (orgValue == null ? null : orgValue.ToString()) + "].", "Undo");
                    // Keeps the current value.
                    Object hold = _fieldPrinterRecipeDownload;
                    // Puts the old value back.
                    _fieldPrinterRecipeDownload = (bool)orgValue;
                    // The displaced value goes back for redo.
                    orgValue = hold;
                    // Done with this property.
                    break;
                }
                // Restores the traceability flag.
                case Types.PropertyId.Printer_TraceabilitySystem:
                {
                    // Logs the current and the stored value before the swap.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldTraceabilitySystem.ToString() + "] Orig Value = [" + (orgValue == null ? null : orgValue.ToString()) + "].", "Undo");
                    // Keeps the current value.
                    Object hold = _fieldTraceabilitySystem;
                    // Puts the old value back.
                    _fieldTraceabilitySystem = (bool)orgValue;
                    // The displaced value goes back for redo.
                    orgValue = hold;
                    // Done with this property.
                    break;
                }
                // Restores the 620 mm board flag.
                case Types.PropertyId.Printer_Is620mmBoardOptionEnabled:
                {
                    // Logs the current and the stored value before the swap.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldIs620mmBoardOptionEnabled.ToString() + "] Orig Value = [" + (orgValue == null ? null : orgValue.ToString()) + "].", "Undo");
                    // Keeps the current value.
                    Object hold = _fieldIs620mmBoardOptionEnabled;
                    // Puts the old value back.
                    _fieldIs620mmBoardOptionEnabled = (bool)orgValue;
                    // The displaced value goes back for redo.
                    orgValue = hold;
                    // Done with this property.
                    break;
                }
                // Restores the DSM flag.
                case Types.PropertyId.Printer_IsDSMEnabled:
                {
                    // Logs the current and the stored value before the swap.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldIsDSMEnabled.ToString() + "] Orig Value = [" + (orgValue == null ? null : orgValue.ToString()) + "].", "Undo");
                    // Keeps the current value.
                    Object hold = _fieldIsDSMEnabled;
                    // Puts the old value back.
                    _fieldIsDSMEnabled = (bool)orgValue;
                    // The displaced value goes back for redo.
                    orgValue = hold;
                    // Done with this property.
                    break;
                }
                // Restores the host name.
                case Types.PropertyId.Printer_IPName:
                {
                    // Logs the current and the stored value before the swap.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldIPName + "] Orig Value = [" + (orgValue == null ? null : orgValue.ToString()) + "].", "Undo");
                    // Keeps the current value.
                    Object hold = _fieldIPName;
                    // Puts the old value back.
                    _fieldIPName = (string)orgValue;
                    // The displaced value goes back for redo.
                    orgValue = hold;
                    // Done with this property.
                    break;
                }
                // Restores the software version.
                case Types.PropertyId.Printer_SoftwareVersion:
                {
                    // Logs the current and the stored value before the swap.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + (orgValue == null ? null : orgValue.ToString()) + "].", "Undo");
                    // Keeps the current value.
                    Object hold = _fieldSoftwareVersion;
                    // Puts the old value back.
                    _fieldSoftwareVersion = (string)orgValue;
                    // The displaced value goes back for redo.
                    orgValue = hold;
                    // Done with this property.
                    break;
                }
                // Both the object and the coupler OID are restored, so a later lazy load of Type
                // agrees with the cached object.
                case Types.PropertyId.Printer_TypeRef:
                {
                    // Logs the current and the stored value before the swap.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldType + "] Orig Value = [" + (orgValue == null ? null : orgValue.ToString()) + "].", "Undo");
                    // Keeps the current type object.
                    PrinterType hold = _fieldType;
                    // Puts the old type object back.
                    _fieldType = (PrinterType)orgValue;
                    // A restored type also restores its OID in the coupler.
                    if (_fieldType != null)
                    {
                        // Coupler takes the restored type's OID.
                        _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        // An OID of 0 clears the reference, matching what the setter does for
                        // null.
                        _fieldTypeId.SetOID(0,SessionInstance);
                    }
                    // The displaced type goes back for redo.
                    orgValue = hold;
                    // Done with this property.
                    break;
                }

                // Other properties go to the partial-class hook.
                default:
                    // The hook returns the displaced value, which is stored for redo like in the
                    // cases above.
                    orgValue = OnCustomUndo(propertyId, orgValue);
                    // Done with this property.
                    break;
            }
            // Saves the displaced value so the same operation can be applied again to redo.
            property.Value = orgValue;
        }

        #endregion Undo...
        #region FindObject...

        /// <summary>
        /// Obsolete int overload kept for callers that still pass int OIDs.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widening to long keeps the value.
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Shallow search: this object, then sub-objects through the base class.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            // Failures are logged and rethrown.
            try
            {
                // A match on this object's own OID returns this.
                if (this.OID_Long == nOid)
                {
                    // This object matches.
                    return this;
                }
                else
                {
                    // Otherwise the base class searches the direct sub-objects.
                    return InternalFindSubObject(nOid);
                }
            }
            catch (Exception oException)
            {
                // Logged before being passed on.
                Common.Proxy.Logging.Logger.DoLog("Printer.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
        }
        #endregion FindObject...

        #region FindObjectDeep...

        /// <summary>
        /// Obsolete int overload.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widening to long keeps the value.
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// The order is self, comments, links, configurations, type, then the hook. The first match
        /// wins.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Failures are logged and rethrown.
            try
            {
                // Holds each child's result in turn.
                Architecture.Interfaces.IObject io = null;

                // Check self first

                if (this.OID_Long == nOid)
                {
                    // This object matches.
                    return this;
                }

                // Check children next


                if (_fieldComments != null)
                {
                    // The collection itself may be the target.
                    if (_fieldComments.OID_Long == nOid)
                        return _fieldComments;
                    // Searches inside the comments collection.
                    io = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    // Stop at the first match.
                    if (io != null)
                        return io;
                }

                if (_fieldExternalLinks != null)
                {
                    // The list itself may be the target.
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return _fieldExternalLinks;
                    // Searches inside the external links.
                    io = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    // Stop at the first match.
                    if (io != null)
                        return io;
                }

                if (_fieldAvailableConfigurations != null)
                {
                    // The child itself may be the target.
                    if (_fieldAvailableConfigurations.OID_Long == nOid)
                        return _fieldAvailableConfigurations;
                    // Searches inside the configurations child.
                    io = ((Architecture.Interfaces.InternalIObject)_fieldAvailableConfigurations).InternalFindObjectDeep(nOid);
                    // Stop at the first match.
                    if (io != null)
                        return io;
                }
                // A deep search forces the lazy PrinterType to load, which can mean a server call.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    // Builds the type object from the coupler.
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterType>(SessionInstance, _fieldTypeId);
                }
                // A type that is still missing after the load is skipped.
                if (_fieldType != null)
                {
                    // The type itself may be the target.
                    if (_fieldType.OID_Long == nOid)
                        return _fieldType;
                    // Searches inside the type.
                    io = ((Architecture.Interfaces.InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    // Stop at the first match.
                    if (io != null)
                        return io;
                }
                // The partial-class hook gets the last chance.
                io = OnInternalFindObjectDeep(nOid);
                // Null when nothing matched.
                return io;
            }
            catch (Exception oException)
            {
                // Logged before being passed on.
                Common.Proxy.Logging.Logger.DoLog("Printer.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
        }


        #endregion FindObjectDeep...

        #region FindServerObject...

        /// <summary>
        /// Obsolete int overload.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widening to long keeps the value.
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike the deep search, the collection proxies' own OIDs are not compared here. Only
        /// their contents are searched.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // Failures are logged and rethrown.
            try
            {
                // Holds each child's result in turn.
                Architecture.Interfaces.IObject io = null;

                // This object matches.
                if (this.OID_Long == nServerObjectId)
                    return this;

                // Check children next
                if (_fieldComments != null)
                {
                    // Searches inside the comments collection.
                    io = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    // Stop at the first match.
                    if (io != null)
                        return io;
                }
                if (_fieldExternalLinks != null)
                {
                    // Searches inside the external links.
                    io = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    // Stop at the first match.
                    if (io != null)
                        return io;
                }
                if (_fieldAvailableConfigurations != null)
                {
                    // Searches inside the configurations child.
                    io = ((Architecture.Interfaces.InternalIObject)_fieldAvailableConfigurations).InternalFindServerObject(nServerObjectId);
                    // Stop at the first match.
                    if (io != null)
                        return io;
                }
                // The type is matched by coupler OID before it is loaded, so it is fetched only
                // when it is the target.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    // Builds the type only when it is the match.
                    if (_fieldType == null)
                    {
                        // Loads the matching type from the coupler.
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterType>(SessionInstance, _fieldTypeId);
                    }
                    // Throws NullReferenceException if the load above returned null.
                    Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    // Returns the matching type.
                    return _fieldType;
                }
                // The partial-class hook gets the last chance.
                io = OnInternalFindServerObject(nServerObjectId);
                // Null when nothing matched.
                return io;
            }

            catch (Exception oException)
            {
                // Logged before being passed on.
                Common.Proxy.Logging.Logger.DoLog("Printer.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
        }


        #endregion FindServerObject...

        #region InternalGetChildServerObjects...

        /// <summary>
        /// Children are visited one level below this object. Resource-object children are skipped.
        /// The PrinterType reference is not walked, because it is a separate server object and not
        /// a child.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Failures are logged and rethrown.
            try
            {
                // Increment the current heirarchy level
                nHierarchyLevel = nHierarchyLevel + 1;

                //Internal child Objects
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Resource-object lists are skipped.
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // A resource-object configurations child is skipped.
                if (_fieldAvailableConfigurations != null && !_fieldAvailableConfigurations.IsResourceObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldAvailableConfigurations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the already increased level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception oException)
            {
                // Logged before being passed on.
                Common.Proxy.Logging.Logger.DoLog("Printer.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
        }
        #endregion InternalGetChildServerObjects...

        #region InternalGetChildSubObjects...
        /// <summary>
        /// Collects sub-objects only. Named and resource children are left out, and so is the type
        /// reference.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            // Failures are logged and rethrown.
            try
            {
                // Named or resource collections are skipped.
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                // Named or resource lists are skipped.
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                // A named or resource configurations child is skipped.
                if (_fieldAvailableConfigurations != null && !_fieldAvailableConfigurations.IsResourceObject && !_fieldAvailableConfigurations.IsNamedObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldAvailableConfigurations).InternalGetChildSubObjects(childObjects);
                }

                // The partial-class hook adds its own sub-objects.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception oException)
            {
                // Logged before being passed on.
                Common.Proxy.Logging.Logger.DoLog("Printer.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
        }
        #endregion InternalGetChildSubObjects...

        #region InternalIsReferencedInHierarchy...

        /// <summary>
        /// Obsolete int overload.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widening to long keeps the value.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Unlike the deep search, this checks the type only if it is already loaded, so it never
        /// calls the server.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Failures are logged and rethrown.
            try
            {
                // Check self first
                if (this.OID_Long == nOid)
                {
                    // This object matches.
                    return true;
                }

                // Check children next

                if (_fieldComments != null)
                {
                    // The collection itself matches.
                    if (_fieldComments.OID_Long == nOid)
                        return true;
                    // Checks inside the comments collection.
                    if (((Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // Then the external links.
                if (_fieldExternalLinks != null)
                {
                    // The list itself matches.
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return true;
                    // Checks inside the external links.
                    if (((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // Then the configurations child.
                if (_fieldAvailableConfigurations != null)
                {
                    // The child itself matches.
                    if (_fieldAvailableConfigurations.OID_Long == nOid)
                        return true;
                    // Checks inside the configurations child.
                    if (((Architecture.Interfaces.InternalIObject)_fieldAvailableConfigurations).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // A type that was never loaded is not checked.
                if (_fieldType != null)
                {
                    // The type itself matches.
                    if (_fieldType.OID_Long == nOid)
                        return true;
                    // Checks inside the type.
                    if (((Architecture.Interfaces.InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // The partial-class hook decides the rest.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception oException)
            {
                // Logged before being passed on.
                Common.Proxy.Logging.Logger.DoLog("Printer.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                // Rethrow keeps the original stack trace.
                throw;
            }
        }
        #endregion InternalIsReferencedInHierarchy...

        #endregion
        #endregion
    }
}
