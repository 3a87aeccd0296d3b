/*
 * Client-side proxy for one last-download record. Each public property returns a cached field, and
 * each setter first sends the new value to the server through the ILastDownloadRecipeData channel,
 * then records the old value with RollbackManager, and only then overwrites the field.
 * Constructors either ask the server to create the object or receive a data contract or
 * notification from other proxy code, and every data-bearing path ends in LoadData. Server pushes
 * arrive through ProcessUpdateNotification and local undo through IUndo.Undo. Every remote call
 * locks LockObject and runs a retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContractArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataContractBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizIntf = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This object stores information about the last download (scheduler)
    /// </summary>
    [Serializable]
    public sealed class LastDownloadRecipeData : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {

        #region private fields

        /// <summary>
        /// String fields start as "" rather than null, so the Equals short-circuit in each setter
        /// can run before LoadData has filled them; after LoadData they hold whatever the data
        /// contract carried.
        /// </summary>
        private string _fieldRecipeDisplayPath = ""; // Recipe
        /// <summary>
        /// Has no initializer, so until LoadData runs this is default(DateTime), the tick count
        /// zero, and a setter call with that same value is treated as no change.
        /// </summary>
        private System.DateTime _fieldDownloadTimeStamp; // Recipe
        /// <summary>
        /// Starts at 0, the same value the DefaultValue attribute on RecipeTimeStamp declares.
        /// </summary>
        private double _fieldRecipeTimeStamp = 0; // Recipe
        private string _fieldProductionScheduleDisplayName = ""; // Production Schedule
        /// <summary>
        /// Held as a plain string; nothing in this class parses or checks it.
        /// </summary>
        private string _fieldProductionScheduleElementID = ""; // Production Schedule
        private string _fieldJobDisplayName = "";
        private string _fieldLineDisplayName = "";
        /// <summary>
        /// Also read and written through StationDataGUID, which forwards to
        /// DownloadableDeviceDataGUID, so both names share this one field and one rollback id.
        /// </summary>
        private string _fieldDownloadableDeviceDataGUID = ""; // Guid which identifies the downloaded device data
        private string _fieldLineJobGUID = ""; // Guid which identifies the jobs downloaded to a given line
        /// <summary>
        /// Defaults to false, matching the DefaultValue(false) attribute on IsStopped; only
        /// LoadData, the setter, an update notification or Undo change it.
        /// </summary>
        private bool _fieldIsStopped = false; // lock status (Scheduling!)
        private bool _fieldIsDeactivated = false; // deactivation status (Scheduling!)
        /// <summary>
        /// Initialized to Single so a freshly constructed proxy matches the DefaultValue attribute
        /// on ConveyorMode before any server data is loaded.
        /// </summary>
        private ProxyBizTypes.ConveyorMode _fieldConveyorMode = ProxyBizTypes.ConveyorMode.Single; // conveyor mode status (Scheduling!)
        /// <summary>
        /// This field and _fieldDownloadMode have no initializer, so they hold the enum value whose
        /// number is zero until LoadData casts the contract's integer into them.
        /// </summary>
        private ProxyBizTypes.RecipeDownloadTeachMode _fieldTeachMode; // teach mode (Scheduling!)
        private ProxyBizTypes.RecipeDownloadMode _fieldDownloadMode; // download mode (Scheduling!)
        /// <summary>
        /// Neither of the two client fields has a constructor parameter; their values come only
        /// from server data, update notifications, Undo or their own setters.
        /// </summary>
        private string _fieldClientComputerName = ""; // client computer which triggered the download
        private string _fieldClientApplicationName = ""; // client application which triggered the download

        #endregion private fields

        #region public properties

        /// <summary>
        /// Display Path of last downloaded Recipe
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Display Path of last downloaded Recipe")]
        public string RecipeDisplayPath
        {
            // Returns the cached field without a server round trip; the value is whatever
            // LoadData, the setter, an update notification or Undo last stored.
            get
            {
                return _fieldRecipeDisplayPath;
            }
            set
            {
                // Tags every log line written during this setter, including retry handling, with
                // the property name for the lifetime of the using block.
                using (new Log4NetRuntimeContextScope("set_string RecipeDisplayPath"))
                {
                    // Skips the whole remote round trip when nothing changes. A null value is
                    // never equal to a non-empty field, so it goes on to the server call.
                    if (_fieldRecipeDisplayPath.Equals(value))
                    {
                        return;
                    }
                    // Opens a session-level transaction that is committed only after the retry
                    // loop ends; if an exception escapes the loop, the using block disposes the
                    // scope without reaching Commit.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        // The counter is local to this one assignment, so each property set starts
                        // with a full retry budget; it is passed by ref so the helper methods can
                        // move it toward the limit.
                        int retryAttempts = 0;
                        // Serializes this setter with LoadData, Reload, Undo-free remote
                        // operations and the other setters on the same instance. Monitor locks are
                        // re-entrant, so LoadData's own lock on the same object does not deadlock
                        // when reached from here.
                        lock (LockObject)
                        {
                            // Ends either through the break after a successful call or when
                            // retryAttempts reaches the session limit. Only the ref updates made
                            // by the ReliableChannelHelper calls move the counter.
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is still initializing, the call is
                                    // attempted even if the service is not marked alive, so
                                    // liveness probing is skipped during startup.
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        // ForceCheckAlive receives the counter by ref, and
                                        // continue sends control back to the while condition, so
                                        // both the attempt limit and the liveness flag are
                                        // re-evaluated before another try.
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The server call runs before any local change, so a failing
                                    // call leaves the cached field and the rollback log untouched.
                                    // The object is addressed by OID_Long, ParentId_Long and
                                    // ServerObjectId.
                                    GetChannel().set_RecipeDisplayPath_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // Records the old value only after the server accepted the new
                                    // one and before the field is overwritten, so an undo restores
                                    // exactly the value that was replaced.
                                    RollbackManager.Set(_fieldRecipeDisplayPath, Proxy.Types.PropertyId.LastDownloadRecipeData_RecipeDisplayPath, this);
                                    _fieldRecipeDisplayPath = value;
                                    // A successful call proves the channel works, so the session
                                    // flag is set to alive for later callers that test
                                    // IsServiceAlive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    // Communication failures do not leave the loop; the helper
                                    // updates retryAttempts by ref and the loop tries again until
                                    // the limit is reached.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    // Socket errors get the same retry treatment as WCF
                                    // communication errors.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Any other exception is logged and rethrown unchanged, so the
                                    // field stays at its old value and the transaction scope is
                                    // disposed without Commit.
                                    Logger.DoLog("LastDownloadRecipeData:string RecipeDisplayPath: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Reached after a successful call or when the loop has used up its
                        // attempts; in the second case no exception is raised here and the field
                        // still holds its previous value.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Time Stamp from current  time when last download occurred.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(null)]
        [ProxyArch.Attributes.Documentation("Time Stamp from current  time when last download occurred.")]
        public System.DateTime DownloadTimeStamp
        {
            get
            {
                // Returns the cached timestamp; update notifications write this field directly,
                // without the version check the other properties use.
                return _fieldDownloadTimeStamp;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_System.DateTime DownloadTimeStamp"))
                {
                    // DateTime.Equals compares ticks only and ignores Kind, so a value with the
                    // same ticks but a different Kind, such as local versus UTC, counts as
                    // unchanged and no server call is made.
                    if (_fieldDownloadTimeStamp.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The DateTime is passed to the server as given, with no
                                    // conversion between local and universal time.
                                    GetChannel().set_DownloadTimeStamp_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    // The old timestamp is boxed into the rollback entry; Undo
                                    // unboxes it with a DateTime cast.
                                    RollbackManager.Set(_fieldDownloadTimeStamp, Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadTimeStamp, this);
                                    _fieldDownloadTimeStamp = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:System.DateTime DownloadTimeStamp: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Time Stamp of recipe when last download occurred.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(0)]
        [ProxyArch.Attributes.Documentation("Time Stamp of recipe when last download occurred.")]
        public double RecipeTimeStamp
        {
            get
            {
                return _fieldRecipeTimeStamp;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double RecipeTimeStamp"))
                {
                    // double.Equals treats NaN as equal to NaN, so setting NaN twice sends it
                    // once. Values that differ only in the last bit, such as 0.1 + 0.2 against
                    // 0.3, are not equal and trigger a server call.
                    if (_fieldRecipeTimeStamp.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The double goes to the server unchanged; no rounding or
                                    // range check happens in this setter.
                                    GetChannel().set_RecipeTimeStamp_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldRecipeTimeStamp, Proxy.Types.PropertyId.LastDownloadRecipeData_RecipeTimeStamp, this);
                                    _fieldRecipeTimeStamp = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:double RecipeTimeStamp: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Display Name of the Production Schedule that was downloaded.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Display Name of the Production Schedule that was downloaded.")]
        public string ProductionScheduleDisplayName
        {
            get
            {
                return _fieldProductionScheduleDisplayName;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string ProductionScheduleDisplayName"))
                {
                    // The RangeValue(200) attribute is metadata only; this setter does not check
                    // the length, so any string reaches the server call.
                    if (_fieldProductionScheduleDisplayName.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // Same call pattern as the other setters: a failure here
                                    // leaves both the rollback log and the cached name unchanged.
                                    GetChannel().set_ProductionScheduleDisplayName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldProductionScheduleDisplayName, Proxy.Types.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName, this);
                                    _fieldProductionScheduleDisplayName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:string ProductionScheduleDisplayName: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Production Schedule element ID of the last downloaded recipe.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Production Schedule element ID of the last downloaded recipe.")]
        public string ProductionScheduleElementID
        {
            get
            {
                return _fieldProductionScheduleElementID;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string ProductionScheduleElementID"))
                {
                    // Same equality short-circuit; the value is compared as an ordinal,
                    // case-sensitive string, so differing only in case still counts as a change.
                    if (_fieldProductionScheduleElementID.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The element ID is stored as an opaque string; no lookup
                                    // against a production schedule happens here.
                                    GetChannel().set_ProductionScheduleElementID_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldProductionScheduleElementID, Proxy.Types.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID, this);
                                    _fieldProductionScheduleElementID = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:string ProductionScheduleElementID: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Display Name of the Job
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Display Name of the Line")]
        public string JobDisplayName
        {
            get
            {
                return _fieldJobDisplayName;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string JobDisplayName"))
                {
                    // Compared with string.Equals, so "Job1" and "job1" are different values and
                    // the second would be sent to the server.
                    if (_fieldJobDisplayName.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // Sent under this object's own identifiers; the job itself is
                                    // not resolved or validated in this proxy.
                                    GetChannel().set_JobDisplayName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldJobDisplayName, Proxy.Types.PropertyId.LastDownloadRecipeData_JobDisplayName, this);
                                    _fieldJobDisplayName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:string JobDisplayName: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Display Name of the Line
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(200)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Display Name of the Line")]
        public string LineDisplayName
        {
            get
            {
                return _fieldLineDisplayName;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string LineDisplayName"))
                {
                    // Ordinal string comparison, as in the other string setters.
                    if (_fieldLineDisplayName.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // Only the display text is stored; no line object is looked up
                                    // or cached here.
                                    GetChannel().set_LineDisplayName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldLineDisplayName, Proxy.Types.PropertyId.LastDownloadRecipeData_LineDisplayName, this);
                                    _fieldLineDisplayName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:string LineDisplayName: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// GIUD ot the last downloaded station/printer ... data. This GUID is used to identify the data on the station interface
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("GIUD ot the last downloaded station/printer ... data. This GUID is used to identify the data on the station interface")]
        public string DownloadableDeviceDataGUID
        {
            get
            {
                return _fieldDownloadableDeviceDataGUID;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string DownloadableDeviceDataGUID"))
                {
                    // Whatever is assigned here, directly or through StationDataGUID, is compared
                    // and sent as plain text.
                    if (_fieldDownloadableDeviceDataGUID.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The value is not parsed as a GUID before sending; any
                                    // string, including an empty one, reaches the server call.
                                    GetChannel().set_DownloadableDeviceDataGUID_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldDownloadableDeviceDataGUID, Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID, this);
                                    _fieldDownloadableDeviceDataGUID = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:string DownloadableDeviceDataGUID: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// GUID of the last downloaded station data; forwards to DownloadableDeviceDataGUID
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("GIUD of the last downloaded station data. This GUID is used to identify the data on the station interface")]
        public string StationDataGUID
        {
            get
            {
                // Reads the same field as DownloadableDeviceDataGUID by going through that
                // property's getter.
                return DownloadableDeviceDataGUID;
            }
            set
            {
                // Forwards to the DownloadableDeviceDataGUID setter, so assigning here does the
                // full server round trip and records the rollback under the
                // DownloadableDeviceDataGUID property id, not a separate one.
                DownloadableDeviceDataGUID = value;
            }
        }

        /// <summary>
        /// GUID that identifies uniquely a download of a job to a production line
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("GUID that identifies uniquely a download of a job to a production line")]
        public string LineJobGUID
        {
            get
            {
                return _fieldLineJobGUID;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string LineJobGUID"))
                {
                    // Ordinal comparison; a repeated assignment of the same GUID text costs no
                    // server call.
                    if (_fieldLineJobGUID.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // Stored and sent as text; no GUID formatting or parsing
                                    // happens in this proxy.
                                    GetChannel().set_LineJobGUID_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldLineJobGUID, Proxy.Types.PropertyId.LastDownloadRecipeData_LineJobGUID, this);
                                    _fieldLineJobGUID = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:string LineJobGUID: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the production of a recipe on a line has been stopped
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(false)]
        [ProxyArch.Attributes.Documentation("Determines whether the production of a recipe on a line has been stopped")]
        public bool IsStopped
        {
            get
            {
                return _fieldIsStopped;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsStopped"))
                {
                    // For a bool this short-circuit means setting true on an already stopped
                    // record sends nothing; only a real flip from false to true or back reaches
                    // the server.
                    if (_fieldIsStopped.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The flag is sent first; the cached value flips only after
                                    // the server call succeeds.
                                    GetChannel().set_IsStopped_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldIsStopped, Proxy.Types.PropertyId.LastDownloadRecipeData_IsStopped, this);
                                    _fieldIsStopped = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:bool IsStopped: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the production of a recipe on a line has been deactivated
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(false)]
        [ProxyArch.Attributes.Documentation("Determines whether the production of a recipe on a line has been stopped")]
        public bool IsDeactivated
        {
            get
            {
                return _fieldIsDeactivated;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsDeactivated"))
                {
                    // Same bool short-circuit as IsStopped: assigning the current value does not
                    // contact the server.
                    if (_fieldIsDeactivated.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The deactivation flag is independent of IsStopped; nothing
                                    // here couples the two.
                                    GetChannel().set_IsDeactivated_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldIsDeactivated, Proxy.Types.PropertyId.LastDownloadRecipeData_IsDeactivated, this);
                                    _fieldIsDeactivated = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:bool IsDeactivated: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Determines which conveyor mode was active when the recipe was downloaded.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(ProxyBizTypes.ConveyorMode.Single)]
        [ProxyArch.Attributes.Documentation("Determines which conveyor mode was active when the recipe was downloaded.")]
        public ProxyBizTypes.ConveyorMode ConveyorMode
        {
            get
            {
                return _fieldConveyorMode;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ConveyorMode ConveyorMode"))
                {
                    // Enum Equals compares the underlying values, so assigning the current mode is
                    // a no-op.
                    if (_fieldConveyorMode.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The contract carries the mode as an int, so the enum is cast
                                    // to its numeric value for the call; LoadData casts it back,
                                    // and an integer with no named member still becomes a valid
                                    // enum value of that type.
                                    GetChannel().set_ConveyorMode_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                    // The enum, not its integer, is stored in the rollback entry,
                                    // matching the enum cast Undo applies.
                                    RollbackManager.Set(_fieldConveyorMode, Proxy.Types.PropertyId.LastDownloadRecipeData_ConveyorMode, this);
                                    _fieldConveyorMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:ProxyBizTypes.ConveyorMode ConveyorMode: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Teach mode for job download
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(ProxyBizTypes.RecipeDownloadTeachMode.TeachDuringProduction)]
        [ProxyArch.Attributes.Documentation("Teach mode for job download")]
        public ProxyBizTypes.RecipeDownloadTeachMode TeachMode
        {
            get
            {
                return _fieldTeachMode;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.RecipeDownloadTeachMode TeachMode"))
                {
                    // Assigning the current teach mode returns early without a server call.
                    if (_fieldTeachMode.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // Sent as its integer value through the _Int_ variant of the
                                    // channel method, like the other enum properties.
                                    GetChannel().set_TeachMode_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldTeachMode, Proxy.Types.PropertyId.LastDownloadRecipeData_TeachMode, this);
                                    _fieldTeachMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:ProxyBizTypes.RecipeDownloadTeachMode TeachMode: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Determines in which mode the recipe has been down loaded (e.g. linewise, stationwise, automatically)
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(ProxyBizTypes.RecipeDownloadMode.Undefined)]
        [ProxyArch.Attributes.Documentation("Determines in which mode the recipe has been down loaded (e.g. linewise, stationwise, automatically)")]
        public ProxyBizTypes.RecipeDownloadMode DownloadMode
        {
            get
            {
                return _fieldDownloadMode;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.RecipeDownloadMode DownloadMode"))
                {
                    // Assigning the current download mode returns early without a server call.
                    if (_fieldDownloadMode.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The integer form of the enum goes over the wire; the
                                    // rollback entry keeps the enum itself.
                                    GetChannel().set_DownloadMode_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)value);
                                    RollbackManager.Set(_fieldDownloadMode, Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadMode, this);
                                    _fieldDownloadMode = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:ProxyBizTypes.RecipeDownloadMode DownloadMode: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Client computer name where the download was triggered at the LC Server.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("Client computer name where the download was triggered at the LC Server.")]
        public string ClientComputerName
        {
            get
            {
                return _fieldClientComputerName;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string ClientComputerName"))
                {
                    // No constructor sets this value; apart from this setter it changes only
                    // through LoadData, notifications or Undo.
                    if (_fieldClientComputerName.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The RangeValue(50) attribute is not enforced here; any
                                    // string length is passed to the server.
                                    GetChannel().set_ClientComputerName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldClientComputerName, Proxy.Types.PropertyId.LastDownloadRecipeData_ClientComputerName, this);
                                    _fieldClientComputerName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:string ClientComputerName: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The client application which triggered the download at the LC Server.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.RangeValue(50)]
        [System.ComponentModel.DefaultValue("")]
        [ProxyArch.Attributes.Documentation("The client application which triggered the download at the LC Server.")]
        public string ClientApplicationName
        {
            get
            {
                return _fieldClientApplicationName;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string ClientApplicationName"))
                {
                    // Same ordinal short-circuit as the other string properties.
                    if (_fieldClientApplicationName.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // After success the old value is logged for rollback and the
                                    // cache updated, in that order, as in every other setter.
                                    GetChannel().set_ClientApplicationName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    RollbackManager.Set(_fieldClientApplicationName, Proxy.Types.PropertyId.LastDownloadRecipeData_ClientApplicationName, this);
                                    _fieldClientApplicationName = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("LastDownloadRecipeData:string ClientApplicationName: Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        #endregion public properties

        #region Constructors

        #region Initial data Constructors

        #region Simplified overload
        /// <summary>
        /// Simplified overload
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadRecipeData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LastDownloadRecipeData(
            string strRecipeDisplayPath,
            DateTime? objDownloadTimeStamp,
            double? dRecipeTimeStamp,
            string strProductionScheduleDisplayName,
            string strProductionScheduleElementID,
            string strJobDisplayName,
            string strLineDisplayName,
            string strDownloadableDeviceDataGUID,
            string strLineJobGUID,
            bool? bIsStopped,
            bool? bIsDeactivated,
            ProxyBizTypes.ConveyorMode? objConveyorMode,
            ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,
            ProxyBizTypes.RecipeDownloadMode? objDownloadMode
            )
        {
                // Uses the parameterless base constructor, so SessionInstance is whatever that
                // base provides when no session is passed.
                using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("LastDownloadRecipeData"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        // The argument names and casts appear only as literal text in this
                        // message; the actual argument values are not logged.
                        Logger.DoLog("Starting LastDownloadRecipeData" + "(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strDownloadableDeviceDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objTeachMode,(DataContractBizTypes.RecipeDownloadMode)(int)objDownloadMode)");
                    }
                    // Unlike the parameterless constructors, the initial-data path runs inside a
                    // TransactionScope that is committed after the loop.
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // A fresh data contract is built on every attempt, so a retry
                                    // after a communication error starts again from the
                                    // constructor arguments.
                                    DataContractBizObjects.LastDownloadRecipeData data = new DataContractBizObjects.LastDownloadRecipeData();
                                    // Each nullable argument is copied only when it has a value; a
                                    // null argument leaves that contract member as the contract's
                                    // own constructor set it. ClientComputerName and
                                    // ClientApplicationName are never set here.
                                    if (strRecipeDisplayPath != null)
                                    {
                                        data.RecipeDisplayPath = strRecipeDisplayPath;
                                    }
                                    if (objDownloadTimeStamp != null)
                                    {
                                        data.DownloadTimeStamp = objDownloadTimeStamp.Value;
                                    }
                                    if (dRecipeTimeStamp != null)
                                    {
                                        data.RecipeTimeStamp = dRecipeTimeStamp.Value;
                                    }
                                    if (strProductionScheduleDisplayName != null)
                                    {
                                        data.ProductionScheduleDisplayName = strProductionScheduleDisplayName;
                                    }
                                    if (strProductionScheduleElementID != null)
                                    {
                                        data.ProductionScheduleElementID = strProductionScheduleElementID;
                                    }
                                    if (strJobDisplayName != null)
                                    {
                                        data.JobDisplayName = strJobDisplayName;
                                    }
                                    if (strLineDisplayName != null)
                                    {
                                        data.LineDisplayName = strLineDisplayName;
                                    }
                                    if (strDownloadableDeviceDataGUID != null)
                                    {
                                        data.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
                                    }
                                    if (strLineJobGUID != null)
                                    {
                                        data.LineJobGUID = strLineJobGUID;
                                    }
                                    if (bIsStopped != null)
                                    {
                                        data.IsStopped = bIsStopped.Value;
                                    }
                                    if (bIsDeactivated != null)
                                    {
                                        data.IsDeactivated = bIsDeactivated.Value;
                                    }
                                    // The three enum arguments are stored in the contract as
                                    // integers through the _Int members.
                                    if (objConveyorMode != null)
                                    {
                                        data.ConveyorMode_Int = (int)objConveyorMode.Value;
                                    }
                                    if (objTeachMode != null)
                                    {
                                        data.TeachMode_Int = (int)objTeachMode.Value;
                                    }
                                    if (objDownloadMode != null)
                                    {
                                        data.DownloadMode_Int = (int)objDownloadMode.Value;
                                    }
                                    // The server creates the object from the initial data and
                                    // returns its contract, which LoadData copies into this
                                    // proxy's fields and OID. LoadData takes LockObject again,
                                    // which is allowed because the lock is re-entrant.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // Non-communication failures are logged with the full
                                    // signature and rethrown, so construction fails and the scope
                                    // is disposed without Commit.
                                    Logger.DoLog("LastDownloadRecipeData" + "(string strRecipeDisplayPath,System.DateTime? objDownloadTimeStamp,double? dRecipeTimeStamp,string strProductionScheduleDisplayName,string strProductionScheduleElementID,string strJobDisplayName,string strLineDisplayName,string strDownloadableDeviceDataGUID,string strLineJobGUID,bool? bIsStopped,bool? bIsDeactivated,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,ProxyBizTypes.RecipeDownloadMode? objDownloadMode)" + ": Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // Also reached when the retry limit is used up without success; the proxy
                        // then keeps its field initializers and no exception is raised at this
                        // point.
                        transactionScope.Commit();
                    }
                }
        }

        #endregion Simplified overload

        #region Normal overload
        /// <summary>
        /// Normal overload
        /// </summary>
        public LastDownloadRecipeData(
            string strRecipeDisplayPath,
            DateTime? objDownloadTimeStamp,
            double? dRecipeTimeStamp,
            string strProductionScheduleDisplayName,
            string strProductionScheduleElementID,
            string strJobDisplayName,
            string strLineDisplayName,
            string strDownloadableDeviceDataGUID,
            string strLineJobGUID,
            bool? bIsStopped,
            bool? bIsDeactivated,
            ProxyBizTypes.ConveyorMode? objConveyorMode,
            ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,
            ProxyBizTypes.RecipeDownloadMode? objDownloadMode,
            ProxyArch.Objects.Session session
            ) : base(session)
        {
                // Same steps as the session-less overload, but the passed session goes to the base
                // constructor, so SessionInstance, the channel and the retry limit all come from
                // that session.
                using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("LastDownloadRecipeData"))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting LastDownloadRecipeData" + "(strRecipeDisplayPath,objDownloadTimeStamp,dRecipeTimeStamp,strProductionScheduleDisplayName,strProductionScheduleElementID,strJobDisplayName,strLineDisplayName,strDownloadableDeviceDataGUID,strLineJobGUID,bIsStopped,bIsDeactivated,(DataContractBizTypes.ConveyorMode)(int)objConveyorMode,(DataContractBizTypes.RecipeDownloadTeachMode)(int)objTeachMode,(DataContractBizTypes.RecipeDownloadMode)(int)objDownloadMode)");
                    }
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int retryAttempts = 0;
                        lock (LockObject)
                        {
                            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // Rebuilt on each retry from the constructor arguments; null
                                    // arguments leave contract members untouched.
                                    DataContractBizObjects.LastDownloadRecipeData data = new DataContractBizObjects.LastDownloadRecipeData();
                                    if (strRecipeDisplayPath != null)
                                    {
                                        data.RecipeDisplayPath = strRecipeDisplayPath;
                                    }
                                    if (objDownloadTimeStamp != null)
                                    {
                                        data.DownloadTimeStamp = objDownloadTimeStamp.Value;
                                    }
                                    if (dRecipeTimeStamp != null)
                                    {
                                        data.RecipeTimeStamp = dRecipeTimeStamp.Value;
                                    }
                                    if (strProductionScheduleDisplayName != null)
                                    {
                                        data.ProductionScheduleDisplayName = strProductionScheduleDisplayName;
                                    }
                                    if (strProductionScheduleElementID != null)
                                    {
                                        data.ProductionScheduleElementID = strProductionScheduleElementID;
                                    }
                                    if (strJobDisplayName != null)
                                    {
                                        data.JobDisplayName = strJobDisplayName;
                                    }
                                    if (strLineDisplayName != null)
                                    {
                                        data.LineDisplayName = strLineDisplayName;
                                    }
                                    if (strDownloadableDeviceDataGUID != null)
                                    {
                                        data.DownloadableDeviceDataGUID = strDownloadableDeviceDataGUID;
                                    }
                                    if (strLineJobGUID != null)
                                    {
                                        data.LineJobGUID = strLineJobGUID;
                                    }
                                    if (bIsStopped != null)
                                    {
                                        data.IsStopped = bIsStopped.Value;
                                    }
                                    if (bIsDeactivated != null)
                                    {
                                        data.IsDeactivated = bIsDeactivated.Value;
                                    }
                                    if (objConveyorMode != null)
                                    {
                                        data.ConveyorMode_Int = (int)objConveyorMode.Value;
                                    }
                                    if (objTeachMode != null)
                                    {
                                        data.TeachMode_Int = (int)objTeachMode.Value;
                                    }
                                    if (objDownloadMode != null)
                                    {
                                        data.DownloadMode_Int = (int)objDownloadMode.Value;
                                    }
                                    // The returned contract replaces the proxy's state, including
                                    // its OID, through LoadData.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException socketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    // The logged signature names the session parameter; the
                                    // exception itself is rethrown unchanged.
                                    Logger.DoLog("LastDownloadRecipeData" + "(string strRecipeDisplayPath,System.DateTime? objDownloadTimeStamp,double? dRecipeTimeStamp,string strProductionScheduleDisplayName,string strProductionScheduleElementID,string strJobDisplayName,string strLineDisplayName,string strDownloadableDeviceDataGUID,string strLineJobGUID,bool? bIsStopped,bool? bIsDeactivated,ProxyBizTypes.ConveyorMode? objConveyorMode,ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,ProxyBizTypes.RecipeDownloadMode? objDownloadMode, ProxyArch.Session session)" + ": Got exception!", Logger.LogLevel.Error, exception);
                                    throw;
                                }
                            }
                        }
                        // As in the other initial-data overload, Commit runs whether the loop
                        // ended by success or by running out of attempts.
                        transactionScope.Commit();
                    }
                }
        }

        #endregion Normal overload

        #endregion Initial data Constructors

        #region Transition methods

        /// <summary>
        /// Transition overload without teach mode and download mode
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadRecipeData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LastDownloadRecipeData(
            string strRecipeDisplayPath,
            DateTime? objDownloadTimeStamp,
            double? dRecipeTimeStamp,
            string strProductionScheduleDisplayName,
            string strProductionScheduleElementID,
            string strJobDisplayName,
            string strLineDisplayName,
            string strStationDataGUID,
            string strLineJobGUID,
            bool? bIsStopped,
            bool? bIsDeactivated,
            ProxyBizTypes.ConveyorMode? objConveyorMode
            ) : this(strRecipeDisplayPath, objDownloadTimeStamp, dRecipeTimeStamp, strProductionScheduleDisplayName, strProductionScheduleElementID, strJobDisplayName, strLineDisplayName, strStationDataGUID, strLineJobGUID, bIsStopped, bIsDeactivated, objConveyorMode, (ProxyBizTypes.RecipeDownloadTeachMode?)null)
        {

        }

        /// <summary>
        /// Transition overload without teach mode and download mode
        /// </summary>
        public LastDownloadRecipeData(
            string strRecipeDisplayPath,
            DateTime? objDownloadTimeStamp,
            double? dRecipeTimeStamp,
            string strProductionScheduleDisplayName,
            string strProductionScheduleElementID,
            string strJobDisplayName,
            string strLineDisplayName,
            string strStationDataGUID,
            string strLineJobGUID,
            bool? bIsStopped,
            bool? bIsDeactivated,
            ProxyBizTypes.ConveyorMode? objConveyorMode,
            ProxyArch.Objects.Session session) : this(strRecipeDisplayPath, objDownloadTimeStamp, dRecipeTimeStamp, strProductionScheduleDisplayName, strProductionScheduleElementID, strJobDisplayName, strLineDisplayName, strStationDataGUID, strLineJobGUID, bIsStopped, bIsDeactivated, objConveyorMode, null, session)
        {

        }

        /// <summary>
        /// Transition overload without download mode
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadRecipeData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LastDownloadRecipeData(
            string strRecipeDisplayPath,
            DateTime? objDownloadTimeStamp,
            double? dRecipeTimeStamp,
            string strProductionScheduleDisplayName,
            string strProductionScheduleElementID,
            string strJobDisplayName,
            string strLineDisplayName,
            string strStationDataGUID,
            string strLineJobGUID,
            bool? bIsStopped,
            bool? bIsDeactivated,
            ProxyBizTypes.ConveyorMode? objConveyorMode,
            ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode
            ) : this(strRecipeDisplayPath, objDownloadTimeStamp, dRecipeTimeStamp, strProductionScheduleDisplayName, strProductionScheduleElementID, strJobDisplayName, strLineDisplayName, strStationDataGUID, strLineJobGUID, bIsStopped, bIsDeactivated, objConveyorMode, objTeachMode, (ProxyBizTypes.RecipeDownloadMode?)null)
        {
        }

        /// <summary>
        /// Transition overload without download mode
        /// </summary>
        public LastDownloadRecipeData(
            string strRecipeDisplayPath,
            DateTime? objDownloadTimeStamp,
            double? dRecipeTimeStamp,
            string strProductionScheduleDisplayName,
            string strProductionScheduleElementID,
            string strJobDisplayName,
            string strLineDisplayName,
            string strStationDataGUID,
            string strLineJobGUID,
            bool? bIsStopped,
            bool? bIsDeactivated,
            ProxyBizTypes.ConveyorMode? objConveyorMode,
            ProxyBizTypes.RecipeDownloadTeachMode? objTeachMode,
            ProxyArch.Objects.Session session) : this(strRecipeDisplayPath, objDownloadTimeStamp, dRecipeTimeStamp, strProductionScheduleDisplayName, strProductionScheduleElementID, strJobDisplayName, strLineDisplayName, strStationDataGUID, strLineJobGUID, bIsStopped, bIsDeactivated, objConveyorMode, objTeachMode, null, session)
        {
        }
        #endregion Transition methods

        /// <summary>
        /// Initializes a new instance of the LastDownloadRecipeData class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LastDownloadRecipeData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LastDownloadRecipeData()
        {
            // Creates an empty server object through Create with no initial data and no
            // TransactionScope, using the session supplied by the parameterless base constructor.
            using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("LastDownloadRecipeData()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LastDownloadRecipeData()");
                }
                // Same retry loop as the setters; on success LoadData fills every field from the
                // server's new object.
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // Create takes no arguments, so the server decides all initial values;
                            // the proxy sees them only through the returned contract.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LastDownloadRecipeData" +
                                  "()" + ": Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The session-aware counterpart of the parameterless constructor: the session goes to the
        /// base class, then the server creates an empty object and LoadData copies it in.
        /// </summary>
        public LastDownloadRecipeData(ProxyArch.Objects.Session session)
            : base(session)
        {
            using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("LastDownloadRecipeData(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    // The message text is the same as the parameterless constructor's; the context
                    // scope name is what tells the two apart in logs.
                    Logger.DoLog("Starting LastDownloadRecipeData()");
                }
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // No TransactionScope surrounds this Create call, unlike the
                            // initial-data constructors.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LastDownloadRecipeData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion Constructors

        /// <summary>
        /// This method is called by the deserializer. It deserializes all non-serialized data.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Serialization does not carry the session, so it is rebound to the session prepared
            // for deserialization before any cache access.
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // The cache registration below depends on that session having been set; with none, the
            // object is not registered in any cache.
            if (_session != null)
            {
                // Only resource objects are put back into the static non-server cache; other
                // deserialized instances are not cached here.
                if (this.IsResourceObject)
                {
                    // add non-server object to cache
                    _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
            }
            // Parent links are restored last, after the session and cache are in place.
            SetParentsAfterDeserialization();
        }

        #region Internal LastDownloadRecipeData Constructors

        /// <summary>
        /// Used when a parent already holds this object's data contract: the parent is linked
        /// first, the data loaded, then the object is registered in the parent server object's
        /// sub-object cache. The second argument to SetParent is true here and false in the
        /// association overload.
        /// </summary>
        internal LastDownloadRecipeData(DataContractBizObjects.LastDownloadRecipeData data, ProxyArch.Interfaces.IObject parent,
                                        ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same sequence as the previous constructor, plus storing the association id that
        /// OnUpdatedAssociation later sends to the server as an int.
        /// </summary>
        internal LastDownloadRecipeData(DataContractBizObjects.LastDownloadRecipeData data, ProxyArch.Interfaces.IObject parent,
                                         Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        #region Notification Constructors

        /// <summary>
        /// Builds the proxy from a create notification: the base consumes the notification, the
        /// object type is fixed, and any update packets bundled with it are applied through
        /// ProcessUpdateNotification.
        /// </summary>
        internal LastDownloadRecipeData(ProxyArch.Interfaces.IObject parent, DataContractArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Proxy.Types.ObjectType.LastDownloadRecipeData);

            // A create notification may arrive without an update part, in which case the fields
            // keep their initializers.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even though LoadData never ran, so fields not covered by the bundled
            // update keep their initial values.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy with no data at all, only parent, type and association id, and marks it
        /// loaded so later LoadData calls on resource objects are skipped.
        /// </summary>
        internal LastDownloadRecipeData(ProxyArch.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Proxy.Types.ObjectType.LastDownloadRecipeData);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Notification Constructors

        #endregion Internal LastDownloadRecipeData Constructors

        /// <summary>
        /// Accepts any contract from the base hierarchy; a contract of another type makes the
        /// as-cast return null and the call does nothing, without an error.
        /// </summary>
        internal override void LoadDataFromBase(DataContractBase.ObjectBase data)
        {
            DataContractBizObjects.LastDownloadRecipeData derivedData = data as DataContractBizObjects.LastDownloadRecipeData;
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }

        /// <summary>
        /// Copies a data contract into the proxy. Called from the constructors, Reload and
        /// LoadDataFromBase, always with LockObject held, which it takes again.
        /// </summary>
        internal void LoadData(DataContractBizObjects.LastDownloadRecipeData data)
        {
            lock (LockObject)
            {
                // Resource objects are loaded only once: once IsLoaded is true, any later
                // LoadData, including one from Reload, returns here and leaves all fields as they
                // were.
                if (IsLoaded)
                {
                    if (this.IsResourceObject)
                    {
                        return;
                    }
                }
                Logger.DoLog("Loading LastDownloadRecipeData with OID: {0}", data.OID_Long);
                // Cleared for the duration of the copy and set back to true at the end; an
                // exception in between leaves it false.
                IsLoaded = false;
                // A negative OID that the session has mapped is replaced by the mapped value
                // before use. For example, with data.OID_Long = -5 and MapOids[-5] = 1234, the
                // proxy gets OID 1234. The passed contract is changed in place, so the caller sees
                // 1234 too.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before the base data and cache registration, because both use
                // this.OID_Long.
                this.SetOid(data.OID_Long);
                // The newly created object is registered in the session cache right after the base
                // data load.
                base.LoadData(data);
                // add non-server object to cache for newly created objects
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // Recipe
                _fieldRecipeDisplayPath = data.RecipeDisplayPath;
                // The copies are plain assignments with no equality checks, no server calls and no
                // rollback entries, unlike the property setters.
                _fieldDownloadTimeStamp = data.DownloadTimeStamp;
                _fieldRecipeTimeStamp = data.RecipeTimeStamp;
                // Production Schedule
                _fieldProductionScheduleDisplayName = data.ProductionScheduleDisplayName;
                _fieldProductionScheduleElementID = data.ProductionScheduleElementID;
                _fieldJobDisplayName = data.JobDisplayName;
                _fieldLineDisplayName = data.LineDisplayName;
                // Copying into this field also changes what StationDataGUID returns.
                _fieldDownloadableDeviceDataGUID = data.DownloadableDeviceDataGUID;
                _fieldLineJobGUID = data.LineJobGUID;
                _fieldIsStopped = data.IsStopped;
                _fieldIsDeactivated = data.IsDeactivated;
                // The three enum fields are cast from the contract's integers; an integer with no
                // named member is stored as is.
                _fieldConveyorMode = (ProxyBizTypes.ConveyorMode)data.ConveyorMode_Int;
                _fieldTeachMode = (ProxyBizTypes.RecipeDownloadTeachMode)data.TeachMode_Int;
                _fieldDownloadMode = (ProxyBizTypes.RecipeDownloadMode)data.DownloadMode_Int;
                _fieldClientComputerName = data.ClientComputerName;
                _fieldClientApplicationName = data.ClientApplicationName;

                // Resource objects are also put into the static non-server cache, the same cache
                // OnDeserialization uses.
                if (this.IsResourceObject)
                {
                    // add non-server object to cache
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                // Stamps the object type before the completion hook runs, so the hook sees a fully
                // typed and filled object.
                UpdateObjectType(Proxy.Types.ObjectType.LastDownloadRecipeData);
                OnLoadDataComplete(data);
                // Set last, after the completion hook, so anything checking IsLoaded during the
                // copy sees false.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current server state and passes it to LoadData. For a resource object that
        /// is already loaded, LoadData returns at once, so the fetched data is discarded.
        /// </summary>
        public override void Reload()
        {
            using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LastDownloadRecipeData.Reload()");
                }
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // The object is addressed with the same three identifiers the setters
                            // use.
                            var data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LastDownloadRecipeData.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tells the server that this object's association changed, sending the stored association
        /// id as an integer; no local state changes.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LastDownloadRecipeData.OnUpdatedAssociation()");
                }
                int retryAttempts = 0;
                lock (LockObject)
                {
                    while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // _aid is only assigned by the association-aware internal
                            // constructors; for other instances it keeps its default value.
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("LastDownloadRecipeData.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks SessionManager for the channel by contract name on every call; this class holds no
        /// channel reference itself.
        /// </summary>
        private DataContractBizIntf.ILastDownloadRecipeData GetChannel()
        {
            return SessionManager.GetChannel<DataContractBizIntf.ILastDownloadRecipeData>("ILastDownloadRecipeData", this.SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel object GetChannel returns, for callers working through the
        /// IProxy interface.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// This class adds no create handling of its own; the custom hook decides what happens.
        /// </summary>
        internal override void ProcessCreateNotification(DataContractArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns whatever the custom hook reports for the deleted sub-object's OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in turn; several packets for the same property are applied in
        /// arrival order.
        /// </summary>
        internal override void ProcessUpdateNotification(DataContractArch.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (DataContractArch.Notifications.NotificationUpdatePacket n in notificationUpdate.Packets)
            {
                // The packet version goes to SetVersionAndUpdate together with the property id and
                // field.
                int packetVersion = n.Version; // holds the version for the current notification package

                // The integer property id is cast to the PropertyId enum; ids not listed below
                // fall to the default branch.
                switch ((Proxy.Types.PropertyId)n.PropertyId_Int)
                {

                    case Proxy.Types.PropertyId.LastDownloadRecipeData_RecipeDisplayPath:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_RecipeDisplayPath, packetVersion, ref _fieldRecipeDisplayPath, (string)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadTimeStamp:
                        // The download timestamp is written straight from the packet's
                        // DateTimeValue, bypassing SetVersionAndUpdate, so no version is recorded
                        // or compared for this property.
                        _fieldDownloadTimeStamp = n.DateTimeValue;
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_RecipeTimeStamp:
                        // Unboxing with a double cast requires NewValue to be a boxed double; a
                        // boxed int or float here throws InvalidCastException.
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_RecipeTimeStamp, packetVersion, ref _fieldRecipeTimeStamp, (double)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName, packetVersion, ref _fieldProductionScheduleDisplayName, (string)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID, packetVersion, ref _fieldProductionScheduleElementID, (string)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_JobDisplayName:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_JobDisplayName, packetVersion, ref _fieldJobDisplayName, (string)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_LineDisplayName:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_LineDisplayName, packetVersion, ref _fieldLineDisplayName, (string)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID, packetVersion, ref _fieldDownloadableDeviceDataGUID, (string)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_LineJobGUID:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_LineJobGUID, packetVersion, ref _fieldLineJobGUID, (string)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_IsStopped:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_IsStopped, packetVersion, ref _fieldIsStopped, (bool)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_IsDeactivated:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_IsDeactivated, packetVersion, ref _fieldIsDeactivated, (bool)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_ConveyorMode:
                        // The enum casts unbox NewValue; a boxed int is accepted because the
                        // runtime allows unboxing an int into an int-based enum.
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_ConveyorMode, packetVersion, ref _fieldConveyorMode, (ProxyBizTypes.ConveyorMode)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_TeachMode:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_TeachMode, packetVersion, ref _fieldTeachMode, (ProxyBizTypes.RecipeDownloadTeachMode)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadMode:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadMode, packetVersion, ref _fieldDownloadMode, (ProxyBizTypes.RecipeDownloadMode)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_ClientComputerName:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_ClientComputerName, packetVersion, ref _fieldClientComputerName, (string)n.NewValue);
                        break;
                    case Proxy.Types.PropertyId.LastDownloadRecipeData_ClientApplicationName:
                        SetVersionAndUpdate(Proxy.Types.PropertyId.LastDownloadRecipeData_ClientApplicationName, packetVersion, ref _fieldClientApplicationName, (string)n.NewValue);
                        break;
                    default:
                        // Unknown property ids are handed to the custom hook rather than ignored.
                        OnCustomProcessUpdateNotification(n);
                        break;
                }
            }
        }


        /// <summary>
        /// Searches the object with the given Oid in this object instance and returns it.
        /// </summary>
        /// <param name="nOid">Identifying number of the object to return</param>
        /// <returns>Object with the given Oid, otherwise NULL.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Convert.ToInt64 widens the int without loss, so the long overload sees the same OID.
            return FindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Delegates the search to InternalFindObject; the try/finally exists only to log the
        /// outcome.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject theResultObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LastDownloadRecipeData[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {

                // Returns this instance when the OID matches it, otherwise whatever the hook
                // finds, or null.
                theResultObj = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LastDownloadRecipeData.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The finally block also runs when InternalFindObject throws; theResultObj is then
                // still null, so a "did not find" line is logged before the exception propagates.
                if (theResultObj != null)
                {
                    Logger.DoLog("LastDownloadRecipeData[{2}].FindObject({0}) found object type: {1}", nOid, theResultObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LastDownloadRecipeData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return theResultObj;
        }

        /// <summary>
        /// Searches the object with the given Oid in this object instance 
        /// and in every child that is a collection and stops after the first occurence and returns it.
        /// </summary>
        /// <param name="nOid">Identifying number of the object to return</param>
        /// <returns>Object with the given Oid, otherwise NULL.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Lossless int-to-long widening before delegating.
            return FindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Like FindObject, but through InternalFindObjectDeep and inside a named log context
        /// scope.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject theResultObj = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LastDownloadRecipeData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    theResultObj = InternalFindObjectDeep(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LastDownloadRecipeData.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    // Also runs on an exception, logging "did not find" before the rethrown
                    // exception leaves the method.
                    if (theResultObj != null)
                    {
                        Logger.DoLog("LastDownloadRecipeData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, theResultObj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("LastDownloadRecipeData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return theResultObj;
            }
        }

        /// <summary>
        /// Fills the caller's dictionary with server objects below this one; the dictionary is
        /// required and must not be null.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LastDownloadRecipeData[{2}]:GetChildServerObjects({0},{1})",
                        bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    // The level passed here is incremented inside InternalGetChildServerObjects
                    // before the hook sees it.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                }
                catch (Exception exception)
                {
                    Logger.DoLog("LastDownloadRecipeData.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total count, which includes entries the caller added
                    // before this call.
                    Logger.DoLog("LastDownloadRecipeData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                             bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Collects this object and its sub-objects into the caller's list; null is rejected before
        /// any work.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // Appends this instance first and then lets the hook add children.
                InternalGetChildSubObjects(childObjects);

            }
            catch (Exception exception)
            {
                Logger.DoLog("LastDownloadRecipeData.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Lossless int-to-long widening before delegating.
            return FindServerObject(Convert.ToInt64(nServerObjectId));
        }
        /// <summary>
        /// Delegates to InternalFindServerObject, which never returns this instance itself; the
        /// result comes only from the hook.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            IObject theResultObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting LastDownloadRecipeData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                theResultObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LastDownloadRecipeData.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // On an exception the finally block logs "did not find", since the result is still
                // null.
                if (theResultObj != null)
                {
                    Logger.DoLog("LastDownloadRecipeData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, theResultObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("LastDownloadRecipeData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return theResultObj;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Lossless int-to-long widening before delegating.
            return IsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// True when the OID is this object's own or the hook reports a reference below it.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bResult = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting LastDownloadRecipeData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    bResult = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("LastDownloadRecipeData.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
                finally
                {
                    // On an exception this logs false before the exception propagates.
                    Logger.DoLog("LastDownloadRecipeData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
                }
                return bResult;
            }
        }

        /// <summary>
        /// Undo an operation
        /// </summary>
        /// <param name="operation">The operation to undo.</param>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is read; any further entries in the same
            // operation are ignored by this method.
            ProxyArch.Rollback.UndoProperty up = operation[0];
            Proxy.Types.PropertyId p = up.Id;
            // orig is the value RollbackManager.Set stored before the setter overwrote the field.
            object orig = up.Value;

            switch (p)
            {
                // Each case restores the field directly, with no server call and no new rollback
                // entry, so an undo changes only this proxy's cached value.
                case Proxy.Types.PropertyId.LastDownloadRecipeData_RecipeDisplayPath:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldRecipeDisplayPath + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    string theLastDownloadRecipeDataPROPRecipeDisplayPath = _fieldRecipeDisplayPath;
                    _fieldRecipeDisplayPath = (string)orig;
                    orig = theLastDownloadRecipeDataPROPRecipeDisplayPath;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadTimeStamp:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldDownloadTimeStamp.ToString() + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    object theLastDownloadRecipeDataPROPDownloadTimeStamp = _fieldDownloadTimeStamp;
                    // Unboxes the stored timestamp; a null orig would throw NullReferenceException
                    // here.
                    _fieldDownloadTimeStamp = (System.DateTime)orig;
                    orig = theLastDownloadRecipeDataPROPDownloadTimeStamp;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_RecipeTimeStamp:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldRecipeTimeStamp.ToString() + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    object theLastDownloadRecipeDataPROPRecipeTimeStamp = _fieldRecipeTimeStamp;
                    // Unboxing requires orig to be a boxed double, as the setter stored it.
                    _fieldRecipeTimeStamp = (double)orig;
                    orig = theLastDownloadRecipeDataPROPRecipeTimeStamp;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldProductionScheduleDisplayName + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    string theLastDownloadRecipeDataPROPProductionScheduleDisplayName = _fieldProductionScheduleDisplayName;
                    _fieldProductionScheduleDisplayName = (string)orig;
                    orig = theLastDownloadRecipeDataPROPProductionScheduleDisplayName;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_ProductionScheduleElementID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldProductionScheduleElementID + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    string theLastDownloadRecipeDataPROPProductionScheduleElementID = _fieldProductionScheduleElementID;
                    _fieldProductionScheduleElementID = (string)orig;
                    orig = theLastDownloadRecipeDataPROPProductionScheduleElementID;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_JobDisplayName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldJobDisplayName + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    string theLastDownloadRecipeDataPROPJobDisplayName = _fieldJobDisplayName;
                    _fieldJobDisplayName = (string)orig;
                    orig = theLastDownloadRecipeDataPROPJobDisplayName;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_LineDisplayName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldLineDisplayName + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    string theLastDownloadRecipeDataPROPLineDisplayName = _fieldLineDisplayName;
                    _fieldLineDisplayName = (string)orig;
                    orig = theLastDownloadRecipeDataPROPLineDisplayName;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldDownloadableDeviceDataGUID + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    string theLastDownloadRecipeDataPROPDownloadableDeviceDataGUID = _fieldDownloadableDeviceDataGUID;
                    // Restoring this field also changes what StationDataGUID returns.
                    _fieldDownloadableDeviceDataGUID = (string)orig;
                    orig = theLastDownloadRecipeDataPROPDownloadableDeviceDataGUID;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_LineJobGUID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldLineJobGUID + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    string theLastDownloadRecipeDataPROPLineJobGUID = _fieldLineJobGUID;
                    _fieldLineJobGUID = (string)orig;
                    orig = theLastDownloadRecipeDataPROPLineJobGUID;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_IsStopped:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldIsStopped.ToString() + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    object theLastDownloadRecipeDataPROPIsStopped = _fieldIsStopped;
                    // A null orig throws on this unboxing cast.
                    _fieldIsStopped = (bool)orig;
                    orig = theLastDownloadRecipeDataPROPIsStopped;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_IsDeactivated:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldIsDeactivated.ToString() + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    object theLastDownloadRecipeDataPROPIsDeactivated = _fieldIsDeactivated;
                    _fieldIsDeactivated = (bool)orig;
                    orig = theLastDownloadRecipeDataPROPIsDeactivated;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_ConveyorMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldConveyorMode.ToString() + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    object theLastDownloadRecipeDataPROPConveyorMode = _fieldConveyorMode;
                    // The setter stored the enum itself, so this cast unboxes it directly.
                    _fieldConveyorMode = (ProxyBizTypes.ConveyorMode)orig;
                    orig = theLastDownloadRecipeDataPROPConveyorMode;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_TeachMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldTeachMode.ToString() + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    object theLastDownloadRecipeDataPROPTeachMode = _fieldTeachMode;
                    _fieldTeachMode = (ProxyBizTypes.RecipeDownloadTeachMode)orig;
                    orig = theLastDownloadRecipeDataPROPTeachMode;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_DownloadMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldDownloadMode.ToString() + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    object theLastDownloadRecipeDataPROPDownloadMode = _fieldDownloadMode;
                    _fieldDownloadMode = (ProxyBizTypes.RecipeDownloadMode)orig;
                    orig = theLastDownloadRecipeDataPROPDownloadMode;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_ClientComputerName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldClientComputerName + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    string theLastDownloadRecipeDataPROPClientComputerName = _fieldClientComputerName;
                    _fieldClientComputerName = (string)orig;
                    orig = theLastDownloadRecipeDataPROPClientComputerName;
                    return;
                case Proxy.Types.PropertyId.LastDownloadRecipeData_ClientApplicationName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + _fieldClientApplicationName + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    string theLastDownloadRecipeDataPROPClientApplicationName = _fieldClientApplicationName;
                    _fieldClientApplicationName = (string)orig;
                    orig = theLastDownloadRecipeDataPROPClientApplicationName;
                    return;
                default:
                    // Unknown property ids are passed to the custom undo hook.
                    orig = OnCustomUndo(p, orig);
                    break;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Lossless int-to-long widening before delegating.
            return InternalFindObject(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// Checks this instance's own OID first, so the hook is consulted only for other OIDs.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return this.OnInternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LastDownloadRecipeData.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Lossless int-to-long widening before delegating.
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// Same self check as InternalFindObject; the deep search beyond this object is left to the
        /// hook.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {

                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return this.OnInternalFindObjectDeep(nOid);

            }
            catch (Exception exception)
            {
                Logger.DoLog("LastDownloadRecipeData.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Lossless int-to-long widening before delegating.
            return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// No self check here: this instance is never itself the answer, and the result comes only
        /// from OnInternalFindServerObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LastDownloadRecipeData.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Raises the level by one for the hook. A caller passing 0 makes the hook see 1;
                // the caller's own variable is unchanged because the int is passed by value.
                nHierarchyLevel++;

                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LastDownloadRecipeData.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// The list is not checked for duplicates, so calling this twice with the same list adds
        /// this instance twice.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Adding this instance before the hook runs puts it ahead of any sub-objects the
                // hook adds.
                childObjects.Add(this);

                this.OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception exception)
            {
                Logger.DoLog("LastDownloadRecipeData.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Lossless int-to-long widening before delegating.
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Returns true at once on a match with this object's own OID; otherwise the answer comes
        /// from the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("LastDownloadRecipeData.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
}
