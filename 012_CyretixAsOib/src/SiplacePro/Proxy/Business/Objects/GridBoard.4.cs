/*
 * Client-side proxy members for a grid board that read and write its settings through a remote
 * service channel obtained per call from SessionManager. Each primitive setter skips unchanged
 * values, then inside a TransactionScope sends the value to the server and records the old value
 * with RollbackManager. Only after that does it update the local field. Server calls sit in a
 * bounded retry loop. While the session is marked not alive, ReliableChannelHelper checks the
 * connection instead. Communication and socket errors are passed to that helper, and any other
 * exception is logged and rethrown. BarcodeFiducial is loaded lazily and cached, and create and
 * delete notifications are routed to the matching sub-object field or collection.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.ComponentModel;

    public sealed partial class GridBoard : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// List of vacuum tools, where one of those has to be used in each production area where
        /// the board side is produced.
        /// </summary>
        [Documentation("List of vacuum tools, where one of those has to be used in each production area where the board side is produced.")]
        [CollectionType("VacuumToolSettings", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.VacuumToolSettingsCollection_Token1)]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]       
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolSettings> VacuumToolList
        {
            // Returns the locally held collection without contacting the server. Create and delete
            // notifications for vacuum tools are forwarded to this same instance by
            // ProcessCreateNotification and ProcessDeleteSubObjectNotification below.
            get { return this._fieldVacuumToolList; }
        }
        /// <summary>
        /// Determines how the dual gantry alignment has to be done.
        /// </summary>
        [DefaultValue(DualGantryPositionCorrectionAlignmentMode.Default)]
        [Documentation("Determines how the dual gantry alignment has to be done.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode
        {
            // Reads the cached field only; the value reaches the server only through the setter
            // below.
            get { return this._fieldDualGantryAlignmentPositionCorrectionMode; }
            set
            {
                #region BLO - Manipulation

                // An unchanged value returns before any transaction, server call or rollback entry
                // is made, so reassigning the current mode costs nothing.
                if (this._fieldDualGantryAlignmentPositionCorrectionMode.Equals(value))
                {
                    return;
                }
                #endregion

                // The scope spans the whole retry loop. Commit is reached only when the loop ends
                // without an exception escaping; a rethrown exception leaves the block without
                // committing.
                using (TransactionScope _transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // The loop runs while the counter is below MaxNumberOfRetryAttempts, and only
                    // the ReliableChannelHelper calls change the counter, through ref. If
                    // MaxNumberOfRetryAttempts were 0, the body would never run: the field would
                    // keep its old value and Commit would still run.
                    int _retryCounter = 0;
                    while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is flagged down and the session is not
                            // initializing, no write is attempted in this pass. ForceCheckAlive
                            // probes the connection and may advance the counter, and the loop then
                            // tries again.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                            }
                            else
                            {
                                // The server is written first, with the enum sent as its int
                                // value. If this call throws, nothing below runs, so neither the
                                // rollback record nor the local field changes.
                                this.GetChannel().set_DualGantryAlignmentPositionCorrectionMode_Int_Long(this.OID_Long, (int)value);
                                
                                // The old value is handed to RollbackManager before the field is
                                // overwritten. Swapping these two lines would record the new
                                // value, and an undo would then restore nothing.
                                RollbackManager.Set(_fieldDualGantryAlignmentPositionCorrectionMode, PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode, this);
                                this._fieldDualGantryAlignmentPositionCorrectionMode = value;                               
                                // A successful call marks the session alive, so later accesses
                                // skip the ForceCheckAlive branch.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // Communication failures are handed to the helper with the counter by
                            // ref, and the loop then retries while the counter allows.
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any exception other than the two communication types is logged and
                            // rethrown at once, without a retry, and the commit below is skipped.
                            Logger.DoLog("GridBoard:ProxyBizTypes.DualGantryPositionCorrectionAlignmentMode DualGantryAlignmentPositionCorrectionMode: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // Runs after a successful write, and also after the retry loop ran out without
                    // one.
                    _transactionScope.Commit();
                }

            }
        }
        
        /// <summary>
        /// Defines a barcode which can be read by the vision system. Null in case no barcode is
        /// defined.
        /// </summary>
        [Documentation("Defines a barcode which can be read by the vision system. Null in case no barcode is defined.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]        
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement BarcodeFiducial
        {
            // Lazily resolves the barcode fiducial in three steps: the cached instance, then the
            // session's object cache by stored OID, and finally a server fetch. Unlike the
            // setters, it opens no transaction and records no rollback, since only local caching
            // changes.
            get 
            {
                int _retryCounter = 0;
                while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                        }
                        else
                        {
                            // Once an instance is cached, no cache or server lookup is done on
                            // later reads.
                            if (this._fieldBarcodeFiducial != null)
                            {
                                break;
                            }

                            // When an OID is already known, the session object cache is tried
                            // first, which avoids a server round trip if the object is already in
                            // memory.
                            if (this._fieldBarcodeFiducialId.IsLoaded)
                            {
                                this._fieldBarcodeFiducial = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement)this.SessionInstance.ObjectCache.GetSubObject<FiducialPlacement>(this._fieldBarcodeFiducialId.OID, false);
                            }

                            // Falls through to the server when no OID is known, or when the known
                            // OID was not found in the object cache.
                            if (this._fieldBarcodeFiducialId.IsEmpty || this._fieldBarcodeFiducial == null)
                            {
                                // The server returns the full fiducial data object, or null when
                                // the board has no barcode fiducial.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement _fieldBarcodeFiducialData_ = this.GetChannel().get_BarcodeFiducialNi_Long(this.OID_Long);

                                this.SessionInstance.IsServiceAlive = true;
                                // On null data, the id and field stay as they were, so the getter
                                // returns null. Each later read then repeats the server fetch,
                                // because nothing non-null was cached.
                                if (_fieldBarcodeFiducialData_ != null)
                                {
                                    // The OID is stored before the proxy is built, so a later read
                                    // can find the object through the cache path above.
                                    this._fieldBarcodeFiducialId.SetOID(_fieldBarcodeFiducialData_.OID_Long, this.SessionInstance);
                                    // Reuses or creates the proxy for this data, with this board
                                    // and ServerParentNamed passed to the helper.
                                    this._fieldBarcodeFiducial = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance, _fieldBarcodeFiducialData_, this, this.ServerParentNamed);
                                }
                            }
                            // Leaves the loop whether or not a fiducial was found, because a null
                            // answer is a valid result.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("GridBoard:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // The result is null when no barcode is defined, and also when the retries run out
                // before any server answer.
                return this._fieldBarcodeFiducial;
            }
            set
            {
                
                #region BLO - Manipulation

                // Returns early in two cases: the value equals the cached instance, or the call is
                // a clear when no OID is loaded and there is nothing to clear. For example, with
                // the field null and IsLoaded false, setting null returns at once. With the field
                // null but an OID loaded, the same call goes on to clear on the server.
                if ((this._fieldBarcodeFiducial != null && this._fieldBarcodeFiducial.Equals(value))
                    || (!this._fieldBarcodeFiducialId.IsLoaded && value == null))
                {
                    return;
                }
                // Called with the new value, including null, before any transaction or server call
                // is started.
                this.ValidateObjectSessionInstances(value);
                #endregion

                using (TransactionScope _transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int _retryCounter = 0;
                    while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                            }
                            else
                            {
                                // Assigning and clearing use different channel methods: a
                                // reference set by OID, or a set with null.
                                if (value != null)
                                {
                                    // Only the OID of the new fiducial is sent, so the server
                                    // links the board to an object it already has.
                                    this.GetChannel().set_BarcodeFiducialRef_Long(this.OID_Long, value.OID_Long);
                                    this._fieldBarcodeFiducialId.SetOID(value.OID_Long, this.SessionInstance);
                                    // The previous instance, which may be null, is recorded for
                                    // undo before the field takes the new reference.
                                    RollbackManager.Set(this._fieldBarcodeFiducial, PropertyId.GridBoard_BarcodeFiducial, this);
                                    this._fieldBarcodeFiducial = value;                                    
                                }
                                else
                                {
                                    // Clears the association on the server before any local state
                                    // is touched.
                                    this.GetChannel().set_BarcodeFiducial_Long(this.OID_Long, null);
                                    // OID 0 marks the id as unset, matching what the server now
                                    // holds.
                                    this._fieldBarcodeFiducialId.SetOID(0, this.SessionInstance);
                                    RollbackManager.Set(this._fieldBarcodeFiducial, PropertyId.GridBoard_BarcodeFiducial, this);

                                    // The old instance is removed from the parent's sub-objects
                                    // before the field is nulled, because RemoveSubObject needs
                                    // that reference. The non-null branch above does not do this
                                    // for the instance it replaces.
                                    if (this.ServerParentNamed != null)
                                    {
                                        this.ServerParentNamed.RemoveSubObject(this._fieldBarcodeFiducial);
                                    }
                                    
                                    this._fieldBarcodeFiducial = null;
                                }                               
                                // Reached by both branches only after their server call returned,
                                // so the session is marked alive only on success.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any unexpected failure is logged and rethrown, which skips the
                            // commit below.
                            Logger.DoLog("GridBoard:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // Commits after either branch succeeds, or after the retries run out with the
                    // field unchanged.
                    _transactionScope.Commit();
                }

            }
        }
        /// <summary>
        /// True in the special case when placements should be used as fiducials. Default is false.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("True in the special case when placements should be used as fiducials. Default is false.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UsePlacementsAsFiducials
        {
            // Returns the cached flag; no server call is made on read.
            get { return this._fieldUsePlacementsAsFiducials; }
            set
            {
                #region BLO - Manipulation

                // Setting the current flag again is a no-op and leaves no rollback entry.
                if (this._fieldUsePlacementsAsFiducials.Equals(value))
                {
                    return;
                }
                #endregion

                using (TransactionScope _transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int _retryCounter = 0;
                    while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                            }
                            else
                            {
                                // The bool goes to the server unchanged; the local flag changes
                                // only if this call returns normally.
                                this.GetChannel().set_UsePlacementsAsFiducials_Long(this.OID_Long, value);
                                
                                // Records the old flag for undo before it is overwritten, the same
                                // order as in the other primitive setters.
                                RollbackManager.Set(_fieldUsePlacementsAsFiducials, PropertyId.GridBoard_UsePlacementsAsFiducials, this);
                                this._fieldUsePlacementsAsFiducials = value;                               
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Non-communication exceptions are not retried; they are logged and
                            // rethrown.
                            Logger.DoLog("GridBoard:bool UsePlacementsAsFiducials: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    _transactionScope.Commit();
                }

            }
        }
        /// <summary>
        /// When true, the optimizer will use the custom warpage maximum value instead of a default,
        /// when calculating the height limits of the placement head..
        /// </summary>
        [DefaultValue(false)]
        [Documentation("When true, the optimizer will use the custom warpage maximum value instead of a default, when calculating the height limits of the placement head..")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseCustomWarpage
        {
            // Returns the cached flag with no server round trip.
            get { return this._fieldUseCustomWarpage; }
            set
            {
                #region BLO - Manipulation

                // An unchanged value exits before the transaction is opened.
                if (this._fieldUseCustomWarpage.Equals(value))
                {
                    return;
                }
                #endregion

                using (TransactionScope _transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int _retryCounter = 0;
                    while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                            }
                            else
                            {
                                // Toggling this flag leaves WarpageMaximum untouched; the two are
                                // sent to the server separately.
                                this.GetChannel().set_UseCustomWarpage_Long(this.OID_Long, value);
                                
                                // The old flag is saved for undo only after the server accepted
                                // the new one.
                                RollbackManager.Set(_fieldUseCustomWarpage, PropertyId.GridBoard_UseCustomWarpage, this);
                                this._fieldUseCustomWarpage = value;                               
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Logged and rethrown with no retry; the transaction is left without a
                            // commit.
                            Logger.DoLog("GridBoard:bool UseCustomWarpage: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    _transactionScope.Commit();
                }

            }
        }
        /// <summary>
        /// Defines a maximum value of the board warpage.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(2)]
        [Documentation("Defines a maximum value of the board warpage.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double WarpageMaximum
        {
            // Returns the cached value; RangeValue(0, 100) and DefaultValue(2) are attributes only
            // and are not applied here.
            get { return this._fieldWarpageMaximum; }
            set
            {
                #region BLO - Manipulation

                // double.Equals treats NaN as equal to NaN, so assigning NaN over a stored NaN
                // also returns early. Values such as 2.0 and 2.0000001 differ and do trigger a
                // write.
                if (this._fieldWarpageMaximum.Equals(value))
                {
                    return;
                }
                #endregion

                using (TransactionScope _transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int _retryCounter = 0;
                    while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                            }
                            else
                            {
                                // The value is sent as given; nothing in this setter checks it
                                // against the 0 to 100 range attribute, so whether, for example,
                                // 150 is accepted rests on the server.
                                this.GetChannel().set_WarpageMaximum_Long(this.OID_Long, (double)value);
                                
                                // The previous maximum is recorded for undo before the new one
                                // replaces it.
                                RollbackManager.Set(_fieldWarpageMaximum, PropertyId.GridBoard_WarpageMaximum, this);
                                this._fieldWarpageMaximum = value;                               
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Errors other than communication or socket ones end the loop by
                            // rethrowing after logging.
                            Logger.DoLog("GridBoard:double WarpageMaximum: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    _transactionScope.Commit();
                }

            }
        }
        /// <summary>
        /// Activates the custom vacuum tooling delay time.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Activates the custom vacuum tooling delay time.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool UseCustomVacuumToolingDelayTime
        {
            // Returns the cached flag; it is independent of CustomVacuumToolingDelayTime, which is
            // written by its own setter.
            get { return this._fieldUseCustomVacuumToolingDelayTime; }
            set
            {
                #region BLO - Manipulation

                // An unchanged value leaves no rollback entry and makes no server call.
                if (this._fieldUseCustomVacuumToolingDelayTime.Equals(value))
                {
                    return;
                }
                #endregion

                using (TransactionScope _transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int _retryCounter = 0;
                    while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                            }
                            else
                            {
                                // The server is written before the local state, so a failed call
                                // leaves the cached flag at its old value.
                                this.GetChannel().set_UseCustomVacuumToolingDelayTime_Long(this.OID_Long, value);
                                
                                // The undo entry holds the old flag, captured before the
                                // assignment on the next line.
                                RollbackManager.Set(_fieldUseCustomVacuumToolingDelayTime, PropertyId.GridBoard_UseCustomVacuumToolingDelayTime, this);
                                this._fieldUseCustomVacuumToolingDelayTime = value;                               
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Rethrown after logging, without a retry and without a commit.
                            Logger.DoLog("GridBoard:bool UseCustomVacuumToolingDelayTime: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    _transactionScope.Commit();
                }

            }
        }
        /// <summary>
        /// Custom delay time of the vacuum tooling [sec].
        /// </summary>
        [RangeValue(0, 9999)]
        [DefaultValue(8)]
        [Documentation("Custom delay time of the vacuum tooling [sec].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CustomVacuumToolingDelayTime
        {
            // Returns the cached delay; RangeValue(0, 9999) and DefaultValue(8) are metadata and
            // are not applied by this getter.
            get { return this._fieldCustomVacuumToolingDelayTime; }
            set
            {
                #region BLO - Manipulation

                // int equality: assigning 8 when 8 is stored returns early with no server call.
                if (this._fieldCustomVacuumToolingDelayTime.Equals(value))
                {
                    return;
                }
                #endregion

                using (TransactionScope _transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int _retryCounter = 0;
                    while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                            }
                            else
                            {
                                // The int is sent as given; nothing here checks it against 0 to
                                // 9999, so a negative value reaches the server unchanged.
                                this.GetChannel().set_CustomVacuumToolingDelayTime_Long(this.OID_Long, value);
                                
                                // Records the old delay for undo before the field is updated.
                                RollbackManager.Set(_fieldCustomVacuumToolingDelayTime, PropertyId.GridBoard_CustomVacuumToolingDelayTime, this);
                                this._fieldCustomVacuumToolingDelayTime = value;                               
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Logged and rethrown; communication and socket errors were handled by
                            // the retry branches above instead.
                            Logger.DoLog("GridBoard:int CustomVacuumToolingDelayTime: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    _transactionScope.Commit();
                }

            }
        }
        /// <summary>
        /// Asks the server to compute the count. No transaction is opened, because no local state
        /// changes. The result starts at 0 and stays 0 if the retries run out before a call
        /// succeeds, so 0 can mean either no panels or no answer.
        /// </summary>
        public int CalculateCountOfRepresentativePanels()
        {
            try
            {
                int _retValue = 0;
                int _retryCounter = 0;
                // Communication and socket errors inside this loop are retried. Any other
                // exception, including one thrown by the helpers, escapes to the outer catch.
                while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                        }
                        else
                        {
                            // The value comes straight from the server and is not cached, so each
                            // call is a new round trip.
                            _retValue = this.GetChannel().CalculateCountOfRepresentativePanels_Long(this.OID_Long);

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                    }
                }
                return _retValue;
            }
            catch (Exception e)
            {
                // Every exception that escapes the loop is logged once here and rethrown
                // unchanged.
                Logger.DoLog("GridBoard.CalculateCountOfRepresentativePanels(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Same retry pattern as CalculateCountOfRepresentativePanels. It returns the server's
        /// count, or 0 if every attempt failed without an exception escaping.
        /// </summary>
        public int GetExclusivePlacementsCount()
        {
            try
            {
                int _retValue = 0;
                int _retryCounter = 0;
                while (_retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref _retryCounter);
                        }
                        else
                        {
                            // Not cached locally; each call queries the server again.
                            _retValue = this.GetChannel().GetExclusivePlacementsCount_Long(this.OID_Long);

                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref _retryCounter, e, this.SessionInstance);
                    }
                }
                return _retValue;
            }
            catch (Exception e)
            {
                // Logged and rethrown; the caller sees the original exception.
                Logger.DoLog("GridBoard.GetExclusivePlacementsCount(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Looks the typed channel up by name for this board's session on every call. No channel is
        /// kept in this class, so each server call goes through SessionManager.
        /// </summary>
        private IGridBoard GetChannel()
        {
            return SessionManager.GetChannel<IGridBoard>("IGridBoard", this.SessionInstance);
        }

        #region EVG - IProxy implementation
        /// <summary>
        /// Exposes the same channel object that the members above use for their server calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion

        #region EVG - IUndo implementation

        /// <summary>
        /// Routes a server create notification by its association id. The two single-valued
        /// associations build a local FiducialList only when none exists or the existing one has
        /// OID 0, so a repeated notification for an existing list is ignored. Collection
        /// associations are forwarded to their collection objects, and unknown ids go to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.GridBoard_m_spFiducials:
                    if (this._fieldFiducials == null || this._fieldFiducials.OID_Long == 0)
                    {
                        this._fieldFiducials = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(this.SessionInstance, notificationCreate, (IObject)this);
                     }
                     break;
                case AssociationId.GridBoard_m_spGridPanelTypes:
                   this._fieldGridPanelTypes.ProcessCreateNotification(notificationCreate);
                   break;
                case AssociationId.GridBoard_m_spGridPanels:
                   this._fieldGridPanels.ProcessCreateNotification(notificationCreate);
                   break;
                case AssociationId.GridBoard_m_spComments:
                   this._fieldComments.ProcessCreateNotification(notificationCreate);
                   break;
                case AssociationId.GridBoard_m_spExternalLinks:
                   this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                   break;
                case AssociationId.GridBoard_m_spHeightMeasurementPoints:
                    // Height measurement points are held as a FiducialList too, with the same
                    // guard: an existing list with a non-zero OID is kept.
                    if (this._fieldHeightMeasurementPoints == null || this._fieldHeightMeasurementPoints.OID_Long == 0)
                    {
                        this._fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(this.SessionInstance, notificationCreate, (IObject)this);
                     }
                     break;
                // Vacuum tools are tracked by the VacuumToolList collection returned by the
                // property above.
                case AssociationId.GridBoard_m_spVacuumToolList:
                   this._fieldVacuumToolList.ProcessCreateNotification(notificationCreate);
                   break;
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }

        }
        
        /// <summary>
        /// Checks the board's sub-objects in a fixed order and stops at the first one that owns the
        /// OID, returning true. Single-valued lists are removed from ServerParentNamed when it
        /// exists, then nulled. Collections report through their own return value whether they
        /// handled it. If nothing matches, OnCustomProcessDeleteSubObjectNotification decides the
        /// result.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
          if (this._fieldFiducials != null && ((IObject)this._fieldFiducials).OID_Long == nDeleteSubObjectOid)
          {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(this._fieldFiducials);
                }

                // Nulling the field makes a later create notification for this association build a
                // new list, because of the null check in ProcessCreateNotification.
                this._fieldFiducials = null;
                
                return true;
            }
            if (this._fieldGridPanelTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (this._fieldGridPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (this._fieldHeightMeasurementPoints != null && ((IObject)this._fieldHeightMeasurementPoints).OID_Long == nDeleteSubObjectOid)
          {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(this._fieldHeightMeasurementPoints);
                }

                // Same handling as for Fiducials: removed from the parent, then cleared, so a
                // later create notification can set it again.
                this._fieldHeightMeasurementPoints = null;
                
                return true;
            }
            if (this._fieldVacuumToolList.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // Reached only when none of the known sub-objects matched the OID.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion
    }
}
