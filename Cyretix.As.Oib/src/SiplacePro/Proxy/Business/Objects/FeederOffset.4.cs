/*
 * Part of the FeederOffset proxy class: typed properties and one operation that mirror a
 * server-side feeder offset object, reached through GetChannel() and addressed by OID_Long,
 * ParentId_Long and ServerObjectId. Most setters share one pattern. They skip equal values, open a
 * TransactionScope on SessionInstance, and take LockObject. Inside a bounded retry loop they probe
 * the service when it is marked dead, call the channel, record the old value with RollbackManager,
 * update the cached field and commit. TapeFeederPickupWindowTypeID and SpacerRequired keep no
 * cache and read the server on each get. SetXFeederTravelProfile sends its value with the same
 * retry loop and then calls a business-rule hook.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// There are no comments for FeederOffset in the schema.
    /// </summary>
    public sealed partial class FeederOffset : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Offset Vector X of optional barcode fiducial measured from pickup point.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(-500, 500)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset Vector X of optional barcode fiducial measured from pickup point.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetBarcodeFiducialX {
            // Returns the cached field with no server call. In this file the field is written only
            // by the setter below, after the channel has accepted the value.
            get {
                return this._fieldOffsetBarcodeFiducialX;
            }
            set {
 
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting -0.0
                // while the field holds 0.0 therefore returns here, with no transaction, lock or
                // server call.
                if (_fieldOffsetBarcodeFiducialX.Equals(value)) {
                    return;
                }                
                
                // The scope is opened before the lock is taken and wraps the whole retry loop. If
                // an exception escapes, the using block disposes the scope without reaching
                // Commit.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    // The counter is passed by ref to both helpers, so they can advance it. The
                    // loop stops once it reaches SessionInstance.MaxNumberOfRetryAttempts. If that
                    // maximum is 0 or less, nothing is sent and the cached field keeps its old
                    // value, but Commit is still reached.
                    int attempt = 0;
                    // The lock is held through every network call and retry. Another thread
                    // setting any property that locks the same LockObject waits until this loop
                    // finishes.
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // A session marked not alive is probed before sending, unless it
                                // is still initializing. In that case the send goes ahead even
                                // though IsServiceAlive is false.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    // Skipping the channel call sends control back to the loop
                                    // condition. The attempt value, possibly changed by
                                    // ForceCheckAlive, is checked before the next try.
                                    continue;
                                }
                                // The server is written first and the cache afterwards. If this
                                // call throws, the cached field and the rollback record stay as
                                // they were.
                                GetChannel().set_OffsetBarcodeFiducialX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // This must run before the assignment below, so that
                                // RollbackManager receives the previous X value and not the new
                                // one. Swapping the two lines would record the new value as the
                                // value to roll back to.
                                RollbackManager.Set(_fieldOffsetBarcodeFiducialX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_OffsetBarcodeFiducialX, this);
                                // The cache changes only once the channel call has returned
                                // normally, so the getter never reports a value the server did not
                                // take.
                                _fieldOffsetBarcodeFiducialX = value;
                                // A successful call marks the service alive. Later property calls
                                // on this session then skip the ForceCheckAlive probe.
                                SessionInstance.IsServiceAlive = true;
                                // One successful send ends the loop. Without this break the same
                                // value would be sent again until attempt reached the limit.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                // Communication failures do not end the setter. The helper gets
                                // the exception and the counter by ref, and the loop retries while
                                // attempt stays below the limit.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                // Socket-level errors take the same retry path as WCF
                                // communication errors.
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:double OffsetBarcodeFiducialX: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Any other exception is logged and then rethrown, keeping its
                                // stack trace. The lock is released and the scope is disposed
                                // without Commit.
                                throw;
                            }
                        }
                    }
                    // Reached when the loop ends, either by break after a successful send or by
                    // attempt reaching the limit.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Offset Vector Y of optional barcode fiducial measured from pickup point.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(-500, 500)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset Vector Y of optional barcode fiducial measured from pickup point.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetBarcodeFiducialY {
            // Cached read of the Y component, filled only by the setter below.
            get {
                return this._fieldOffsetBarcodeFiducialY;
            }
            set {
 
                // Field 12.5 and value 12.5 return here untouched. A change from 12.5 to 12.6 goes
                // on to the server call.
                if (_fieldOffsetBarcodeFiducialY.Equals(value)) {
                    return;
                }                
                
                // X and Y are written separately. Setting both opens two scopes and makes two
                // channel calls, each committed by its own setter.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // Uses the Y-specific channel method with the same three
                                // identifiers the X setter sends.
                                GetChannel().set_OffsetBarcodeFiducialY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Records the old Y value under the
                                // FeederOffset_OffsetBarcodeFiducialY id, before the field is
                                // overwritten on the next line.
                                RollbackManager.Set(_fieldOffsetBarcodeFiducialY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_OffsetBarcodeFiducialY, this);
                                _fieldOffsetBarcodeFiducialY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:double OffsetBarcodeFiducialY: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // As in the X setter, this runs only when no exception escaped the loop.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Reference to the optional barcode fiducial type.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Reference to the optional barcode fiducial type.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Fra" +
            "mework")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public FiducialType BarcodeFiducialType {
            // Resolves the referenced fiducial type on first use, not when the object is loaded.
            get {
                try {
                    // Only an empty cache with a loaded id triggers resolution. If the id is not
                    // loaded, null is returned with no server work.
                    if ((_fieldBarcodeFiducialType == null) && _fieldBarcodeFiducialTypeId.IsLoaded) {
                        // The resolved instance is stored, so later gets return it without calling
                        // the helper again.
                        this._fieldBarcodeFiducialType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(this.SessionInstance, _fieldBarcodeFiducialTypeId);
                    }
                    return _fieldBarcodeFiducialType;
                }
                catch (System.Exception ex) {
                    // catch any other exception and rethrow
                    Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    // Failures during resolution are logged and rethrown. The cache stays null, so
                    // the next get tries again.
                    throw;
                }
            }
            set {
 
                // Two cases exit early. First, the cached object equals value, e.g. cached A and
                // value A. Second, no id is loaded and value is null, meaning nothing is
                // referenced and nothing is requested. A null value with a loaded id but an
                // unresolved cache still goes on and clears the reference on the server.
                if (((_fieldBarcodeFiducialType != null) 
                            && _fieldBarcodeFiducialType.Equals(value)) 
                            || ((!_fieldBarcodeFiducialTypeId.IsLoaded) 
                            && (value == null))) {
                    return;
                }
                
                // Runs before the scope and the lock, so anything it throws leaves no transaction
                // open and sends nothing.
                ValidateObjectSessionInstances(value);
                
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // A non-null value is sent as a reference by its OID. A null value
                                // goes through a separate clearing call.
                                if ((value != null)) {
                                    // Only the referenced object's OID_Long is sent, not the
                                    // object itself.
                                    GetChannel().set_BarcodeFiducialTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    // The id is updated to the new OID at the same time as the
                                    // cache. The getter's lazy-load check then matches the new
                                    // reference.
                                    _fieldBarcodeFiducialTypeId.SetOID(value.OID_Long, this.SessionInstance);
                                    // RollbackManager receives the cached object as it was before
                                    // this assignment, tagged with the reference property id.
                                    RollbackManager.Set(_fieldBarcodeFiducialType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_BarcodeFiducialTypeRef, this);
                                    _fieldBarcodeFiducialType = value;
                                }
                                else {
                                    // Clearing calls set_BarcodeFiducialType_Long with null.
                                    // Assigning a value calls set_BarcodeFiducialTypeRef_Long.
                                    GetChannel().set_BarcodeFiducialType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    // Keeps the id in step with the cleared server reference, as
                                    // the non-null branch does with the new OID.
                                    _fieldBarcodeFiducialTypeId.SetOID(0, this.SessionInstance);
                                    RollbackManager.Set(_fieldBarcodeFiducialType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_BarcodeFiducialTypeRef, this);
                                    // Dropping the cached object means a later get returns null or
                                    // resolves again, depending on the id's IsLoaded state.
                                    _fieldBarcodeFiducialType = null;
                                }
                                // As in the primitive setters, success marks the service alive and
                                // ends the retries.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:ProxyBiz.FiducialType BarcodeFiducialType: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The reference change is committed only if the loop ended without a rethrown
                    // exception.
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Index of the handling data set which should be used in case of a Bulk Feeder X. 
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 100)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Index of the handling data set which should be used in case of a Bulk Feeder X.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int BulkFeederXParameterIndex {
            // Cached read. The setter below is the only writer shown here.
            get {
                return this._fieldBulkFeederXParameterIndex;
            }
            set {
 
                // Integer comparison. Assigning 3 when the field already holds 3 makes no server
                // call.
                if (_fieldBulkFeederXParameterIndex.Equals(value)) {
                    return;
                }                
                
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // The index is sent exactly as given.
                                GetChannel().set_BulkFeederXParameterIndex_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The previous index goes to RollbackManager before the cache is
                                // overwritten.
                                RollbackManager.Set(_fieldBulkFeederXParameterIndex, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_BulkFeederXParameterIndex, this);
                                _fieldBulkFeederXParameterIndex = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:int BulkFeederXParameterIndex: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the index change once the loop is done.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Specifies if the waiting time value is customized (always true for linear reserves, optionally on tape reserves)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Specifies if the waiting time value is customized (always true for linear reserves" +
            ", optionally on tape reserves)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool CustomWaitingTime {
            // Cached flag, updated only after the server accepts a change.
            get {
                return this._fieldCustomWaitingTime;
            }
            set {
 
                // A bool has two values, so only a real flip, false to true or true to false,
                // reaches the server. Repeating the current value is a no-op.
                if (_fieldCustomWaitingTime.Equals(value)) {
                    return;
                }                
                
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // Sends the new flag with the object's three identifiers.
                                GetChannel().set_CustomWaitingTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Stores the old flag so a rollback can restore it.
                                RollbackManager.Set(_fieldCustomWaitingTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_CustomWaitingTime, this);
                                _fieldCustomWaitingTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:bool CustomWaitingTime: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the flag change.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Contains the value of the Pickup Window Type ID in case the custom pickup window flag is activated otherwise the automatically calculated ID is used.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 99)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Contains the value of the Pickup Window Type ID in case the custom pickup window fl" +
            "ag is activated otherwise the automatically calculated ID is used.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int CustomTapeFeederPickupWindowTypeID {
            // Cached custom window id. It is separate from TapeFeederPickupWindowTypeID, which is
            // read from the server each time.
            get {
                return this._fieldCustomTapeFeederPickupWindowTypeID;
            }
            set {
 
                // Equal ids return early. For example, 7 then 7 sends nothing, while 7 then 8
                // proceeds.
                if (_fieldCustomTapeFeederPickupWindowTypeID.Equals(value)) {
                    return;
                }                
                
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // Only the custom id is sent here. Whether it takes effect is not
                                // decided in this setter; UseCustomTapeFeederPickupWindow is a
                                // separate property with its own setter.
                                GetChannel().set_CustomTapeFeederPickupWindowTypeID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old custom id is saved for rollback before assignment.
                                RollbackManager.Set(_fieldCustomTapeFeederPickupWindowTypeID, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_CustomTapeFeederPickupWindowTypeID, this);
                                _fieldCustomTapeFeederPickupWindowTypeID = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:int CustomTapeFeederPickupWindowTypeID: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the custom id change.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// When set to true, the user must enter a custom TapeFeederPickupWindow.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("When set to true, the user must enter a custom TapeFeederPickupWindow.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool UseCustomTapeFeederPickupWindow {
            // Cached flag read, with no server call.
            get {
                return this._fieldUseCustomTapeFeederPickupWindow;
            }
            set {
 
                // Only a change of the flag reaches the server.
                if (_fieldUseCustomTapeFeederPickupWindow.Equals(value)) {
                    return;
                }                
                
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // Sending the flag and sending the custom id are two calls in two
                                // scopes. Setting both means two round trips.
                                GetChannel().set_UseCustomTapeFeederPickupWindow_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The previous flag is recorded for rollback under its own
                                // property id.
                                RollbackManager.Set(_fieldUseCustomTapeFeederPickupWindow, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FeederOffset_UseCustomTapeFeederPickupWindow, this);
                                _fieldUseCustomTapeFeederPickupWindow = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:bool UseCustomTapeFeederPickupWindow: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the flag change.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// By default this is a calculated value, which can be customized when the use custom pickup window flag is activated. Otherwise the automatically calculated ID is used
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 99)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("By default this is a calculated value, which can be customized when the use cust" +
            "om pickup window flag is activated. Otherwise the automatically calculated ID is" +
            " used")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public int TapeFeederPickupWindowTypeID {
            // No cached field here. Each read makes a channel call under LockObject, so reading it
            // twice means two round trips.
            get {
                // Stays 0 and is returned when there is no session, or when the loop ends without
                // a successful read.
                int result = 0;
                int attempt = 0;
                // With no session the lock and loop are skipped and the getter returns 0 without
                // error.
                if ((SessionInstance != null)) {
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // The value comes straight from the server and is not stored
                                // locally.
                                result = GetChannel().get_TapeFeederPickupWindowTypeID_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:int TapeFeederPickupWindowTypeID: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                // Exceptions other than communication or socket errors are logged
                                // and rethrown, so the caller gets no default.
                                throw;
                            }
                        }
                    }
                }
                // Holds the server value after a successful read, or 0 otherwise.
                return result;
            }
            // Unlike the cached setters, there is no equality check and no RollbackManager entry.
            // Every assignment, even of the current value, opens a scope and calls the server.
            set {
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // The server receives the value directly. No local field is
                                // updated, so the next get reads it back from the server.
                                GetChannel().set_TapeFeederPickupWindowTypeID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:int TapeFeederPickupWindowTypeID: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits once the send loop ends without an exception.
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for SpacerRequired in the schema.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType SpacerRequired {
            // Read-only and fetched from the server on each access, under LockObject and the same
            // retry loop as the other properties.
            get {
                // None is the result when there is no session or when every attempt fails without
                // an exception.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType result = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType.None;
                int attempt = 0;
                if ((SessionInstance != null)) {
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // The server returns an int, which is cast to the enum. A C# enum
                                // cast does not check that the value is defined, so an unknown
                                // number comes back as an unnamed TapeFeederSpacerType value.
                                result = (Business.Types.TapeFeederSpacerType)GetChannel().get_SpacerRequired_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                            catch (System.Exception ex) {
                                // catch any other exception and rethrow
                                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset:ProxyBizTypes.TapeFeederSpacerType SpacerRequired: Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // Either the cast server value or the None default.
                return result;
            }
        }
        
        /// <summary>
        /// Sends a travel profile number to the server object under a transaction and the retry
        /// loop, then runs the business-rule hook with the same argument.
        /// </summary>
        public void SetXFeederTravelProfile(int xFeederTravelProfile) {
            try {
                
                // The channel call uses this local copy. The hook after the transaction receives
                // the original parameter.
                int xFeederTravelProfileLocal = xFeederTravelProfile;
                
                // The scope covers only the channel call. The hook below runs after the scope has
                // been committed and disposed.
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance)) {
                    int attempt = 0;
                    lock (this.LockObject) {
                        while (attempt < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            // This inner try has no catch-all. Other exceptions fall through to
                            // the method's outer catch, which logs and rethrows them.
                            try {
                                
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    
                                    continue;
                                }
                                // No cached field or RollbackManager entry is involved. Only the
                                // server receives the value.
                                GetChannel().SetXFeederTravelProfile_Long(OID_Long, ParentId_Long, ServerObjectId, xFeederTravelProfileLocal);
                                
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ce) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se) {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, SessionInstance);
                            }
                        }
                    }
                    // Reached after the loop ends, either by break or by attempt reaching the
                    // limit.
                    ts.Commit();
                }
                // Runs outside the lock, after Commit. If it throws, the server call has already
                // been made and committed, and the outer catch logs and rethrows the exception.
                OnSetXFeederTravelProfileBusinessRuleCheck(xFeederTravelProfile);
            }
            catch (System.Exception ex) {
                // catch any other exception and rethrow
                Oib.Common.Proxy.Logging.Logger.DoLog("FeederOffset.SetXFeederTravelProfile(): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                // Covers failures from both the retry loop and the hook. The original exception is
                // rethrown after logging.
                throw;
            }
        }
    }
}
#pragma warning restore 1591
