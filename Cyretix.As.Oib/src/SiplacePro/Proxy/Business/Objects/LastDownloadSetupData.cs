#region Auto generated code
// ---------------------------------------------------------------------------
//
// <automatically generated file>
//
// Proxy generator version: 6.3.1.2304
//
// ---------------------------------------------------------------------------
#endregion
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.Collections.Generic;

    using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    [System.Serializable]
    public sealed partial class LastDownloadSetupData:
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
        System.Runtime.Serialization.IDeserializationCallback,
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy,
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
      
        /// <summary>
        /// Field corresponding to SetupTimeStamp.
        /// </summary>
        private double _fieldSetupTimeStamp;
        
        /// <summary>
        /// Field corresponding to DownloadTimeStamp.
        /// </summary>
        private System.DateTime _fieldDownloadTimeStamp;
        
        /// <summary>
        /// Field corresponding to LineTimeStamp.
        /// </summary>
        private double _fieldLineTimeStamp;
        
        /// <summary>
        /// Field corresponding to LatestTimeStampOfVisionBlobs.
        /// </summary>
        private double _fieldLatestTimeStampOfVisionBlobs;

        /// <summary>
        /// GIUD of the last downloaded station data. This GUID is used to identify the data on the station interface.
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>Special return values (if nullable): None</returns>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("GIUD of the last downloaded station data. This GUID is used to identify the data on the station interface")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string StationDataGUID
        {
            // Returns the DownloadableDeviceDataGUID value. Both properties read and write the
            // same backing field, so a change through either one shows up in the other.
            get
            {
                return DownloadableDeviceDataGUID;
            }
        
            // Passes the value to the DownloadableDeviceDataGUID setter, which does the server
            // call, the rollback entry and the transaction. If the value equals the current GUID,
            // that setter returns early and nothing is sent.
            set
            {
                DownloadableDeviceDataGUID = value;
            }
        }

        /// <summary>
        /// The property SetupDisplayPath.
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <returns>The value of the property SetupDisplayPath.</returns>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public string SetupDisplayPath
        {
            // Derived on each read from DeviceSetupFullyTypedDisplayPath. Nothing is stored for
            // this property itself, so it changes whenever the fully typed path changes, whether
            // through a setter, LoadData or an update notification.
            get
            {
                // StartsWith is called on the stored path, so a null path throws here instead of
                // returning an empty string. Example: "Setup:Line1/S1" passes the test and goes on
                // to the Replace below.
                if (DeviceSetupFullyTypedDisplayPath.StartsWith("Setup:")) {
                    // Replace removes every occurrence of the prefix, not only the leading one.
                    // "Setup:Line1/S1" becomes "Line1/S1", and "Setup:A/Setup:B" becomes "A/B".
                    return DeviceSetupFullyTypedDisplayPath.Replace("Setup:", "");
                } else {
                    // Any path without the "Setup:" prefix reads as empty. A value such as
                    // "PrinterSetup:P1" therefore gives "" here, even though the fully typed path
                    // is not empty.
                    return "";
                }
            }
        
            set
            {
                // A null assignment is ignored silently and the stored path keeps its value. Any
                // other string gets the "Setup:" prefix and goes through the
                // DeviceSetupFullyTypedDisplayPath setter. Example: "" is stored as "Setup:",
                // which this getter then reads back as "".
                if (value != null) {
                    DeviceSetupFullyTypedDisplayPath = "Setup:" + (value);
                }
            }
        }

        /// <summary>
        /// Field corresponding to LineDisplayPath.
        /// </summary>
        private string _fieldLineDisplayPath = "";

        /// <summary>
        /// Field corresponding to MachineID.
        /// </summary>
        private string _fieldMachineID = "";

        /// <summary>
        /// Field corresponding to LineControlServerIdent.
        /// </summary>
        private string _fieldLineControlServerIdent = "";

        /// <summary>
        /// Field corresponding to DownloadableDeviceDataGUID.
        /// </summary>
        private string _fieldDownloadableDeviceDataGUID = "";

        /// <summary>
        /// Field corresponding to DeviceSetupFullyTypedDisplayPath.
        /// </summary>
        private string _fieldDeviceSetupFullyTypedDisplayPath = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strLineDisplayPath">Initial value of LineDisplayPath.</param>
        /// <param name="dSetupTimeStamp">Initial value of SetupTimeStamp.</param>
        /// <param name="strMachineID">Initial value of MachineID.</param>
        /// <param name="objDownloadTimeStamp">Initial value of DownloadTimeStamp.</param>
        /// <param name="dLineTimeStamp">Initial value of LineTimeStamp.</param>
        /// <param name="dLatestTimeStampOfVisionBlobs">Initial value of LatestTimeStampOfVisionBlobs.</param>
        /// <param name="strLineControlServerIdent">Initial value of LineControlServerIdent.</param>
        /// <param name="strDownloadableDeviceDataGUID">Initial value of DownloadableDeviceDataGUID.</param>
        /// <param name="strDeviceSetupFullyTypedDisplayPath">Initial value of DeviceSetupFullyTypedDisplayPath.</param>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="System.Nullable"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.NullReferenceException">
        /// Object corresponding to Value is null.
        /// </exception>
        /// <exception cref="System.NullReferenceException">
        /// Object corresponding to GetChannel is null.
        /// </exception>
        /// <exception cref="System.NullReferenceException">
        /// Object corresponding to CreateWithInitialData is null.
        /// </exception>
        /// <exception cref="System.ServiceModel.CommunicationException">
        /// The service instance is in invaid state for the call.
        /// </exception>
        /// <exception cref="System.Net.Sockets.SocketException">
        /// Internal error when communicating with the SiplacePro server.
        /// </exception>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadSetupData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LastDownloadSetupData(string strLineDisplayPath, double? dSetupTimeStamp, string strMachineID, System.DateTime? objDownloadTimeStamp, double? dLineTimeStamp, double? dLatestTimeStampOfVisionBlobs, string strLineControlServerIdent, string strDownloadableDeviceDataGUID, string strDeviceSetupFullyTypedDisplayPath)
        {
            // The debug check keeps the long start message from being built and written when debug
            // logging is off.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData(strLineDisplayPath,dSetupTimeStamp,strMachineID,objDownloadTimeStamp,dLineTimeStamp,dLatestTimeStampOfVisionBlobs,strLineControlServerIdent,strDownloadableDeviceDataGUID,strDeviceSetupFullyTypedDisplayPath)");
            }
            // The transaction scope spans the whole create loop. It commits only when the loop
            // exits normally. When an exception escapes, the using block disposes the scope
            // without calling Commit.
            using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                // Counts failed or probing attempts. The helper methods take it by ref and advance
                // it, and the while condition ends the loop once it reaches the session's
                // MaxNumberOfRetryAttempts.
                int retries = 0;
                // Serializes the create with every other locked operation on this object. LoadData
                // takes the same lock again inside this block, which works because a Monitor lock
                // can be re-entered by the thread that holds it.
                lock (LockObject) {
                    // If every attempt fails through the communication handlers, the loop ends
                    // without an exception. The commit below still runs, and no server data has
                    // been loaded into the object.
                    while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // When the session is marked as not alive, the call is not sent.
                            // ForceCheckAlive probes the connection instead and may advance
                            // retries. The probe is skipped while the session is still
                            // initializing.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                // After the probe, continue goes back to the loop test. The next
                                // pass sees the updated alive flag and retry count, and either
                                // tries the create or gives up.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // Builds the request object for the server. Each argument below is
                            // copied only when it is not null, so a null argument leaves that
                            // field at the request object's own default instead of clearing it.
                            var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData();
                            if (strLineDisplayPath != null)
                                data.LineDisplayPath = strLineDisplayPath;
                            // Nullable arguments let callers skip a value. Example:
                            // dSetupTimeStamp = null keeps the request default, while
                            // dSetupTimeStamp = 0.0 sends zero explicitly.
                            if (dSetupTimeStamp != null)
                                data.SetupTimeStamp = dSetupTimeStamp.Value;
                            if (strMachineID != null)
                                data.MachineID = strMachineID;
                            if (objDownloadTimeStamp != null)
                                data.DownloadTimeStamp = objDownloadTimeStamp.Value;
                            if (dLineTimeStamp != null)
                                data.LineTimeStamp = dLineTimeStamp.Value;
                            if (dLatestTimeStampOfVisionBlobs != null)
                                data.LatestTimeStampOfVisionBlobs = dLatestTimeStampOfVisionBlobs.Value;
                            if (strLineControlServerIdent != null)
                                data.LineControlServerIdent = strLineControlServerIdent;
                            if (strDownloadableDeviceDataGUID != null)
                                data.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
                            // This is the raw fully typed path. The overloads taking
                            // strSetupDisplayPath add the "Setup:" prefix before reaching this
                            // point, and pass null through unchanged.
                            if (strDeviceSetupFullyTypedDisplayPath != null)
                                data.DeviceSetupFullyTypedDisplayPath = strDeviceSetupFullyTypedDisplayPath;
                            // A fresh channel is fetched on every attempt. The server returns the
                            // created object's data, and LoadData copies it into the fields,
                            // assigns the OID and registers the object in the session cache.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // Marks the service alive after a successful call, so the next
                            // operation on this session skips the ForceCheckAlive probe.
                            SessionInstance.IsServiceAlive = true;
                            // Leaves the retry loop and then the lock, so the transaction commit
                            // runs after the lock is released.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            // Communication failures do not propagate. The helper records the
                            // error against the session and advances retries, and the loop then
                            // tries again or ends.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            // Socket errors are handled exactly like communication exceptions: the
                            // retry count goes up and the loop continues.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                        }
                        catch (System.Exception exception) {
                            // Any other exception is logged at error level and rethrown with its
                            // stack trace intact. The lock is released and the transaction is
                            // disposed without a commit.
                            Logger.DoLog("LastDownloadSetupData(string strLineDisplayPath,double? dSetupTimeStamp,string strMachineID,System.DateTime? objDownloadTimeStamp,double? dLineTimeStamp,double? dLatestTimeStampOfVisionBlobs,string strLineControlServerIdent,string strDownloadableDeviceDataGUID,string strDeviceSetupFullyTypedDisplayPath): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // Commits after the loop exits normally, whether the create succeeded or the retry
                // limit was reached without an exception.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strLineDisplayPath">Initial value of LineDisplayPath.</param>
        /// <param name="dSetupTimeStamp">Initial value of SetupTimeStamp.</param>
        /// <param name="strMachineID">Initial value of MachineID.</param>
        /// <param name="objDownloadTimeStamp">Initial value of DownloadTimeStamp.</param>
        /// <param name="dLineTimeStamp">Initial value of LineTimeStamp.</param>
        /// <param name="dLatestTimeStampOfVisionBlobs">Initial value of LatestTimeStampOfVisionBlobs.</param>
        /// <param name="strLineControlServerIdent">Initial value of LineControlServerIdent.</param>
        /// <param name="strDownloadableDeviceDataGUID">Initial value of DownloadableDeviceDataGUID.</param>
        /// <param name="strDeviceSetupFullyTypedDisplayPath">Initial value of DeviceSetupFullyTypedDisplayPath.</param>
        /// <param name="session">The Session this object belongs to.</param>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="System.Nullable"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.NullReferenceException">
        /// Object corresponding to Value is null.
        /// </exception>
        /// <exception cref="System.NullReferenceException">
        /// Object corresponding to GetChannel is null.
        /// </exception>
        /// <exception cref="System.NullReferenceException">
        /// Object corresponding to CreateWithInitialData is null.
        /// </exception>
        /// <exception cref="System.ServiceModel.CommunicationException">
        /// The service instance is in invaid state for the call.
        /// </exception>
        /// <exception cref="System.Net.Sockets.SocketException">
        /// Internal error when communicating with the SiplacePro server.
        /// </exception>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public LastDownloadSetupData(string strLineDisplayPath, double? dSetupTimeStamp, string strMachineID, System.DateTime? objDownloadTimeStamp, double? dLineTimeStamp, double? dLatestTimeStampOfVisionBlobs, string strLineControlServerIdent, string strDownloadableDeviceDataGUID, string strDeviceSetupFullyTypedDisplayPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            // Same create sequence as the overload without a session. Here base(session) has
            // already bound the object to the given session, so SessionInstance, the retry limit
            // and the alive flag all come from that session.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData(strLineDisplayPath,dSetupTimeStamp,strMachineID,objDownloadTimeStamp,dLineTimeStamp,dLatestTimeStampOfVisionBlobs,strLineControlServerIdent,strDownloadableDeviceDataGUID,strDeviceSetupFullyTypedDisplayPath)");
            }
            // Scopes the create to the supplied session's transaction. It commits only if the loop
            // ends without an exception escaping.
            using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                // Starts at zero for this call. Only ForceCheckAlive and HandleCommunicationError
                // advance it.
                int retries = 0;
                lock (LockObject) {
                    // The attempt limit is read from the supplied session on every pass.
                    while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // A dead service with no initialization in progress triggers a
                            // liveness probe instead of the create call.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            // As in the other overload, null arguments leave the request object's
                            // defaults in place.
                            var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData();
                            if (strLineDisplayPath != null)
                                data.LineDisplayPath = strLineDisplayPath;
                            if (dSetupTimeStamp != null)
                                data.SetupTimeStamp = dSetupTimeStamp.Value;
                            if (strMachineID != null)
                                data.MachineID = strMachineID;
                            if (objDownloadTimeStamp != null)
                                data.DownloadTimeStamp = objDownloadTimeStamp.Value;
                            if (dLineTimeStamp != null)
                                data.LineTimeStamp = dLineTimeStamp.Value;
                            if (dLatestTimeStampOfVisionBlobs != null)
                                data.LatestTimeStampOfVisionBlobs = dLatestTimeStampOfVisionBlobs.Value;
                            if (strLineControlServerIdent != null)
                                data.LineControlServerIdent = strLineControlServerIdent;
                            if (strDownloadableDeviceDataGUID != null)
                                data.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
                            if (strDeviceSetupFullyTypedDisplayPath != null)
                                data.DeviceSetupFullyTypedDisplayPath = strDeviceSetupFullyTypedDisplayPath;
                            // The channel is looked up by interface name for the supplied session.
                            // The returned data runs through LoadData under the lock held here.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // Only a successful create marks the supplied session alive.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception) {
                            // Communication errors consume an attempt through the helper and loop
                            // again.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception) {
                            // Socket errors consume an attempt the same way.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                        }
                        catch (System.Exception exception) {
                            // The log text names the session overload so it can be told apart from
                            // the other constructor. The exception is rethrown after logging.
                            Logger.DoLog("LastDownloadSetupData(string strLineDisplayPath,double? dSetupTimeStamp,string strMachineID,System.DateTime? objDownloadTimeStamp,double? dLineTimeStamp,double? dLatestTimeStampOfVisionBlobs,string strLineControlServerIdent,string strDownloadableDeviceDataGUID,string strDeviceSetupFullyTypedDisplayPath, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
                // The commit also runs when the retries ran out without a successful create.
                transaction.Commit();
            }
        }

        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strSetupDisplayPath">Initial value of SetupDisplayPath.</param>
        /// <param name="strLineDisplayPath">Initial value of LineDisplayPath.</param>
        /// <param name="dSetupTimeStamp">Initial value of SetupTimeStamp.</param>
        /// <param name="strMachineID">Initial value of MachineID.</param>
        /// <param name="objDownloadTimeStamp">Initial value of DownloadTimeStamp.</param>
        /// <param name="dLineTimeStamp">Initial value of LineTimeStamp.</param>
        /// <param name="dLatestTimeStampOfVisionBlobs">Initial value of LatestTimeStampOfVisionBlobs.</param>
        /// <param name="strLineControlServerIdent">Initial value of LineControlServerIdent.</param>
        /// <param name="strStationDataGUID">Initial value of StationDataGUID.</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadSetupData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LastDownloadSetupData(string strSetupDisplayPath, string strLineDisplayPath, double? dSetupTimeStamp, string strMachineID, System.DateTime? objDownloadTimeStamp, double? dLineTimeStamp, double? dLatestTimeStampOfVisionBlobs, string strLineControlServerIdent, string strStationDataGUID):
                this(strLineDisplayPath,dSetupTimeStamp,strMachineID,objDownloadTimeStamp,dLineTimeStamp,dLatestTimeStampOfVisionBlobs,strLineControlServerIdent,strStationDataGUID,strSetupDisplayPath == null ? null : "Setup:" + strSetupDisplayPath)
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strSetupDisplayPath">Initial value of SetupDisplayPath.</param>
        /// <param name="strLineDisplayPath">Initial value of LineDisplayPath.</param>
        /// <param name="dSetupTimeStamp">Initial value of SetupTimeStamp.</param>
        /// <param name="strMachineID">Initial value of MachineID.</param>
        /// <param name="objDownloadTimeStamp">Initial value of DownloadTimeStamp.</param>
        /// <param name="dLineTimeStamp">Initial value of LineTimeStamp.</param>
        /// <param name="dLatestTimeStampOfVisionBlobs">Initial value of LatestTimeStampOfVisionBlobs.</param>
        /// <param name="strLineControlServerIdent">Initial value of LineControlServerIdent.</param>
        /// <param name="strStationDataGUID">Initial value of StationDataGUID.</param>
        /// <param name="session">The Session this object belongs to.</param>
        public LastDownloadSetupData(string strSetupDisplayPath, string strLineDisplayPath, double? dSetupTimeStamp, string strMachineID, System.DateTime? objDownloadTimeStamp, double? dLineTimeStamp, double? dLatestTimeStampOfVisionBlobs, string strLineControlServerIdent, string strStationDataGUID, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
                this(strLineDisplayPath,dSetupTimeStamp,strMachineID,objDownloadTimeStamp,dLineTimeStamp,dLatestTimeStampOfVisionBlobs,strLineControlServerIdent,strStationDataGUID,strSetupDisplayPath == null ? null : "Setup:" + strSetupDisplayPath,session)
        {
        }

        /// <seealso cref="OnDeserialization"/>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Runs after deserialization. The object is first attached to the session used while
            // deserializing, because the cache registration below reads _session and
            // IsResourceObject in that session's context.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects with a session are registered in the static non-server cache,
            // keyed by their long OID. Other objects stay out of it.
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Restores parent links last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an empty object on the server with Create(), with no initial values and, unlike
        /// the initial-data constructors, no transaction scope. It uses the object's default
        /// session through SessionInstance.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadSetupData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LastDownloadSetupData()
        {
            // Logged only when debug logging is on.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData()");
            }
            // Retry counter for the create call, advanced only by the helpers.
            int retries = 0;
            lock (LockObject) {
                // If the limit is reached without success, the constructor finishes normally and
                // the object has no loaded data.
                while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // Probes the connection instead of calling when the session is marked dead
                        // and not initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // The server creates the object and returns its data. LoadData fills the
                        // fields and registers the object under its OID.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        // return ends the constructor directly. There is no commit step after the
                        // loop here.
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        // Communication errors are retried through the helper.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        // Socket errors are retried through the helper.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                    }
                    catch (System.Exception exception) {
                        // Other errors are logged and rethrown, which aborts the construction.
                        Logger.DoLog("LastDownloadSetupData(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Session-bound form of the empty create. base(session) binds the object to the given
        /// session before any server call.
        /// </summary>
        public LastDownloadSetupData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
            base(session)
        {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData()");
            }
            // Counter for attempts against the supplied session.
            int retries = 0;
            lock (LockObject) {
                // The limit comes from the supplied session.
                while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // Skips the create and probes when the supplied session is marked dead.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // Empty create through the supplied session's channel, then LoadData with
                        // the returned data.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        // Success leaves the constructor immediately.
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        // Retries after a communication failure.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        // Retries after a socket failure.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                    }
                    catch (System.Exception exception) {
                        // Logs with the session overload's name and rethrows.
                        Logger.DoLog("LastDownloadSetupData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data the server already delivered for a parent object, so no server call is made.
        /// The parent is set before LoadData, and the sub-object cache entry is added last, after
        /// LoadData has assigned the OID. This is the only internal constructor that passes true as
        /// the first SetParent flag.
        /// </summary>
        internal LastDownloadSetupData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
                base(session)

        {
            // Links the parent first, so it is already set when LoadData runs its base loading and
            // hooks.
            SetParent(parent, true, true);
            // Fills the fields and OID from the delivered data under the object lock.
            LoadData(data);
            // Registers with the parent's sub-object cache once the object is loaded.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data-and-parent constructor, but the object is also tied to a parent through
        /// the given association id and SetParent receives false as its first flag.
        /// </summary>
        internal LastDownloadSetupData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
                base(session)

        {
            // The first SetParent flag is false here, unlike the constructor without an
            // association id.
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after loading. OnUpdatedAssociation later sends it to
            // the server as an int.
            _aid = aid;
            // Cache registration comes after the OID and the association id are both set.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a create notification instead of from a data object. The base
        /// constructor receives the notification, and the fields are filled only from any update
        /// packets the notification carries.
        /// </summary>
        internal LastDownloadSetupData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
                base(session, notificationCreate)

        {
            SetParent(parent, false, true);
            // Sets the object type explicitly, because LoadData, which would otherwise set it, is
            // not called on this path.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LastDownloadSetupData);
            // A create notification may carry no update. In that case the fields keep their
            // initial values: empty strings, zero doubles and the default DateTime.
            if (notificationCreate.NotificationUpdate != null) {
                    // Applies each packet through the same version-aware path used for live update
                    // notifications.
                    ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even though no full data was fetched. For a resource object, a later
            // LoadData call then returns early without copying data.
            IsLoaded = true;
            // Registers with the parent's sub-object cache after the object is marked loaded.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a placeholder tied to a parent by association id, with no data and no server
        /// call. The fields keep their initial values, yet the object counts as loaded.
        /// </summary>
        internal LastDownloadSetupData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
                base(session)

        {
            SetParent(parent, false, true);
            // Sets the type directly, since no LoadData call does it on this path.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LastDownloadSetupData);
            _aid = aid;
            // Marked loaded without data, so a resource object created this way ignores later
            // LoadData calls.
            IsLoaded = true;
            // Registered with the parent's sub-object cache like the other internal constructors.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Typed entry point for loading from a base data object. Data of any other concrete type
        /// fails the as cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var concreteData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData;
            if (concreteData != null) {
                LoadData(concreteData);
            }
        }

        /// <summary>
        /// The method LoadData
        /// </summary>
        /// <param name="data">The LastDownloadSetupData which contains the values to be loaded.</param>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase.SetOid"/>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LastDownloadSetupData data)
        {
            // Held for the whole load, so setters and Reload on this object cannot run in between
            // and see partly copied fields.
            lock (LockObject) {
                // An already loaded resource object keeps its current values. The data is neither
                // copied nor cached again, and even Reload does not refresh it.
                if (IsLoaded == true && IsResourceObject) {
                    return;
                }
                // This log is written on every load, not only in debug mode.
                Logger.DoLog("Loading LastDownloadSetupData with OID: {0}", data.OID_Long);
                // Stays false while the fields are copied. If anything below throws, the object
                // remains marked as not loaded.
                IsLoaded = false;


                // A negative OID found in the session's MapOids is replaced by its mapped value.
                // Example: data.OID_Long = -7 with MapOids[-7] = 4021 makes the object and cache
                // use 4021. An unmapped negative OID is kept as is. The replacement is written
                // into the data object itself, so the caller sees it too.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID has to be set before base.LoadData and before the cache calls, because
                // the cache entries use OID_Long.
                SetOid(data.OID_Long);
                // Base-class loading runs before the typed fields are copied below.
                base.LoadData(data);
                // Every load registers the object as newly created, keyed by its current OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The values are assigned straight to the backing fields rather than through the
                // setters. That avoids a server round trip, a rollback entry and a transaction for
                // data that came from the server.
                _fieldLineDisplayPath = data.LineDisplayPath;
                _fieldSetupTimeStamp = data.SetupTimeStamp;
                _fieldMachineID = data.MachineID;
                _fieldDownloadTimeStamp = data.DownloadTimeStamp;
                _fieldLineTimeStamp = data.LineTimeStamp;
                _fieldLatestTimeStampOfVisionBlobs = data.LatestTimeStampOfVisionBlobs;
                _fieldLineControlServerIdent = data.LineControlServerIdent;
                _fieldDownloadableDeviceDataGUID = data.DownloadableDeviceDataGUID;
                _fieldDeviceSetupFullyTypedDisplayPath = data.DeviceSetupFullyTypedDisplayPath;
                // Resource objects are also registered in the static non-server cache, the same
                // cache used after deserialization.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // Sets the type after the fields are copied, so every load path through LoadData
                // leaves it set.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LastDownloadSetupData);
                // Hook for extra processing. It receives the raw data after all fields are copied
                // but before the object is marked loaded.
                OnLoadDataComplete(data);
                // Marked loaded only after every step above has completed.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Method to reload all of its own attributes.
        /// </summary>
        public override void Reload()
        {
            // Fetches the object's current data from the server using its OID, parent id and
            // server object id, and reloads it. There is no transaction scope, because nothing is
            // written to the server.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData.Reload()");
            }
            // Attempt counter for the reload call.
            int retries = 0;
            lock (LockObject) {
                // If every attempt fails with communication errors, Reload returns normally and
                // the fields keep their old values.
                while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // Probes the connection instead of calling when the session is marked
                        // dead.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // All three ids are sent. The server resolves the object within its parent
                        // and server object.
                        var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // Because of LoadData's early return, a loaded resource object keeps its
                        // current values even after a successful fetch.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        // Returns right after a successful load.
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        // Communication errors consume an attempt and the loop retries.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        // Socket errors are retried the same way.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                    }
                    catch (System.Exception exception) {
                        // Other errors are logged and rethrown to the caller.
                        Logger.DoLog("LastDownloadSetupData.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }
       
        /// <summary>
        /// LineDisplayPath
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>Special return values (if nullable): None</returns>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("LineDisplayPath")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string LineDisplayPath
        {
            // Returns the locally cached value with no server call. It reflects the last load,
            // setter or update notification.
            get
            {
                return _fieldLineDisplayPath;
            }
        
            // Setters in this class all share this pattern: an early return when unchanged, then
            // the server call, then the rollback entry, then the local update, all inside a
            // transaction and retry loop.
            set
            {
                // Equality is checked on the cached field, so assigning the current value costs no
                // server call, no rollback entry and no transaction. String equality is
                // case-sensitive: "Line1" and "line1" count as different.
                if (_fieldLineDisplayPath.Equals(value)) {
                    return;
                }
                // The transaction wraps the server change and the rollback entry together. The
                // commit happens only if no exception escapes.
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    // Holds the object lock across the server call and the field update, so
                    // concurrent reads of the field see either the old or the new value.
                    lock (LockObject) {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Probes the connection instead of sending while the session is
                                // marked dead and not initializing.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The server is updated first. If it throws, the rollback entry
                                // and the local field are not touched, so the local value stays
                                // consistent with the last accepted value.
                                GetChannel().set_LineDisplayPath_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Records the old value under this property's id before
                                // overwriting it. IUndo.Undo later restores that value by property
                                // id.
                                RollbackManager.Set(_fieldLineDisplayPath, PropertyId.LastDownloadSetupData_LineDisplayPath, this);
                                // The local field changes only after the server accepted the
                                // value.
                                _fieldLineDisplayPath = value;
                                SessionInstance.IsServiceAlive = true;
                                // break leaves the loop and the lock, and the commit follows.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exception) {
                                // Communication errors advance retries and the value is sent
                                // again.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception) {
                                // Socket errors advance retries in the same way.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Exception exception) {
                                // Other errors are logged and rethrown without a commit.
                                Logger.DoLog("LastDownloadSetupData:string LineDisplayPath: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // If retries ran out, nothing was sent, recorded or changed, but the commit
                    // still runs.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// SetupTimeStamp
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>System.Double</returns>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("SetupTimeStamp")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SetupTimeStamp
        {
            // Returns the cached double without a server call.
            get
            {
                return _fieldSetupTimeStamp;
            }
        
            set
            {
                // Uses double.Equals. Two NaN values compare equal, and 0.0 equals -0.0, so
                // replacing one with the other sends nothing to the server.
                if (_fieldSetupTimeStamp.Equals(value)) {
                    return;
                }
                // Wraps the server update and the rollback entry in one transaction.
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    lock (LockObject) {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Probes the connection while the session is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The server update comes before any local change, so a failed
                                // call leaves the cached value as it was.
                                GetChannel().set_SetupTimeStamp_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old double is passed to the rollback manager together with
                                // its property id, for Undo to restore later.
                                RollbackManager.Set(_fieldSetupTimeStamp, PropertyId.LastDownloadSetupData_SetupTimeStamp, this);
                                // The cache is updated only after the server call succeeded.
                                _fieldSetupTimeStamp = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exception) {
                                // Retried after a communication error.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception) {
                                // Retried after a socket error.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Exception exception) {
                                // Other errors are logged and rethrown.
                                Logger.DoLog("LastDownloadSetupData:double SetupTimeStamp: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commits the transaction after the loop.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// MachineID
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>Special return values (if nullable): None</returns>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("MachineID")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string MachineID
        {
            // Returns the cached machine id without a server call.
            get
            {
                return _fieldMachineID;
            }
        
            set
            {
                // Ordinal, case-sensitive comparison. "M1" replacing "m1" is sent to the server,
                // while an identical string returns immediately.
                if (_fieldMachineID.Equals(value)) {
                    return;
                }
                // The transaction scope covers the server call and the rollback entry.
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    lock (LockObject) {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Probes the connection while the session is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // Sent to the server with the object, parent and server object
                                // ids. Nothing changes locally if this call throws.
                                GetChannel().set_MachineID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Remembers the previous id so Undo can restore it.
                                RollbackManager.Set(_fieldMachineID, PropertyId.LastDownloadSetupData_MachineID, this);
                                // The local update happens only after the server accepted the
                                // value.
                                _fieldMachineID = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exception) {
                                // Communication errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception) {
                                // Socket errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Exception exception) {
                                // Other errors are logged and rethrown.
                                Logger.DoLog("LastDownloadSetupData:string MachineID: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commits after the loop ends.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// DownloadTimeStamp
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>System.DateTime</returns>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Time Stamp from current  time when last download occured.")]
        [System.ComponentModel.DefaultValue((string)null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.DateTime DownloadTimeStamp
        {
            // Returns the cached DateTime without a server call.
            get
            {
                return _fieldDownloadTimeStamp;
            }
        
            set
            {
                // DateTime.Equals compares ticks only and ignores DateTimeKind. A value with the
                // same ticks but a different Kind counts as unchanged and is not sent.
                if (_fieldDownloadTimeStamp.Equals(value)) {
                    return;
                }
                // The transaction covers the server call and the rollback entry.
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    lock (LockObject) {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Probes the connection while the session is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The DateTime is sent to the server before any local change.
                                GetChannel().set_DownloadTimeStamp_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Stores the previous DateTime with its property id for Undo.
                                RollbackManager.Set(_fieldDownloadTimeStamp, PropertyId.LastDownloadSetupData_DownloadTimeStamp, this);
                                // The local value changes only after the server accepted it.
                                _fieldDownloadTimeStamp = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exception) {
                                // Communication errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception) {
                                // Socket errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Exception exception) {
                                // Other errors are logged and rethrown.
                                Logger.DoLog("LastDownloadSetupData:System.DateTime DownloadTimeStamp: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commits after the loop ends.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// LineTimeStamp
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>System.Double</returns>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Time Stamp of line when last download occurred.")]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double LineTimeStamp
        {
            // Returns the cached double without a server call.
            get
            {
                return _fieldLineTimeStamp;
            }
        
            set
            {
                // Follows the same double equality rule as SetupTimeStamp: NaN matches NaN and 0.0
                // matches -0.0, so either case returns here.
                if (_fieldLineTimeStamp.Equals(value)) {
                    return;
                }
                // The transaction covers the server call and the rollback entry.
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    lock (LockObject) {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Probes the connection while the session is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // Sent to the server first, so a failure leaves the cache
                                // unchanged.
                                GetChannel().set_LineTimeStamp_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Keeps the old value for Undo under this property's id.
                                RollbackManager.Set(_fieldLineTimeStamp, PropertyId.LastDownloadSetupData_LineTimeStamp, this);
                                // The local value is updated after the server accepted it.
                                _fieldLineTimeStamp = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exception) {
                                // Communication errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception) {
                                // Socket errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Exception exception) {
                                // Other errors are logged and rethrown.
                                Logger.DoLog("LastDownloadSetupData:double LineTimeStamp: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commits after the loop ends.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// LatestTimeStampOfVisionBlobs
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>System.Double</returns>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Time Stamp")]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double LatestTimeStampOfVisionBlobs
        {
            // Returns the cached double without a server call.
            get
            {
                return _fieldLatestTimeStampOfVisionBlobs;
            }
        
            set
            {
                // An equal double, including NaN over NaN, skips the server call.
                if (_fieldLatestTimeStampOfVisionBlobs.Equals(value)) {
                    return;
                }
                // The transaction covers the server call and the rollback entry.
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    lock (LockObject) {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Probes the connection while the session is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The server call comes before the local update.
                                GetChannel().set_LatestTimeStampOfVisionBlobs_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Records the previous timestamp for Undo.
                                RollbackManager.Set(_fieldLatestTimeStampOfVisionBlobs, PropertyId.LastDownloadSetupData_LatestTimeStampOfVisionBlobs, this);
                                // The local update follows the successful server call.
                                _fieldLatestTimeStampOfVisionBlobs = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exception) {
                                // Communication errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception) {
                                // Socket errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Exception exception) {
                                // Other errors are logged and rethrown.
                                Logger.DoLog("LastDownloadSetupData:double LatestTimeStampOfVisionBlobs: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commits after the loop ends.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// LineControlServerIdent
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>Special return values (if nullable): None</returns>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Unique identifier of LC Server that downloaded the setup.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string LineControlServerIdent
        {
            // Returns the cached identifier without a server call.
            get
            {
                return _fieldLineControlServerIdent;
            }
        
            set
            {
                // Case-sensitive string comparison against the cached value. Only a real change
                // reaches the server.
                if (_fieldLineControlServerIdent.Equals(value)) {
                    return;
                }
                // The transaction covers the server call and the rollback entry.
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    lock (LockObject) {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Probes the connection while the session is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // Sent to the server before any local change.
                                GetChannel().set_LineControlServerIdent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Remembers the previous identifier for Undo.
                                RollbackManager.Set(_fieldLineControlServerIdent, PropertyId.LastDownloadSetupData_LineControlServerIdent, this);
                                // The local update follows a successful server call.
                                _fieldLineControlServerIdent = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exception) {
                                // Communication errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception) {
                                // Socket errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Exception exception) {
                                // Other errors are logged and rethrown.
                                Logger.DoLog("LastDownloadSetupData:string LineControlServerIdent: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commits after the loop ends.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// GIUD ot the last downloaded station/printer/... data. This GUID is used to identify the data on the station interface
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>Special return values (if nullable): None</returns>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("GIUD ot the last downloaded station/printer/... data. This GUID is used to identify the data on the station interface")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string DownloadableDeviceDataGUID
        {
            // The StationDataGUID getter returns this same field.
            get
            {
                return _fieldDownloadableDeviceDataGUID;
            }
        
            set
            {
                // Writes through StationDataGUID end up here too, so both properties share this
                // unchanged-value check.
                if (_fieldDownloadableDeviceDataGUID.Equals(value)) {
                    return;
                }
                // The transaction covers the server call and the rollback entry.
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    lock (LockObject) {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Probes the connection while the session is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // Sent to the server before the shared field changes.
                                GetChannel().set_DownloadableDeviceDataGUID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The rollback entry uses this property's id even when the change
                                // came through StationDataGUID, so Undo restores this field.
                                RollbackManager.Set(_fieldDownloadableDeviceDataGUID, PropertyId.LastDownloadSetupData_DownloadableDeviceDataGUID, this);
                                // Updating this field changes StationDataGUID as well.
                                _fieldDownloadableDeviceDataGUID = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exception) {
                                // Communication errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception) {
                                // Socket errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Exception exception) {
                                // Other errors are logged and rethrown.
                                Logger.DoLog("LastDownloadSetupData:string DownloadableDeviceDataGUID: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commits after the loop ends.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Fully typed display path of the setup for the downloadable device (Setup: ...;PrinterSetup:...)
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute"/>
        /// <seealso cref="System.ComponentModel.DefaultValueAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute"/>
        /// <returns>Special return values (if nullable): None</returns>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Fully typed display path of the setup for the downloadable device (Setup: ...;PrinterSetup:...)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string DeviceSetupFullyTypedDisplayPath
        {
            // SetupDisplayPath derives its value from this string by checking for and removing the
            // "Setup:" prefix.
            get
            {
                return _fieldDeviceSetupFullyTypedDisplayPath;
            }
        
            // Also reached through the SetupDisplayPath setter, which adds "Setup:" to the value
            // before calling here.
            set
            {
                // Compared with the cached path. Setting SetupDisplayPath to "A" when the path is
                // already "Setup:A" returns here.
                if (_fieldDeviceSetupFullyTypedDisplayPath.Equals(value)) {
                    return;
                }
                // The transaction covers the server call and the rollback entry.
                using (var transaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    lock (LockObject) {
                        while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // Probes the connection while the session is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                // The full typed path goes to the server before the local field
                                // changes.
                                GetChannel().set_DeviceSetupFullyTypedDisplayPath_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Records the previous full path for Undo, which also brings back
                                // the earlier SetupDisplayPath.
                                RollbackManager.Set(_fieldDeviceSetupFullyTypedDisplayPath, PropertyId.LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath, this);
                                // Once this field changes, SetupDisplayPath reads the new value.
                                _fieldDeviceSetupFullyTypedDisplayPath = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exception) {
                                // Communication errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exception) {
                                // Socket errors are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                            }
                            catch (System.Exception exception) {
                                // Other errors are logged and rethrown.
                                Logger.DoLog("LastDownloadSetupData:string DeviceSetupFullyTypedDisplayPath: Got exception!", Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Commits after the loop ends.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// OnUpdatedAssociation
        /// </summary>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope"/>
        /// <seealso cref="System.ServiceModel.CommunicationException"/>
        /// <seealso cref="System.Net.Sockets.SocketException"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association changed. It sends the stored
            // association id as an int, with no transaction and no local state change.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData.OnUpdatedAssociation()");
            }
            // Attempt counter for the notification call.
            int retries = 0;
            lock (LockObject) {
                // When the limit is reached, the method returns without an error and the server
                // has not been told.
                while(retries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // Probes the connection while the session is marked dead.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        // ServerObjectId is passed both as the first and as the third argument,
                        // with the parent id in between and the association id cast to int.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                        SessionInstance.IsServiceAlive = true;
                        // Returns right after the server acknowledged the call.
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException exception) {
                        // Communication errors are retried.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception) {
                        // Socket errors are retried.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, exception, SessionInstance);
                    }
                    catch (System.Exception exception) {
                        // Other errors are logged and rethrown.
                        Logger.DoLog("LastDownloadSetupData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the service channel for this object's session by interface name. Each operation
        /// calls it again, so a retry after a failure asks the session manager for the channel once
        /// more.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILastDownloadSetupData GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILastDownloadSetupData>("ILastDownloadSetupData", SessionInstance);
        }

        /// <summary>
        /// Explicit interface member. It returns the same session-bound channel that the operations
        /// in this class use.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        /// <summary>
        /// Method to do additional processing on notfications.
        /// </summary>
        /// <seealso cref="OnCustomProcessCreateNotification"/>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id is read from the notification. The switch has only a default
            // branch, so every create notification goes to the custom hook.
            var associaitonId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            switch(associaitonId) {
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Method to do additional processing of delete subobject notifications.
        /// </summary>
        /// <reutrn>True to delete the subobject.</reutrn>
        /// <seealso cref="OnCustomProcessDeleteSubObjectNotification"/>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The custom hook alone decides whether the sub-object is deleted.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Method to do additional processing of update notifications.
        /// </summary>
        /// <seealso cref="SetVersionAndUpdate"/>
        /// <seealso cref="OnCustomProcessUpdateNotification"/>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Applies server-side changes to the cached fields without a server call, a rollback
            // entry or a transaction. Each packet targets one property, and packets are applied in
            // the order given.
            foreach (var packet in notificationUpdate.Packets) {
                // The packet version goes to SetVersionAndUpdate, which handles the versioning for
                // each property.
                int version = packet.Version;
                // The dispatch is on the packet's integer property id, compared with this class's
                // PropertyId values cast to int.
                switch(packet.PropertyId_Int) {
                    case (int) PropertyId.LastDownloadSetupData_LineDisplayPath:
                        // The cast to string throws InvalidCastException if the packet carries a
                        // value of another type. A null value passes the cast.
                        SetVersionAndUpdate(PropertyId.LastDownloadSetupData_LineDisplayPath, version, ref _fieldLineDisplayPath, (System.String) packet.NewValue);
                        break;
                    case (int) PropertyId.LastDownloadSetupData_SetupTimeStamp:
                        // Unboxing to double needs a boxed double. A boxed int or float in
                        // NewValue throws InvalidCastException instead of being converted.
                        SetVersionAndUpdate(PropertyId.LastDownloadSetupData_SetupTimeStamp, version, ref _fieldSetupTimeStamp, (System.Double) packet.NewValue);
                        break;
                    case (int) PropertyId.LastDownloadSetupData_MachineID:
                        // The value is cast to string and passed with its version like the other
                        // string properties.
                        SetVersionAndUpdate(PropertyId.LastDownloadSetupData_MachineID, version, ref _fieldMachineID, (System.String) packet.NewValue);
                        break;
                    case (int) PropertyId.LastDownloadSetupData_DownloadTimeStamp:
                        // This property is assigned straight from the packet's DateTimeValue. No
                        // version is passed and SetVersionAndUpdate is not called.
                        _fieldDownloadTimeStamp = packet.DateTimeValue;
                        break;
                    case (int) PropertyId.LastDownloadSetupData_LineTimeStamp:
                        // Versioned update of the line timestamp; the value must be a boxed
                        // double.
                        SetVersionAndUpdate(PropertyId.LastDownloadSetupData_LineTimeStamp, version, ref _fieldLineTimeStamp, (System.Double) packet.NewValue);
                        break;
                    case (int) PropertyId.LastDownloadSetupData_LatestTimeStampOfVisionBlobs:
                        // Versioned update; the value must be a boxed double.
                        SetVersionAndUpdate(PropertyId.LastDownloadSetupData_LatestTimeStampOfVisionBlobs, version, ref _fieldLatestTimeStampOfVisionBlobs, (System.Double) packet.NewValue);
                        break;
                    case (int) PropertyId.LastDownloadSetupData_LineControlServerIdent:
                        // Versioned update of the identifier from a string value.
                        SetVersionAndUpdate(PropertyId.LastDownloadSetupData_LineControlServerIdent, version, ref _fieldLineControlServerIdent, (System.String) packet.NewValue);
                        break;
                    case (int) PropertyId.LastDownloadSetupData_DownloadableDeviceDataGUID:
                        // Updating this field also changes what StationDataGUID returns.
                        SetVersionAndUpdate(PropertyId.LastDownloadSetupData_DownloadableDeviceDataGUID, version, ref _fieldDownloadableDeviceDataGUID, (System.String) packet.NewValue);
                        break;
                    case (int) PropertyId.LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath:
                        // Updating this field also changes what SetupDisplayPath returns.
                        SetVersionAndUpdate(PropertyId.LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath, version, ref _fieldDeviceSetupFullyTypedDisplayPath, (System.String) packet.NewValue);
                        break;
                    default:
                        // Packets for property ids not listed above go to the custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
       
        /// <seealso cref="InternalFindObject"/>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widens the int OID to long, which is always exact, and uses the long overload.
            return FindObject((long)nOid);
        }

        /// <seealso cref="InternalFindObject"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Declared outside the try block so the finally block can log the outcome.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            // The start message is logged only in debug mode. The outcome messages in the finally
            // block are always written.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try {
                // Returns this object if its OID matches, and otherwise whatever the lookup hook
                // finds.
                result = InternalFindObject(nOid);
                return result;
            }
            catch (System.Exception exception) {
                // Errors are logged and rethrown. The finally block then still logs "did not
                // find", because result is still null.
                Logger.DoLog("LastDownloadSetupData.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally {
                // Reports the type name of the object found, or that nothing was found, whether
                // the lookup succeeded or failed.
                if (result != null) {
                    Logger.DoLog("LastDownloadSetupData[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else {
                    Logger.DoLog("LastDownloadSetupData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <seealso cref="InternalFindObjectDeep"/>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widens the int OID to long for the deep lookup.
            return FindObjectDeep((long)nOid);
        }

        /// <seealso cref="InternalFindObjectDeep"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Declared outside the try block so the finally block can read it.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try {
                // Matches this object first, then searches deeper through the deep lookup hook.
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (System.Exception exception) {
                // Logged and rethrown. The finally block then reports "did not find".
                Logger.DoLog("LastDownloadSetupData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally {
                // Always logs the outcome: the found type name, or that nothing was found.
                if (result != null) {
                    Logger.DoLog("LastDownloadSetupData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else {
                    Logger.DoLog("LastDownloadSetupData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <seealso cref="InternalGetChildServerObjects"/>
        /// <seealso cref="Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        /// dictServerObjects is null
        /// </exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try block, because the finally block reads
            // dictServerObjects.Count and would otherwise hit a null reference.
            if (dictServerObjects == null) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            // Logged only in debug mode.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try { 
                // The dictionary is filled in place by the internal method, one hierarchy level
                // below the value passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
                return;
            }
            catch (System.Exception exception) {
                // Logged and rethrown. The finally block still reports the dictionary's size.
                Logger.DoLog("LastDownloadSetupData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally {
                // The count covers every entry in the dictionary, including any the caller put
                // there before this call.
                Logger.DoLog("LastDownloadSetupData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <seealso cref="InternalGetChildSubObjects"/>
        /// <seealso cref="Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        /// childObjects is null
        /// </exception>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected before any work is done.
            if (childObjects == null) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                // Adds this object first, then its sub-objects, to the caller's list.
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exception) {
                // Logged and rethrown.
                Logger.DoLog("LastDownloadSetupData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <seealso cref="InternalFindServerObject"/>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id to long.
            return FindServerObject((long)nServerObjectId);
        }

        /// <seealso cref="InternalFindServerObject"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Declared outside the try block so the finally block can log the outcome.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting LastDownloadSetupData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try {
                // The lookup is done entirely by the hook. There is no self-match here, unlike the
                // OID lookups.
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (System.Exception exception) {
                // Logged and rethrown. The finally block then reports "did not find".
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LastDownloadSetupData.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                throw;
            }
            finally {
                // Always logs the outcome: the found type name, or that nothing was found.
                if (result != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LastDownloadSetupData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LastDownloadSetupData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <seealso cref="InternalIsReferencedInHierarchy"/>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <seealso cref="InternalFindServerObject"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts as false, so a failed call is logged in the finally block as returning false.
            bool result = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting LastDownloadSetupData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try {
                // True if the OID is this object's own OID, and otherwise the hook's answer.
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (System.Exception exception) {
                // Logged and rethrown.
                Logger.DoLog("LastDownloadSetupData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally {
                // Logs the result on every path.
                Logger.DoLog("LastDownloadSetupData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
        }

        /// <summary>
        /// Restores a value recorded by a setter's RollbackManager.Set call by writing the backing
        /// field directly, without a server call. Only the first entry of the operation is read.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property in the undo operation is handled here.
            var undoProperty = operation[0];
            var propertyId = undoProperty.Id;
            var value = undoProperty.Value;
            // Each case assigns the recorded value back to the matching field. Ids not listed go
            // to the custom undo hook.
            switch(propertyId) {
                case PropertyId.LastDownloadSetupData_LineDisplayPath:
                    // Logs the current value and the recorded value with the tag "Undo".
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineDisplayPath + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    System.String valueLineDisplayPath = _fieldLineDisplayPath;
                    // The cast to string accepts null, so a recorded null is restored as null.
                    _fieldLineDisplayPath = (System.String) value;
                    value = valueLineDisplayPath;
                    break;
                case PropertyId.LastDownloadSetupData_SetupTimeStamp:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSetupTimeStamp + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object valueSetupTimeStamp = _fieldSetupTimeStamp;
                    // Unboxing needs a boxed double. A null value here throws
                    // NullReferenceException.
                    _fieldSetupTimeStamp = (double) value;
                    value = valueSetupTimeStamp;
                    break;
                case PropertyId.LastDownloadSetupData_MachineID:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMachineID + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    System.String valueMachineID = _fieldMachineID;
                    // Restores the recorded machine id.
                    _fieldMachineID = (System.String) value;
                    value = valueMachineID;
                    break;
                case PropertyId.LastDownloadSetupData_DownloadTimeStamp:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDownloadTimeStamp + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object valueDownloadTimeStamp = _fieldDownloadTimeStamp;
                    // Unboxing needs a boxed DateTime.
                    _fieldDownloadTimeStamp = (System.DateTime) value;
                    value = valueDownloadTimeStamp;
                    break;
                case PropertyId.LastDownloadSetupData_LineTimeStamp:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineTimeStamp + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object valueLineTimeStamp = _fieldLineTimeStamp;
                    // Unboxing needs a boxed double.
                    _fieldLineTimeStamp = (double) value;
                    value = valueLineTimeStamp;
                    break;
                case PropertyId.LastDownloadSetupData_LatestTimeStampOfVisionBlobs:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLatestTimeStampOfVisionBlobs + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object valueLatestTimeStampOfVisionBlobs = _fieldLatestTimeStampOfVisionBlobs;
                    // Unboxing needs a boxed double.
                    _fieldLatestTimeStampOfVisionBlobs = (double) value;
                    value = valueLatestTimeStampOfVisionBlobs;
                    break;
                case PropertyId.LastDownloadSetupData_LineControlServerIdent:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineControlServerIdent + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    System.String valueLineControlServerIdent = _fieldLineControlServerIdent;
                    // Restores the recorded identifier.
                    _fieldLineControlServerIdent = (System.String) value;
                    value = valueLineControlServerIdent;
                    break;
                case PropertyId.LastDownloadSetupData_DownloadableDeviceDataGUID:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDownloadableDeviceDataGUID + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    System.String valueDownloadableDeviceDataGUID = _fieldDownloadableDeviceDataGUID;
                    // Restoring this field also restores StationDataGUID.
                    _fieldDownloadableDeviceDataGUID = (System.String) value;
                    value = valueDownloadableDeviceDataGUID;
                    break;
                case PropertyId.LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDeviceSetupFullyTypedDisplayPath + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    System.String valueDeviceSetupFullyTypedDisplayPath = _fieldDeviceSetupFullyTypedDisplayPath;
                    // Restoring this field also restores SetupDisplayPath.
                    _fieldDeviceSetupFullyTypedDisplayPath = (System.String) value;
                    value = valueDeviceSetupFullyTypedDisplayPath;
                    break;
                default:
                    // Property ids not listed above are passed to the custom undo hook.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }

        /// <seealso cref="OnCustomInternalFindObject"/>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widens the int OID to long.
            return InternalFindObject((long)nOid);
        }

        /// <seealso cref="OnInternalFindObject"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try {
                // A matching OID returns this object without calling the hook.
                if (OID_Long == nOid) {
                    return this;
                }
                // Any other OID is passed on to the lookup hook.
                return OnInternalFindObject(nOid);
            }
            catch (System.Exception exception) {
                // Logged and rethrown.
                Logger.DoLog("LastDownloadSetupData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <seealso cref="OnCustomInternalFindObjectDeep"/>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID to long.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <seealso cref="OnInternalFindObjectDeep"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try {
                // This object matches its own OID before the deep search starts.
                if (OID_Long == nOid) {
                    return this;
                }
                // Other OIDs are passed on to the deep lookup hook.
                return OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception exception) {
                // Logged and rethrown.
                Logger.DoLog("LastDownloadSetupData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <seealso cref="OnCustomInternalFindServerObject"/>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int id to long.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <seealso cref="OnInternalFindServerObject"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try { 
                // There is no self-check, since this class derives from a non-server base. The
                // hook alone resolves server object ids.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exception) {
                // Logged and rethrown.
                Logger.DoLog("LastDownloadSetupData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <seealso cref="OnCustomInternalGetChildServerObjects"/>
        /// <seealso cref="OnInternalGetChildServerObjects"/>
        /// <seealso cref="Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try {
                // The level is raised by one before the hook runs. It is passed by value, so the
                // caller's variable does not change. Example: a call with level 0 gives the hook
                // level 1.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exception) {
                // Logged and rethrown.
                Logger.DoLog("LastDownloadSetupData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <seealso cref="OnCustomInternalGetChildSubObjects"/>
        /// <seealso cref="OnInternalGetChildSubObjects"/>
        /// <seealso cref="Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try {
                // This object goes into the list before its sub-objects. The list does not remove
                // duplicates, so a repeated call adds this object again.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exception) {
                // Logged and rethrown.
                Logger.DoLog("LastDownloadSetupData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <seealso cref="OnCustomInternalIsReferencedInHierarchy"/>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <seealso cref="OnInternalIsReferencedInHierarchy"/>
        /// <seealso cref="Cyretix.As.Oib.Common.Proxy.Logging.Logger"/>
        /// <exception cref="System.Exception">
        /// Error in communicating with the server.
        /// </exception>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try {
                // An OID equal to this object's own OID counts as referenced.
                if (OID_Long == nOid) {
                    return true;
                }
                // Otherwise the hook decides.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exception) {
                // Logged and rethrown.
                Logger.DoLog("LastDownloadSetupData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
}
