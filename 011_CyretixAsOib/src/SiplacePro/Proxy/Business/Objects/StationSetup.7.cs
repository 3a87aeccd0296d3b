/*
 * Exposes a station's setup settings as properties and methods, each forwarding to a service
 * channel from GetChannel with the object's OID, ParentId and ServerObjectId. Each member that
 * reaches the server runs the same retry loop. While the session's attempt counter is below
 * MaxNumberOfRetryAttempts, it either asks ReliableChannelHelper to force an alive check (service
 * not known alive and session not initializing) or makes the call, marks the service alive and
 * leaves. Communication and socket errors go to HandleCommunicationError with the counter by
 * reference, while other errors are logged and rethrown. Setters and methods wrap the loop in a
 * TransactionScope committed afterwards, and only WhisperDownTheLineModeBarcode keeps a local copy
 * and records old values with RollbackManager.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    
    
    /// <summary>
    /// Class to configure platform options.
    /// </summary>
    public sealed partial class StationSetup : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback {
        
        #region Properties
        
        /// <summary>
        /// Determines whether VI placement is allowed.
        /// </summary>
        [Model(ReadOnly=false)]
        public bool ViPlacementIsAllowed {
            // Nothing is cached: every read asks the server afresh through the retry loop, so two
            // reads in a row cost two round trips and may return different values.
            get {
                // If the counter reaches the limit before any call succeeds, this default false is
                // what the getter returns, with no exception.
                bool val = default(bool);
                // The loop body never increments this counter itself; it is passed by reference to
                // the ReliableChannelHelper methods, so they decide how far it moves on each alive
                // check or failure.
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // The call is skipped only when both flags are false; while the session is
                        // initializing, the channel is called even though IsServiceAlive is false.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            // Takes the place of the call for this pass; the loop then tests the
                            // counter again and, if still below the limit, re-reads the session
                            // flags.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else {
                            // The three identifiers are passed on every channel call in this
                            // class; the value comes back directly as a bool.
                            val = this.GetChannel().get_ViPlacementIsAllowed(this.OID, this.ParentId, this.ServerObjectId);
                            // Setting the shared session flag after a success lets later members
                            // on the same session go straight to their calls instead of forcing an
                            // alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        // Transport failures do not leave the loop by themselves; the helper gets
                        // the counter by reference, and the loop tries again while it stays below
                        // the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        // Any other exception ends the loop at once: it is logged with the member
                        // name and rethrown unchanged, with no retry. C# requires the two specific
                        // catches above to stay ahead of this general one.
                        Logger.DoLog("StationSetup:bool ViPlacementIsAllowed: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return val;
            }
        }
        
        /// <summary>
        /// Determines whether machine supports pre pick configuration.
        /// </summary>
        [Model(ReadOnly=false)]
        public bool SupportsPrePickConfiguration {
            // Same read-through pattern as ViPlacementIsAllowed: a fresh server call on every
            // access, returning false if the attempts run out without a successful call.
            get {
                bool val = default(bool);
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // Calls proceed when the service is known alive or the session is
                        // initializing; otherwise this pass forces an alive check.
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else {
                            val = this.GetChannel().get_SupportsPrePickConfiguration(this.OID, this.ParentId, this.ServerObjectId);
                            // Marks the session's service alive so other members skip the forced
                            // check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        // Communication and socket errors are retried through the helper, other
                        // exceptions end the loop.
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("StationSetup:bool SupportsPrePickConfiguration: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return val;
            }
        }
        
        /// <summary>
        /// Determines whether machine supports Omit.
        /// </summary>
        [Model(ReadOnly=false)]
        public bool SupportsOmit {
            // Read straight from the server on each access; the default false covers the case
            // where no attempt gets through.
            get {
                bool val = default(bool);
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else {
                            // Returns the server's answer directly; no conversion is needed
                            // because the channel already yields a bool.
                            val = this.GetChannel().get_SupportsOmit(this.OID, this.ParentId, this.ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        // Only failures other than communication or socket errors land here; they
                        // are logged and rethrown.
                        Logger.DoLog("StationSetup:bool SupportsOmit: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return val;
            }
        }
        
        /// <summary>
        /// Determines whether supports periodic fiducial measurement.
        /// </summary>
        [Model(ReadOnly=false)]
        public bool SupportsPeriodicFiducialMeasurement {
            // Another uncached server read using the shared retry loop; the result is false unless
            // a call succeeds and says otherwise.
            get {
                bool val = default(bool);
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else {
                            // The break that follows leaves the loop immediately after this single
                            // successful call, so no further attempts are made.
                            val = this.GetChannel().get_SupportsPeriodicFiducialMeasurement(this.OID, this.ParentId, this.ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("StationSetup:bool SupportsPeriodicFiducialMeasurement: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return val;
            }
        }
        
        /// <summary>
        /// Determines vision analysis type.
        /// </summary>
        /// <remarks>
        /// bit coded!
        /// </remarks>
        [Model(ReadOnly=false)]
        public int VisionAnalysisType {
            // Returns the int exactly as the server sends it, with no masking or checking on this
            // side. If no attempt succeeds, 0 is returned.
            get {
                int val = default(int);
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else {
                            // The integer comes back unchanged from the channel; any
                            // interpretation of its bits is left to callers.
                            val = this.GetChannel().get_VisionAnalysisType(this.OID, this.ParentId, this.ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("StationSetup:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return val;
            }
            // Writes the value inside a TransactionScope opened on the session; the int is
            // forwarded as given, with no local range or bit check and no local copy kept.
            set {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int num1 = 0;
                    while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                            }
                            else {
                                // The write happens only once per successful pass; the break right
                                // after prevents the same value being sent twice.
                                this.GetChannel().set_VisionAnalysisType(this.OID, this.ParentId, this.ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            // Logging uses the same message text as the getter, so the log entry
                            // alone does not show whether a read or a write failed.
                            Logger.DoLog("StationSetup:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Reached after a successful call and also when the counter runs out without
                    // one. If an exception escapes the loop, the using block disposes the scope
                    // without this Commit.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Determines whether machine supports Arbitray Setup of feeders.
        /// </summary>
        [Model(ReadOnly = false)]
        public bool SupportsArbitraySetup
        {
            // Uncached server read of the arbitrary-setup flag; false when attempts run out.
            get
            {
                bool val = default(bool);
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts))
                {
                    try
                    {
                        if (((SessionInstance.IsServiceAlive == false)
                            && (SessionInstance.IsInitializing == false)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else
                        {
                            // Result taken directly from the channel; nothing else on this object
                            // changes.
                            val = this.GetChannel().get_SupportsArbitraySetup(this.OID, this.ParentId, this.ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown; communication and socket failures are handled by
                        // the catches above instead.
                        Logger.DoLog("StationSetup:bool SupportsArbitraySetup: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return val;
            }
        }

        /// <summary>
        /// Determines whether machine supports Arbitray Setup of tray feeders.
        /// </summary>
        [Model(ReadOnly = false)]
        public bool SupportsArbitraySetupOfTrayFeeders
        {
            // Same read-through pattern for the tray feeder variant; each access is its own server
            // call.
            get
            {
                bool val = default(bool);
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts))
                {
                    try
                    {
                        if (((SessionInstance.IsServiceAlive == false)
                            && (SessionInstance.IsInitializing == false)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else
                        {
                            // Uses its own channel method, separate from the one behind
                            // SupportsArbitraySetup, so the two flags can differ.
                            val = this.GetChannel().get_SupportsArbitraySetupOfTrayFeeders(this.OID, this.ParentId, this.ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("StationSetup:bool SupportsArbitraySetupOfTrayFeeders: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return val;
            }
        }



        #region SupportPinModuleType

        /// <summary>
        /// Determines allowed support pin module types.
        /// </summary>
        [Model(ReadOnly = false)]
        public SupportPinModuleType[] AllowedSupportPinModuleTypes
        {
            // The channel returns plain ints; they are turned into enum values only after the
            // retry loop has finished.
            get
            {
                // Remains null when no call succeeds or when the server itself returns null.
                SupportPinModuleType[] val = null;
                // Holds the raw int array from the channel until the conversion below.
                int[] _ = null;
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts))
                {
                    try
                    {
                        if (((SessionInstance.IsServiceAlive == false)
                            && (SessionInstance.IsInitializing == false)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else
                        {
                            // Only the raw ints are stored inside the loop, so a retry never
                            // builds a partial result.
                            _ = this.GetChannel().get_AllowedSupportPinModuleTypes_Int(this.OID, this.ParentId, this.ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType[] AllowedSupportPinModuleTypes: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Conversion runs only when the server returned an array. An empty array yields an
                // empty result, not null, so callers must handle both null and empty.
                if ((((_ != null) 
                            && (val == null))))
                {
                    System.Collections.Generic.List<SupportPinModuleType> temp = new System.Collections.Generic.List<SupportPinModuleType>();
                    foreach (int i in _)
                    {
                        // The cast does not check that the int names a defined member. For
                        // example, {1, 3} becomes a two-item array holding (SupportPinModuleType)1
                        // and (SupportPinModuleType)3, in the server's order.
                        temp.Add(((SupportPinModuleType)(i)));
                    }
                    val = temp.ToArray();
                }
                return val;
            }
        }

        /// <summary>
        /// Configures support pin module type.
        /// </summary>
        [Lookup("AllowedSupportPinModuleTypes")]
        [DocumentationAttribute("Configured type of the support pin module")]
        [System.ComponentModel.DefaultValue(SupportPinModuleType.None)]
        [Model(ReadOnly = false)]
        public SupportPinModuleType SupportPinModuleType
        {
            // Reads the configured type from the server on every access; nothing is cached
            // locally.
            get
            {
                // None is returned when no attempt succeeds, which matches the declared
                // DefaultValue.
                SupportPinModuleType val = SupportPinModuleType.None;
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts))
                {
                    try
                    {
                        if (((SessionInstance.IsServiceAlive == false)
                            && (SessionInstance.IsInitializing == false)))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else
                        {
                            // The int from the channel is cast without validation, so an undefined
                            // number comes through as an unnamed enum value.
                            val = ((SupportPinModuleType)(this.GetChannel().get_SupportPinModuleType_Int(this.OID, this.ParentId, this.ServerObjectId)));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType SupportPinModuleType: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return val;
            }
            // Sends the new type inside a TransactionScope; the value is not checked against
            // AllowedSupportPinModuleTypes on this side.
            set
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    
                    int num1 = 0;
                    while ((num1 < SessionInstance.MaxNumberOfRetryAttempts))
                    {
                        try
                        {
                            if (((SessionInstance.IsServiceAlive == false)
                                        && (SessionInstance.IsInitializing == false)))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                            }
                            else
                            {
                                // Converted back to int for the _Int channel method, mirroring the
                                // cast in the getter.
                                this.GetChannel().set_SupportPinModuleType_Int(this.OID, this.ParentId, this.ServerObjectId, ((int)(value)));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType SupportPinModuleType: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Committed once the loop ends, whether or not a call got through; an escaping
                    // exception skips this line.
                    transactionScope.Commit();
                }
            }
        }

        #endregion

        /// <summary>
        /// Determines whether supports custom placement range.
        /// </summary>
        [Model(ReadOnly=false)]
        public bool IsCustomPlacementRangeEnabled {
            // Uncached read of whether a custom placement range is enabled; false when attempts
            // run out.
            get {
                bool val = default(bool);
                int num1 = 0;
                while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((SessionInstance.IsServiceAlive == false) 
                                    && (SessionInstance.IsInitializing == false))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                        }
                        else {
                            // The value comes straight from the server, so it reflects any change
                            // made through the setter below only after the server applied it.
                            val = this.GetChannel().get_IsCustomPlacementRangeEnabled(this.OID, this.ParentId, this.ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("StationSetup:bool IsCustomPlacementRangeEnabled: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return val;
            }
            // Writes the flag inside a TransactionScope; unlike WhisperDownTheLineModeBarcode,
            // nothing is recorded for rollback on this side.
            set {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int num1 = 0;
                    while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                            }
                            else {
                                // Value forwarded unchanged; the break after it ensures a single
                                // successful write.
                                this.GetChannel().set_IsCustomPlacementRangeEnabled(this.OID, this.ParentId, this.ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("StationSetup:bool IsCustomPlacementRangeEnabled: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit runs after the loop in every case where no exception escaped it.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Determines whether whisper down the line mode is enabled for barcode module.
        /// </summary>
        [DocumentationAttribute("Individual whisper mode for barcodes. Only valid if WhisperDownTheLineModeBarcode in Setup is set to StationIndividualSetting")]
        [System.ComponentModel.DefaultValue(WhisperDownTheLineModeBarcodes.Disabled)]
        [Model(ReadOnly=false, NoLog=false, Audit=false, IsVisible=true, WhenAdding=false)]
        public WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcode {
            // Unlike the other properties, the getter makes no server call and returns the local
            // field, so it shows only the value this object holds.
            get {
                return this._fieldWhisperDownTheLineModeBarcode;
            }
            set {
                // Setting the current value again returns before any transaction or server call,
                // so no rollback entry is recorded for a no-op.
                if (this._fieldWhisperDownTheLineModeBarcode.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int num1 = 0;
                    while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                            }
                            else {
                                // The server write comes first. If it throws, neither the rollback
                                // record nor the local field is touched, so the cached value stays
                                // in step with what the server last accepted.
                                this.GetChannel().set_WhisperDownTheLineModeBarcode_Int(this.OID, this.ParentId, this.ServerObjectId, ((int)(value)));
                                // Records the old value under its PropertyId before the field is
                                // overwritten; swapping this with the next line would record the
                                // new value instead.
                                RollbackManager.Set(this._fieldWhisperDownTheLineModeBarcode, PropertyId.StationSetup_WhisperDownTheLineModeBarcode, this);
                                // Updated only inside the success branch, so if all attempts fail
                                // the field keeps its previous value.
                                this._fieldWhisperDownTheLineModeBarcode = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("StationSetup:ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcode: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit still runs when attempts run out, even though the field and server
                    // were left unchanged.
                    transactionScope.Commit();
                }
            }
        }
        #endregion
        
        #region Methods
        /// <summary>
        /// Determines whether individual station restrictions can be configured.
        /// </summary>
        public bool Supports(StationRestrictionElements sre, ConfigureType configureType) {
            // The outer try covers the whole transaction, so any exception, including one from
            // TransactionScope, is logged and rethrown. Inside the loop only communication and
            // socket errors are caught.
            try {
                // Enum arguments are sent as their int values because the channel method takes
                // ints.
                int sre_ = ((int)(sre));
                int configureType_ = ((int)(configureType));
                bool val = default(bool);
                // Receives the channel result; false stays in place if no attempt succeeds.
                bool val1 = default(bool);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int num1 = 0;
                    while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                            }
                            else {
                                // Both the element and the configure type go to the server; the
                                // decision is made there, not here.
                                val1 = this.GetChannel().Supports_Int(this.OID, this.ParentId, this.ServerObjectId, sre_, configureType_);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                    }
                    // Copied out of the transaction block so the value can be returned after the
                    // scope is disposed.
                    val = val1;
                    transactionScope.Commit();
                }
                return val;
            }
            catch (Exception ex) {
                // The message names the channel method rather than this overload, which helps tell
                // it apart from the three-argument overload in the log.
                Logger.DoLog("StationSetup.Supports_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Determines whether individual station restrictions can be configured for sre1 | sre2.
        /// </summary>
        public bool Supports(StationRestrictionElements sre1, StationRestrictionElements sre2, ConfigureType configureType) {
            // Same flow as the two-argument overload, but sends two restriction elements.
            try {
                int sre1_ = ((int)(sre1));
                // sre1 and sre2 are converted separately and sent as separate ints; no bitwise
                // combination is computed here.
                int sre2_ = ((int)(sre2));
                int configureType_ = ((int)(configureType));
                bool val = default(bool);
                bool val1 = default(bool);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int num1 = 0;
                    while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                            }
                            else {
                                // Uses Supports2_Int, so the two overloads reach different server
                                // operations.
                                val1 = this.GetChannel().Supports2_Int(this.OID, this.ParentId, this.ServerObjectId, sre1_, sre2_, configureType_);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                    }
                    // False when no attempt succeeded, otherwise the server's answer.
                    val = val1;
                    transactionScope.Commit();
                }
                return val;
            }
            catch (Exception ex) {
                // Logged under Supports2_Int, so log entries show which overload failed.
                Logger.DoLog("StationSetup.Supports2_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets configured type for sre1 and sre2.
        /// </summary>
        public ConfigureType GetConfiguredType(StationRestrictionElements sre1, StationRestrictionElements sre2) {
            // Returns the configure type the server reports for the two restriction elements,
            // converting between ints and enums on both sides of the call.
            try {
                int sre1_ = ((int)(sre1));
                int sre2_ = ((int)(sre2));
                // Starts as Undefined but is always overwritten by the cast after the loop.
                ConfigureType val = ConfigureType.Undefined;
                // Receives the raw int. If no call succeeds it stays 0, and the cast below turns 0
                // into whichever ConfigureType value is 0.
                int val1 = default(int);
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int num1 = 0;
                    while ((num1 < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((SessionInstance.IsServiceAlive == false) 
                                        && (SessionInstance.IsInitializing == false))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num1);
                            }
                            else {
                                // The two elements are sent as separate ints; the server chooses
                                // the result.
                                val1 = this.GetChannel().GetConfiguredType_Int(this.OID, this.ParentId, this.ServerObjectId, sre1_, sre2_);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref num1, ex, SessionInstance);
                        }
                    }
                    // The int is cast without checking that it is a defined ConfigureType member.
                    val = ((ConfigureType)(val1));
                    transactionScope.Commit();
                }
                return val;
            }
            catch (Exception ex) {
                // Any exception from the transaction or a non-transport failure ends up here, is
                // logged and propagates to the caller.
                Logger.DoLog("StationSetup.GetConfiguredType_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
