/*
 * Part of a StationInLine proxy that reads and writes station-in-line settings on a remote service
 * through GetChannel(). Properties marked Model(true) keep a local backing field. Their getters
 * return that field, and their setters push the new value to the server before recording the old
 * value with RollbackManager and updating the field. Properties marked Model(false) keep no local
 * copy: each get and set goes to the server, and nothing is recorded for rollback. Every remote
 * call shares one pattern: a logging context scope, a lock on LockObject, and a retry loop bounded
 * by SessionInstance.MaxNumberOfRetryAttempts that checks and updates
 * SessionInstance.IsServiceAlive.
 */
#pragma warning disable  1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {

    using System;
    using System.Linq;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
    using IProxyObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject;
    using PropertyType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;

    public sealed partial class StationInLine : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo {

        /// <summary>
        /// Aggregate child object held in _fieldOutputShuttle. The ExpandableObjectConverter lets a
        /// property grid expand the shuttle to show its own properties. Assigning a value
        /// re-parents the new shuttle under this station and detaches the previous one.
        /// </summary>
        [Documentation("Configuration of a shuttle at the output conveyor of the station.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public ConveyorShuttleOption OutputShuttle {
            // Returns the cached reference with no server round trip, so it reflects the last
            // successful set on this instance.
            get {
                return _fieldOutputShuttle;
            }
            set {
                // The label names this accessor in the logging context for everything logged
                // inside the block, including the error log in the final catch; disposing the
                // scope ends that context.
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorShuttleOption OutputShuttle")) {
                    // Short-circuits only when a shuttle is already held and equals the new value.
                    // When the field is null the check is skipped, so assigning null to a null
                    // shuttle still sends a null to the server and adds a rollback entry.
                    if ((((_fieldOutputShuttle != null) 
                                && (_fieldOutputShuttle.Equals(value) == true))))
                    {
                        return;
                    }
                    // Runs before the transaction is opened, so a value that fails this check
                    // never starts a transaction or reaches the channel.
                    ValidateObjectSessionInstances(value);
                    // Commit is reached only when the retry loop exits without throwing. An
                    // exception leaves the using block before Commit and disposes the scope
                    // uncommitted.
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        // Shared retry counter. It is passed by reference to the
                        // ReliableChannelHelper methods, and the loop ends either at the break
                        // after a successful call or once attempts reaches the session's maximum.
                        int attempts = 0;
                        // The lock covers the whole retry loop, so calls on this object that use
                        // LockObject wait while retries and liveness checks are in progress.
                        lock (LockObject) {
                            // If the limit is reached without a successful call, the loop simply
                            // ends: the field keeps its old value and execution continues to
                            // Commit.
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    // A dead service is probed only outside initialization. While
                                    // SessionInstance.IsInitializing is true the channel call is
                                    // attempted even if the service is marked as not alive.
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        // The probe spends one pass of the loop and does not set
                                        // the property. The loop then re-evaluates the liveness
                                        // flags and tries again.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // The cast to object forces a reference comparison and
                                        // bypasses any overloaded == operator. The old shuttle is
                                        // detached only when a different instance, or null, is
                                        // being assigned.
                                        if (((_fieldOutputShuttle != null) 
                                                    && (object)_fieldOutputShuttle != (object)value))
                                        {
                                            // Detaching happens inside the try block, before the
                                            // server call, so it is repeated on each retry pass
                                            // that gets this far.
                                            _fieldOutputShuttle.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if ((value != null)) {
                                            // The server is updated first. If this call throws,
                                            // the rollback entry, the field assignment and the
                                            // parent links below are all skipped, so local state
                                            // is not ahead of the server.
                                            GetChannel().set_OutputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            // Records the previous shuttle, which may be null,
                                            // under this property's id before the field is
                                            // overwritten. That lets a rollback restore what was
                                            // there.
                                            RollbackManager.Set(_fieldOutputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle, this);
                                            _fieldOutputShuttle = value;
                                            // Links the new shuttle to this station as its parent.
                                            // Its cache registration on the next line follows, so
                                            // the shuttle is already parented when added to the
                                            // cache.
                                            _fieldOutputShuttle.SetParent(this, false, true);
                                            // Registers the shuttle in the server object's
                                            // sub-object cache, mirroring the removal done for the
                                            // old shuttle above.
                                            _fieldOutputShuttle.AddToServerObjectSubObjectCache(this);
                                        }
                                        else {
                                            // The explicit Nullable<long> cast gives the bare null
                                            // a type for the parameter, telling the server that
                                            // the station has no output shuttle.
                                            GetChannel().set_OutputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, (Nullable<long>)null);
                                            RollbackManager.Set(_fieldOutputShuttle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_OutputShuttle, this);
                                            _fieldOutputShuttle = null;
                                        }
                                        // A successful call marks the service alive, so the next
                                        // accessor goes straight to the channel instead of probing
                                        // first.
                                        SessionInstance.IsServiceAlive = true;
                                        // The only normal exit from the loop after a successful
                                        // update; without it the same value would be sent again
                                        // until the attempts ran out.
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    // Communication and socket failures count as transient. The
                                    // helper handles the error with the shared counter, and the
                                    // loop decides from attempts whether to try again.
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    // Any other exception is logged at Error level and rethrown
                                    // with throw;, which keeps the original stack trace. The
                                    // transaction is left without Commit.
                                    Logger.DoLog("StationInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        // Runs after the loop, whether it ended by break or by exhausting
                        // attempts.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached Model(true) primitive. DefaultValueAttribute(false) lets designers and property
        /// grids treat false as the unchanged default.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Documentation("Attribute enables or disables the possibility to enter PCB barcodes manually on the station." +
            " This feature is supported with station software version 603 and later.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool DisableManualPCBBarcodeInput {
            get {
                return _fieldDisableManualPCBBarcodeInput;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_bool DisableManualPCBBarcodeInput")) {
                    // Example: with the field false, assigning false returns here with no
                    // transaction, lock or server call; assigning true continues to the channel.
                    if ((_fieldDisableManualPCBBarcodeInput.Equals(value) == true)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int attempts = 0;
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // Same order as OutputShuttle: channel call, then rollback
                                        // entry, then field. A failing call therefore leaves both
                                        // the field and the rollback log untouched.
                                        GetChannel().set_DisableManualPCBBarcodeInput_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldDisableManualPCBBarcodeInput, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_DisableManualPCBBarcodeInput, this);
                                        // Only this line changes what the getter returns; it is
                                        // reached only after the server accepted the value.
                                        _fieldDisableManualPCBBarcodeInput = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:bool DisableManualPCBBarcodeInput: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Cached enum setting whose property-grid default is
        /// DefaultValueAttribute(BarcodeReaderPosition.DefinedAtStation); the backing field is
        /// returned directly by the getter.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(ProxyBiz.Types.BarcodeReaderPosition.DefinedAtStation)]
        [Documentation("Right user/system-defined barcode reader position together with the PCB.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBiz.Types.BarcodeReaderPosition RightBarcodeReaderPosition {
            get {
                return _fieldRightBarcodeReaderPosition;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.BarcodeReaderPosition RightBarcodeReaderPosition")) {
                    // Enum values compare by their underlying number, so assigning the value
                    // already held skips the server entirely.
                    if ((_fieldRightBarcodeReaderPosition.Equals(value) == true)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int attempts = 0;
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // The enum goes over the channel as its underlying int.
                                        // Any int-backed value, including one not named in the
                                        // enum, is sent unchanged.
                                        GetChannel().set_RightBarcodeReaderPosition_Int_Long(OID_Long, ParentId_Long, ServerObjectId, ((int)(value)));
                                        RollbackManager.Set(_fieldRightBarcodeReaderPosition, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_RightBarcodeReaderPosition, this);
                                        _fieldRightBarcodeReaderPosition = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:ProxyBizTypes.BarcodeReaderPosition RightBarcodeReaderPosition: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Composite child with no setter, so the held StationConveyorSystem reference cannot be
        /// replaced through this property; the getter returns the field with no server call.
        /// </summary>
        [Documentation("Settings of the conveyor system")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public StationConveyorSystem StationConveyorSystem {
            get {
                return _fieldStationConveyorSystem;
            }
        }

        /// <summary>
        /// Cached boolean with the same compare, send, record and assign sequence as
        /// DisableManualPCBBarcodeInput, under its own PropertyId for rollback.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Documentation("In case the type supports the inverted line orientation, this can be switched on here")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool InvertedOrientationInLine {
            get {
                return _fieldInvertedOrientationInLine;
            }
            set {
                using (new Log4NetRuntimeContextScope("set_bool InvertedOrientationInLine")) {
                    // Skipping equal values also keeps the rollback log free of entries that would
                    // restore the value already held.
                    if ((_fieldInvertedOrientationInLine.Equals(value) == true)) {
                        return;
                    }
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int attempts = 0;
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // The channel call carries the object's OID_Long,
                                        // ParentId_Long and ServerObjectId, so the server can
                                        // locate this station instance.
                                        GetChannel().set_InvertedOrientationInLine_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldInvertedOrientationInLine, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationInLine_InvertedOrientationInLine, this);
                                        _fieldInvertedOrientationInLine = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:bool InvertedOrientationInLine: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        // Commit also runs when no attempt succeeded, leaving
                        // _fieldInvertedOrientationInLine unchanged.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read-only and uncached: each read asks the server. Repeated reads therefore cost one
        /// round trip each and can return different values if the server changes.
        /// </summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies DeviceInLineSpecies {
            get {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies")) {
                    // Start value for the case where no server answer arrives: a null
                    // SessionInstance or exhausted attempts both return Undefined.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies returnValue = Types.DeviceInLineSpecies.Undefined;
                    // Without a session the lock and loop are skipped entirely, which avoids
                    // dereferencing a null SessionInstance for the retry limit.
                    if ((SessionInstance != null)) {
                        int attempts = 0;
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // The server returns an int that is cast straight to the
                                        // enum; no check is made that the number names a defined
                                        // member.
                                        returnValue = ((ProxyBiz.Types.DeviceInLineSpecies)(GetChannel().get_DeviceInLineSpecies_Int_Long(OID_Long, ParentId_Long, ServerObjectId)));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    // A non-communication failure is rethrown, so callers see the
                                    // exception instead of the Undefined default.
                                    Logger.DoLog("StationInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    // Reached after a successful read or with the start value; callers cannot tell
                    // Undefined from the server apart from Undefined from a failed read.
                    return returnValue;
                }
            }
        }

        /// <summary>
        /// Uncached lane count. RangeValue(1, 2) and DefaultValueAttribute(1) are metadata on the
        /// property; the accessors below send and return the number as given.
        /// </summary>
        [Model(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 2)]
        [System.ComponentModel.DefaultValueAttribute(1)]
        [Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.")]
        public int ConveyorLaneCount {
            get {
                using (new Log4NetRuntimeContextScope("get_int ConveyorLaneCount")) {
                    // Zero is outside the declared 1 to 2 range, so a 0 result shows that no
                    // server value was read.
                    int returnValue = 0;
                    if ((SessionInstance != null)) {
                        int attempts = 0;
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // The server's number is returned as is, without clamping
                                        // to the declared range.
                                        returnValue = GetChannel().get_ConveyorLaneCount_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:int ConveyorLaneCount: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    return returnValue;
                }
            }
            // Unlike the cached setters there is no equality short-circuit here. Assigning the
            // current count still opens a transaction and calls the server.
            set {
                using (new Log4NetRuntimeContextScope("set_int ConveyorLaneCount")) {
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int attempts = 0;
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // No RollbackManager entry is made and no field is
                                        // written. A later read asks the server again for the
                                        // value.
                                        GetChannel().set_ConveyorLaneCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:int ConveyorLaneCount: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        // As in the other setters, this runs even when every attempt failed, so a
                        // failed write produces no exception to the caller.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Read-only capability flag fetched from the server on each access; the result is false
        /// when no session exists or no attempt succeeds.
        /// </summary>
        [Model(false)]
        public bool SupportsTheHermesStandardWhispering {
            get {
                using (new Log4NetRuntimeContextScope("get_bool SupportsTheHermesStandardWhispering")) {
                    bool returnValue = false;
                    // Declared before the session check here, but it is used only inside the lock
                    // when a session exists, so behaviour matches the other getters.
                    int attempts = 0;
                    if ((SessionInstance != null)) {
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // The first successful reply ends the loop; only
                                        // communication and socket errors trigger another pass.
                                        returnValue = GetChannel().get_SupportsTheHermesStandardWhispering_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:bool SupportsTheHermesStandardWhispering: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    // False stands both for an unsupported feature and for a read that never
                    // reached the server.
                    return returnValue;
                }
            }
        }

        /// <summary>
        /// Uncached flag: the getter and setter both go to the server, and the setter keeps no
        /// rollback entry.
        /// </summary>
        [Model(false)]
        public bool SupportLongBoards {
            get {
                using (new Log4NetRuntimeContextScope("get_bool SupportLongBoards")) {
                    bool returnValue = false;
                    int attempts = 0;
                    if ((SessionInstance != null)) {
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // Each read fetches the current server value, so a value
                                        // just written through the setter is visible only after
                                        // the server stores it.
                                        returnValue = GetChannel().get_SupportLongBoards_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:bool SupportLongBoards: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    return returnValue;
                }
            }
            // Every assignment reaches the server, even when the value equals the current one,
            // because nothing local holds the previous value for comparison.
            set {
                using (new Log4NetRuntimeContextScope("set_bool SupportLongBoards")) {
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int attempts = 0;
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // A failure here leaves no local state to undo, since this
                                        // setter changes nothing on the proxy itself.
                                        GetChannel().set_SupportLongBoards_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:bool SupportLongBoards: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Uncached boolean read from and written to the server through the same lock and retry
        /// pattern as SupportLongBoards.
        /// </summary>
        [Model(false)]
        public bool BarcodeMode {
            get {
                using (new Log4NetRuntimeContextScope("get_bool BarcodeMode")) {
                    bool returnValue = false;
                    if ((SessionInstance != null)) {
                        int attempts = 0;
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // If the first pass only probes liveness, a second pass
                                        // makes this read, provided attempts has not reached the
                                        // limit.
                                        returnValue = GetChannel().get_BarcodeMode_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:bool BarcodeMode: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                    }
                    return returnValue;
                }
            }
            // The transaction wraps the remote write; with no local field there is nothing in this
            // object to restore if it is abandoned.
            set {
                using (new Log4NetRuntimeContextScope("set_bool BarcodeMode")) {
                    using (var transaction = new TransactionScope(SessionInstance)) {
                        int attempts = 0;
                        lock (LockObject) {
                            while (attempts < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if ((SessionInstance.IsServiceAlive == false 
                                                && (SessionInstance.IsInitializing == false)))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    }
                                    else {
                                        // The value is sent as given; the attempt counts as
                                        // successful only when this call returns without throwing.
                                        GetChannel().set_BarcodeMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, comExc, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockExc) {
                                    ReliableChannelHelper.HandleCommunicationError(ref attempts, sockExc, SessionInstance);
                                }
                                catch (Exception exc) {
                                    Logger.DoLog("StationInLine:bool BarcodeMode: Got exception!", Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
                        // Commit follows the loop in every non-throwing path, the same as in the
                        // other setters.
                        transaction.Commit();
                    }
                }
            }
        }
    }
}
