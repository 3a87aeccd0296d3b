/*
 * Client-side proxy for a dip handling settings object whose state is kept by a remote service,
 * reached through a channel that is looked up per session. Most settings are cached in private
 * fields. LoadData fills them from a data contract, versioned update notifications refresh them,
 * and Undo swaps them back. Three flags have no field and are read from the server on every get.
 * Each remote call uses one pattern: lock LockObject, loop until the session's retry limit, probe
 * liveness when the service is marked down, and on success mark it alive and leave the loop.
 * Writes also run inside a TransactionScope and call the server before changing local state;
 * cached properties then record the old value with RollbackManager before the field changes. The
 * assigned flux material is held as a coupler OID and turned into a proxy on demand, and the
 * hierarchy search methods follow it.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;

    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using DataContractBizObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    /// <summary>
    /// Sealed, serializable proxy built on a non-server object base, with a deserialization
    /// callback, channel access through IProxy and property undo through IUndo. Public constructors
    /// ask the channel to create the object and then load the returned data. Internal constructors
    /// attach to a parent from received data or a create notification and register in the parent's
    /// sub object cache. Later reads of cached properties need no server round trip.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class DipHandlingInfo : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Static Methods
        #region Public
        /// <summary>
        /// Obsolete overload without a standard force argument. It passes null for
        /// bUseStandardForce and dForce and forwards bUseLowForce. Because the eighth argument is
        /// an int?, the chained call resolves to the twelve-argument overload that takes the speed
        /// percentages before the force arguments, and that overload reorders them again. No
        /// overload on this obsolete path passes a session, so the base class is built through its
        /// parameterless constructor instead of base(session).
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, bool? bUseLowForce) : this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage, null, bUseLowForce, null) { }
        
        /// <summary>
        /// Session-aware twin of the overload above. It supplies the same nulls for standard force
        /// and force value. Its thirteen-argument chain ends in the constructor that passes session
        /// to the base, so the base is built with that session before any retry logic reads
        /// SessionInstance.
        /// </summary>
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, bool? bUseLowForce, ProxyArch.Objects.Session session) : this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage, null, bUseLowForce, null, session) { }
        
        /// <summary>
        /// Obsolete overload that still accepts a flux material. All creep, force and speed
        /// arguments are null. The typed nulls (double?)null and (int?)null make overload
        /// resolution pick the constructor whose tenth parameter is the double? force. Every one of
        /// those values is then left unassigned on the creation contract.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial) : this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, null, null, null, null, (double?)null, (int?)null, (int?)null) { }

        /// <summary>
        /// Session variant of the overload above. The same typed nulls steer resolution to the
        /// thirteen-argument constructor that takes force before the speed percentages, which is
        /// the session-aware implementing constructor.
        /// </summary>
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, ProxyArch.Objects.Session session) : this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, null, null, null, null, (double?)null, (int?)null, (int?)null, session) { }
        
        /// <summary>
        /// Smallest obsolete overload: only mode, dwell time and the inspect flag can be given.
        /// Flux thickness and material are passed as typed nulls so the compiler can choose between
        /// the two twelve-argument overloads, which differ only in parameter order.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping) : this(objMode, nDwellTime, bInspectAfterDipping, (int?)null, (ProxyBiz.ProcessMaterial)null, null, null, null, null, (double?)null, (int?)null, (int?)null) { }
        
        /// <summary>
        /// Session variant of the smallest overload. It reaches the session constructor with nine
        /// null arguments, so only Mode_Int, DwellTime and InspectAfterDipping can be written on
        /// the creation contract.
        /// </summary>
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, ProxyArch.Objects.Session session) : this(objMode, nDwellTime, bInspectAfterDipping, (int?)null, (ProxyBiz.ProcessMaterial)null, null, null, null, null, (double?)null, (int?)null, (int?)null, session) { }

        /// <summary>
        /// Obsolete adapter between two parameter orders. Callers pass the down and up speed
        /// percentages before standard force, low force and force. This constructor forwards them
        /// as standard force, low force, force, down, up, which is the order the implementing
        /// overload below expects.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, bool? bUseStandardForce, bool? bUseLowForce, double? dForce) : this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, bUseStandardForce, bUseLowForce, dForce, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage) { }

        /// <summary>
        /// Session variant of the reordering adapter. It hands the same reordered arguments, plus
        /// the session, to the session-aware implementing constructor.
        /// </summary>
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, bool? bUseStandardForce, bool? bUseLowForce, double? dForce, ProxyArch.Objects.Session session) : this(objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, bUseStandardForce, bUseLowForce, dForce, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage, session) { }

        /// <summary>
        /// Obsolete implementing constructor that creates the object on the server with initial
        /// values. It holds a TransactionScope and LockObject and repeats while the retry counter
        /// is below the session limit. On the first pass that finds the service alive or
        /// initializing, it sends a creation contract carrying only the non-null arguments and
        /// loads the returned data into this proxy. No base(session) call appears here, so the base
        /// comes from its parameterless constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, bool? bUseStandardForce, bool? bUseLowForce, double? dForce, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage)
        {
            // The debug text is a fixed string that names the parameters; no argument values are
            // formatted into it.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo((DataContractBizTypes.DippingMode)(int)objMode,nDwellTime,bInspectAfterDipping,nFluxThickness,objAssignedFluxMaterial==null?0:objAssignedFluxMaterial.OID,bCustomDippingCreepDistanceSettings,dCreepDistanceZ,bUseStandardForce,bUseLowForce,dForce,nAxisTravelSpeedDownPercentage,nAxisTravelSpeedUpPercentage)");
            // The scope spans the whole retry loop. Commit below is reached only when no exception
            // escaped the loop; a rethrown exception leaves through the scope's Dispose without
            // Commit.
            using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // The counter is passed by ref to ForceCheckAlive and HandleCommunicationError,
                // and the loop condition rereads it on each pass. How many attempts happen
                // therefore depends on how those helpers change it.
                int numOfRetry = 0;

                // Other members of this class also take LockObject around their remote calls and
                // around LoadData, so this creation cannot interleave with them on the same lock.
                lock (LockObject)
                {
                    // If MaxNumberOfRetryAttempts is zero or less, the body never runs: no create
                    // call is made, no data is loaded, and the code after the loop still calls
                    // Commit.
                    while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        // Only CommunicationException and SocketException lead to another pass.
                        // Any other exception is logged at error level and rethrown at once, which
                        // ends the constructor.
                        try
                        {

                            // When the session marks the service as down and is not initializing,
                            // this pass only probes liveness and creates nothing; the next pass
                            // checks the flags again. While initializing, the create call is
                            // attempted even if the service is marked down.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                //Check service.
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                            }
                            else
                            {
                                // The contract starts from its own field values, and each null
                                // argument is simply not written. For example, nDwellTime = 250
                                // with everything else null sends a contract whose only assigned
                                // field is DwellTime = 250. DippingForceSetting,
                                // MinimumComponentDistance, MinimumComponentDistanceEnabled and
                                // DippingActive have no argument here, so they can be set only
                                // later through their setters.
                                DataContractBizObj.DipHandlingInfo createData = new Contracts.Data.Business.Objects.DipHandlingInfo();
        
                                // The enum is sent as its integer value through Mode_Int, the same
                                // conversion the Mode setter uses with set_Mode_Int_Long.
                                if (objMode != null)
                                    createData.Mode_Int = (int)objMode;
                                if (nDwellTime != null)
                                    createData.DwellTime = (int)nDwellTime;
                                if (bInspectAfterDipping != null)
                                    createData.InspectAfterDipping = (bool)bInspectAfterDipping;
                                if (nFluxThickness != null)
                                    createData.FluxThickness = (int)nFluxThickness;
                                // Only the material's OID is sent. The proxy object is not stored
                                // by this constructor; LoadData later puts the returned OID into
                                // the coupler, and the getter materializes the proxy from it.
                                if (objAssignedFluxMaterial != null)
                                    createData.AssignedFluxMaterial_Long = objAssignedFluxMaterial.OID_Long;
                                if (bCustomDippingCreepDistanceSettings != null)
                                    createData.CustomDippingCreepDistanceSettings = (bool)bCustomDippingCreepDistanceSettings;
                                if (dCreepDistanceZ != null)
                                    createData.CreepDistanceZ = (double)dCreepDistanceZ;
                                // The standard force, low force and force value are written here
                                // only at creation. Afterwards UseStandardForce and UseLowForce
                                // have no local field, while Force keeps its own cached value.
                                if (bUseStandardForce != null)
                                    createData.UseStandardForce = (bool)bUseStandardForce;
                                if (bUseLowForce != null)
                                    createData.UseLowForce = (bool)bUseLowForce;
                                if (dForce != null)
                                    createData.Force = (double)dForce;
                                if (nAxisTravelSpeedDownPercentage != null)
                                    createData.AxisTravelSpeedDownPercentage = (int)nAxisTravelSpeedDownPercentage;
                                if (nAxisTravelSpeedUpPercentage != null)
                                    createData.AxisTravelSpeedUpPercentage = (int)nAxisTravelSpeedUpPercentage;
                                // The server returns the created object's data. LoadData takes the
                                // OID and every cached field from that returned contract rather
                                // than from the arguments above, so the proxy holds what the
                                // server returned.
                                LoadData(GetChannel().CreateWithInitialData(createData));
                                // A successful call marks the service alive, so later calls on the
                                // same session skip the liveness probe.
                                this.SessionInstance.IsServiceAlive = true;
                                // The loop is left through this break only after the data has been
                                // loaded; every other pass either loops again or throws.
                                break; //do not retry anymore.
                            }

                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            // HandleCommunicationError gets the counter by ref and may advance it.
                            // Control then returns to the loop condition and, if attempts remain,
                            // to the liveness check.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException  sex)
                        {
                            // Socket failures take the same retry path as WCF communication
                            // failures.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // The message is the fixed signature of this constructor, and the
                            // exception object carries the details. The bare throw that follows
                            // keeps the original stack trace.
                            Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo(ProxyBizTypes.DippingMode? objMode,int? nDwellTime,bool? bInspectAfterDipping,int? nFluxThickness,ProxyBiz.ProcessMaterial objAssignedFluxMaterial,bool? bCustomDippingCreepDistanceSettings,double? dCreepDistanceZ,bool? bUseStandardForce,bool? bUseLowForce,double? dForce,int? nAxisTravelSpeedDownPercentage,int? nAxisTravelSpeedUpPercentage): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }

                    } // end of while.
                }
                // Commit runs after the lock is released but still inside the using block, so the
                // scope is committed before it is disposed.
                callTrans.Commit();
            }
        }
        
        /// <summary>
        /// Session-aware implementing constructor and the end of every non-obsolete value overload.
        /// Its flow matches the obsolete one above, except that session is passed to the base
        /// constructor before the retry logic reads SessionInstance, the retry limit and the
        /// liveness flags.
        /// </summary>
        public DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, bool? bCustomDippingCreepDistanceSettings, double? dCreepDistanceZ, bool? bUseStandardForce, bool? bUseLowForce, double? dForce, int? nAxisTravelSpeedDownPercentage, int? nAxisTravelSpeedUpPercentage, ProxyArch.Objects.Session session) : base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo((DataContractBizTypes.DippingMode)(int)objMode,nDwellTime,bInspectAfterDipping,nFluxThickness,objAssignedFluxMaterial==null?0:objAssignedFluxMaterial.OID,bCustomDippingCreepDistanceSettings,dCreepDistanceZ,bUseStandardForce,bUseLowForce,dForce,nAxisTravelSpeedDownPercentage,nAxisTravelSpeedUpPercentage)");
            // As in the obsolete path, a failure that is rethrown skips Commit, and the scope is
            // only disposed.
            using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int numOfRetry = 0;

                lock (LockObject)
                {
                    // The retry limit is read from SessionInstance on every pass, so a change to
                    // it during the loop affects the remaining passes.
                    while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        try
                        {

                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                //Check service.
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                            }
                            else
                            {
                                // Null arguments are skipped here just as in the obsolete
                                // constructor. A caller that passes only objMode through the
                                // session overload gets a contract with Mode_Int filled and all
                                // other fields left as the contract sets them.
                                DataContractBizObj.DipHandlingInfo createData = new Contracts.Data.Business.Objects.DipHandlingInfo();
        
                                if (objMode != null)
                                    createData.Mode_Int = (int)objMode;
                                if (nDwellTime != null)
                                    createData.DwellTime = (int)nDwellTime;
                                if (bInspectAfterDipping != null)
                                    createData.InspectAfterDipping = (bool)bInspectAfterDipping;
                                if (nFluxThickness != null)
                                    createData.FluxThickness = (int)nFluxThickness;
                                // The material's OID_Long is read here, inside the retry loop, so
                                // a material proxy with a temporary negative OID is sent with that
                                // value as it stands at this moment.
                                if (objAssignedFluxMaterial != null)
                                    createData.AssignedFluxMaterial_Long = objAssignedFluxMaterial.OID_Long;
                                if (bCustomDippingCreepDistanceSettings != null)
                                    createData.CustomDippingCreepDistanceSettings = (bool)bCustomDippingCreepDistanceSettings;
                                if (dCreepDistanceZ != null)
                                    createData.CreepDistanceZ = (double)dCreepDistanceZ;
                                if (bUseStandardForce != null)
                                    createData.UseStandardForce = (bool)bUseStandardForce;
                                if (bUseLowForce != null)
                                    createData.UseLowForce = (bool)bUseLowForce;
                                if (dForce != null)
                                    createData.Force = (double)dForce;
                                if (nAxisTravelSpeedDownPercentage != null)
                                    createData.AxisTravelSpeedDownPercentage = (int)nAxisTravelSpeedDownPercentage;
                                if (nAxisTravelSpeedUpPercentage != null)
                                    createData.AxisTravelSpeedUpPercentage = (int)nAxisTravelSpeedUpPercentage;
                                // LoadData takes LockObject again while this constructor already
                                // holds it. C# lock is reentrant on the same thread, so the nested
                                // lock does not block.
                                LoadData(GetChannel().CreateWithInitialData(createData));
                                this.SessionInstance.IsServiceAlive = true;
                                break; //do not retry anymore.
                            }

                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException  sex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // This log text differs from the obsolete constructor's only by the
                            // session parameter in the signature, so the log shows which path
                            // failed.
                            Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo(ProxyBizTypes.DippingMode? objMode,int? nDwellTime,bool? bInspectAfterDipping,int? nFluxThickness,ProxyBiz.ProcessMaterial objAssignedFluxMaterial,bool? bCustomDippingCreepDistanceSettings,double? dCreepDistanceZ,bool? bUseStandardForce,bool? bUseLowForce,double? dForce,int? nAxisTravelSpeedDownPercentage,int? nAxisTravelSpeedUpPercentage, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }

                    } // end of while.
                }
                callTrans.Commit();
            }
}

        #endregion Public
        #endregion Static Methods

        #region Attributes
        /// <summary>
        /// Cached dwell time. It is 0 until LoadData copies the server value, and the getter
        /// returns it without a remote call.
        /// </summary>
        private int _fieldDwellTime = 0;
        /// <summary>
        /// Time in ms how long the Component has to remain in the Dip-Medium<br />
        /// Range is between: 0 and 100000<br />
        /// Default value: 0<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 100000)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Time in ms how long the Component has to remain in the Dip-Medium")]
        [System.ComponentModel.DefaultValueAttribute((int)0)]
        public int DwellTime
        {
            // Reads only the cached field. A change made elsewhere reaches it through LoadData,
            // Reload, a DwellTime update notification or Undo.
            get
            {
                return _fieldDwellTime;
            }
            set
            {            
                // Assigning the value already cached returns before any transaction, server call
                // or rollback record, so it leaves no undo entry.
                if (_fieldDwellTime.Equals(value))
                    return;
                // The setter does not check the 0 to 100000 range named by the attribute; the
                // value is sent to the server exactly as given.
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // The server is called before any local change. If the call
                                    // throws, neither the rollback record nor the field is
                                    // touched, so the cache never holds a value the server
                                    // rejected.
                                    GetChannel().set_DwellTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    // The previous value is recorded under the DwellTime property
                                    // id before the field changes. For example, changing 0 to 150
                                    // records 0, and the DwellTime case in IUndo.Undo can later
                                    // put 0 back into the field.
                                    RollbackManager.Set(_fieldDwellTime, ProxyTypes.PropertyId.DipHandlingInfo_DwellTime, this);
                                    _fieldDwellTime = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:int DwellTime: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    // Commit is reached only when the loop ended without a rethrown exception.
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached flux thickness. It is 100 until LoadData runs, and it is changed by this setter,
        /// LoadData, update notifications and Undo.
        /// </summary>
        private int _fieldFluxThickness = 100;
        /// <summary>
        /// Flux thickness specifies, at which level the component has to be dipped. The parameter is used by the optimizer, to bind a component to a specific Dipping unit, which is configured with this level.<br />
        /// Range is between: 0 and 999999<br />
        /// Default value: 100<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 999999)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Flux thickness specifies, at which level the component has to be dipped. The parameter is used by the optimizer, to bind a component to a specific Dipping unit, which is configured with this level.")]
        [System.ComponentModel.DefaultValueAttribute((int)100)]
        public int FluxThickness
        {
            get
            {
                return _fieldFluxThickness;
            }
            set
            {            
                // On a freshly loaded proxy whose server value is 100, assigning 100 returns here
                // with no server call.
                if (_fieldFluxThickness.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // The same order applies as for dwell time: server call first,
                                    // then the rollback record of the old value, then the field.
                                    // The 0 to 999999 range is not checked locally.
                                    GetChannel().set_FluxThickness_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    RollbackManager.Set(_fieldFluxThickness, ProxyTypes.PropertyId.DipHandlingInfo_FluxThickness, this);
                                    _fieldFluxThickness = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:int FluxThickness: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// The coupler holds the referenced material's OID. It is readonly because the reference is
        /// changed with SetOID, not by replacing the coupler. Its IsLoaded flag is what the getter
        /// and the search methods test before materializing a proxy.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldAssignedFluxMaterialId = new ProxyArch.Objects.Coupler();
        /// <summary>
        /// Materialized proxy for the coupler's OID, null until first needed. LoadData resets it to
        /// null, so the next access after a load looks the material up again even if the OID did
        /// not change.
        /// </summary>
        private ProxyBiz.ProcessMaterial _fieldAssignedFluxMaterial = null;
        /// <summary>
        /// The dip flux material, which has to be used when the component is processed. 
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditorAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Coupler)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The dip flux material, which has to be used when the component is processed.")]
        [System.ComponentModel.DefaultValueAttribute ((string)null)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public ProxyBiz.ProcessMaterial AssignedFluxMaterial
        {
            // Lazy getter: when no proxy is cached and the coupler is loaded, it asks
            // ObjectInstanceHelper to get or create the ProcessMaterial for the coupler and caches
            // the result. Only the first access after a load pays for the lookup.
            get
            {
                try
                {
                    // When the coupler is not loaded, no lookup happens and the cached proxy is
                    // returned as it is.
                    if (_fieldAssignedFluxMaterial == null && _fieldAssignedFluxMaterialId.IsLoaded)
                        _fieldAssignedFluxMaterial = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.ProcessMaterial>(this.SessionInstance, _fieldAssignedFluxMaterialId);

                    return _fieldAssignedFluxMaterial;
                }
                catch (Exception ex)
                {
                    // Lookup failures are logged and rethrown unchanged; the getter has no retry
                    // loop because it makes no channel call itself.
                    Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:ProxyBiz.ProcessMaterial AssignedFluxMaterial: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Two cases return early: the cached proxy equals value, or no reference is loaded
                // and null is assigned. In other cases the server is called. That includes a
                // reference held only as a coupler OID whose proxy is not yet materialized, even
                // when value names the same material.
                if ((_fieldAssignedFluxMaterial != null && _fieldAssignedFluxMaterial.Equals(value)) || (!_fieldAssignedFluxMaterialId.IsLoaded && value == null))
                    return;
                // Session validation runs before the transaction opens, so it comes before any
                // server call or local change.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance)) 
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // A non-null value is sent by OID through the reference
                                    // setter. The coupler is updated first, then the old cached
                                    // proxy is recorded for rollback, then the new proxy is
                                    // cached, so getter and coupler agree afterwards.
                                    if (value != null)
                                    {                                        GetChannel().set_AssignedFluxMaterialRef_Long(OID_Long, ParentId_Long, ServerObjectId, (long?)value.OID_Long);
                                        _fieldAssignedFluxMaterialId.SetOID(value.OID_Long, this.SessionInstance);
                                        RollbackManager.Set(_fieldAssignedFluxMaterial, ProxyTypes.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef, this);
                                        _fieldAssignedFluxMaterial = value;
                                    }
                                    else
                                    {                                        GetChannel().set_AssignedFluxMaterial_Long(OID_Long, ParentId_Long, ServerObjectId, (long?)null);
                                        // Clearing uses a separate channel method with a null OID,
                                        // and the coupler is set to OID 0. Undo uses the same OID
                                        // 0 when it restores a null material.
                                        _fieldAssignedFluxMaterialId.SetOID(0, this.SessionInstance);
                                        // Both branches record the rollback under the same
                                        // property id, so one Undo case restores the reference
                                        // whether the change was a set or a clear.
                                        RollbackManager.Set(_fieldAssignedFluxMaterial, ProxyTypes.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef, this);
                                        _fieldAssignedFluxMaterial = null;
                                    }
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:ProxyBiz.ProcessMaterial AssignedFluxMaterial: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached creep distance flag, false until loaded. Nothing in this class links it to
        /// CreepDistanceZ; each is set and sent on its own.
        /// </summary>
        private bool _fieldCustomDippingCreepDistanceSettings = false;
        /// <summary>
        /// Defines if custom settings for the creed distance while dipping are used. <br />
        /// Default value: false<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Defines if custom settings for the creed distance while dipping are used.")]
        [System.ComponentModel.DefaultValueAttribute((bool)false)]
        public bool CustomDippingCreepDistanceSettings
        {
            get
            {
                return _fieldCustomDippingCreepDistanceSettings;
            }
            set
            {            
                // Assigning the cached flag returns at once, before any remote work.
                if (_fieldCustomDippingCreepDistanceSettings.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // The server call comes before the rollback record and the
                                    // field update, as in the other cached setters.
                                    GetChannel().set_CustomDippingCreepDistanceSettings_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    RollbackManager.Set(_fieldCustomDippingCreepDistanceSettings, ProxyTypes.PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings, this);
                                    _fieldCustomDippingCreepDistanceSettings = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:bool CustomDippingCreepDistanceSettings: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached creep distance along Z, 0 until loaded. The setter forwards any double without
        /// checking the 0 to 40 range named by the attribute.
        /// </summary>
        private double _fieldCreepDistanceZ = 0;
        /// <summary>
        /// In the placement process, the value determines the distance, which the placement head will creep before the component is expected to touch the surface of the dipping unit. The attribute takes only affect on stations running station software 709 and higher. On other stations this will be ignored.<br />
        /// Range is between: 0 and 40<br />
        /// Default value: 0<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 40)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("In the placement process, the value determines the distance, which the placement head will creep before the component is expected to touch the surface of the dipping unit. The attribute takes only affect on stations running station software 709 and higher. On other stations this will be ignored.")]
        [System.ComponentModel.DefaultValueAttribute((int)0)]
        public double CreepDistanceZ
        {
            get
            {
                return _fieldCreepDistanceZ;
            }
            set
            {            
                // The comparison is exact, so a value that differs from the cache only in its last
                // bits still causes a server call. double.Equals also treats NaN as equal to NaN,
                // so assigning NaN over a cached NaN returns here.
                if (_fieldCreepDistanceZ.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // Sent as a double unchanged; no rounding or unit conversion
                                    // happens in the proxy.
                                    GetChannel().set_CreepDistanceZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    RollbackManager.Set(_fieldCreepDistanceZ, ProxyTypes.PropertyId.DipHandlingInfo_CreepDistanceZ, this);
                                    _fieldCreepDistanceZ = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:double CreepDistanceZ: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached dipping force setting, Standard until loaded. It is stored as the enum and
        /// crosses the channel as its int value.
        /// </summary>
        private ProxyBizTypes.PlacementForceSetting _fieldDippingForceSetting = ProxyBizTypes.PlacementForceSetting.Standard;
        /// <summary>
        /// Special settings for the force, which is applied while dipping.<br />
        /// Default value: Standard<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Special settings for the force, which is applied while dipping.")]
        [System.ComponentModel.DefaultValueAttribute(ProxyBizTypes.PlacementForceSetting.Standard)]
        public ProxyBizTypes.PlacementForceSetting DippingForceSetting
        {
            get
            {
                return _fieldDippingForceSetting;
            }
            set
            {            
                // Enum values are compared by their underlying value, so assigning the cached
                // setting returns here.
                if (_fieldDippingForceSetting.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // The channel method takes an int, and LoadData casts
                                    // DippingForceSetting_Int back to the enum. Update
                                    // notifications reach the same field through the
                                    // DippingForceSetting case.
                                    GetChannel().set_DippingForceSetting_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                        
                                    RollbackManager.Set(_fieldDippingForceSetting, ProxyTypes.PropertyId.DipHandlingInfo_DippingForceSetting, this);
                                    _fieldDippingForceSetting = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:ProxyBizTypes.PlacementForceSetting DippingForceSetting: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached minimum component distance, 0.5 until loaded. The 0 to 1000 range is not checked
        /// locally.
        /// </summary>
        private double _fieldMinimumComponentDistance = 0.5;
        /// <summary>
        /// The distance of the components which are dipped in the flux without any squeegee cycle in [mm].<br />
        /// Range is between: 0 and 1000<br />
        /// Default value: 0.5<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 1000)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The distance of the components which are dipped in the flux without any squeegee cycle in [mm].")]
        [System.ComponentModel.DefaultValueAttribute((double)0.5)]
        public double MinimumComponentDistance
        {
            get
            {
                return _fieldMinimumComponentDistance;
            }
            set
            {            
                // Exact double comparison, as for CreepDistanceZ.
                if (_fieldMinimumComponentDistance.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // Server call before the rollback record and field update.
                                    GetChannel().set_MinimumComponentDistance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    RollbackManager.Set(_fieldMinimumComponentDistance, ProxyTypes.PropertyId.DipHandlingInfo_MinimumComponentDistance, this);
                                    _fieldMinimumComponentDistance = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:double MinimumComponentDistance: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached enable flag for the minimum distance, false until loaded. It is stored and sent
        /// independently of MinimumComponentDistance; nothing here ties the two together.
        /// </summary>
        private bool _fieldMinimumComponentDistanceEnabled = false;
        /// <summary>
        /// Switches the usage of the minimum component distance on and off. <br />
        /// Default value: false<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Switches the usage of the minimum component distance on and off.")]
        [System.ComponentModel.DefaultValueAttribute((bool)false)]
        public bool MinimumComponentDistanceEnabled
        {
            get
            {
                return _fieldMinimumComponentDistanceEnabled;
            }
            set
            {            
                // Assigning the cached flag returns here without a transaction.
                if (_fieldMinimumComponentDistanceEnabled.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // The flag goes to the server first, and only then are the
                                    // rollback record and the field written.
                                    GetChannel().set_MinimumComponentDistanceEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    RollbackManager.Set(_fieldMinimumComponentDistanceEnabled, ProxyTypes.PropertyId.DipHandlingInfo_MinimumComponentDistanceEnabled, this);
                                    _fieldMinimumComponentDistanceEnabled = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:bool MinimumComponentDistanceEnabled: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached dipping flag, false until loaded. It is independent of Mode in this class;
        /// setting one does not change the other locally.
        /// </summary>
        private bool _fieldDippingActive = false;
        /// <summary>
        /// Switches the dipping of a component in a dip flux device on and off. <br />
        /// Default value: false<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Switches the dipping of a component in a dip flux device on and off.")]
        [System.ComponentModel.DefaultValueAttribute((bool)false)]
        public bool DippingActive
        {
            get
            {
                return _fieldDippingActive;
            }
            set
            {            
                // No transaction or server call for an unchanged flag.
                if (_fieldDippingActive.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // The server receives the flag before the rollback record and
                                    // the field are written.
                                    GetChannel().set_DippingActive_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    RollbackManager.Set(_fieldDippingActive, ProxyTypes.PropertyId.DipHandlingInfo_DippingActive, this);
                                    _fieldDippingActive = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:bool DippingActive: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Method for compatibility reasons only: sets the dipping force to low force (1N) in case it is less than 2N
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Method for compatibility reasons only: sets the dipping force to low force (1N) in case it is less than 2N")]
        public bool UseLowForce
        {
            // Not cached: every get does a remote read under the lock and retry loop. If
            // SessionInstance is null, the getter returns false without touching the channel.
            get
            {
                // false is also what comes back when the loop ends without a successful read, for
                // example when failed attempts let the counter reach the limit, or when the limit
                // is zero or less.
                bool bRet = false;
                int numOfRetry = 0;
                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // The value is read live from the server, so two gets in a row
                                    // can differ if the server changes it in between.
                                    bRet = GetChannel().get_UseLowForce_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:bool UseLowForce: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                }
                return bRet;
            }
            // The setter has no equality check and writes no rollback record, so each assignment
            // goes to the server and leaves no undo entry. The cached _fieldForce and
            // _fieldDippingForceSetting are not touched here. They change locally only through
            // LoadData, Reload, update notifications, Undo or their own setters.
            set
            {
                // The scope is used even without a rollback record, so the write still takes part
                // in the session's transaction handling.
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    GetChannel().set_UseLowForce_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:bool UseLowForce: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached force, 2 until loaded. The getter returns this field and does not consult the
        /// server or UseStandardForce.
        /// </summary>
        private double _fieldForce = 2;
        /// <summary>
        /// Force which is used when the component is dipped in the flux. In case UseStandardForce is set to true this property will return 2.0 N.<br />
        /// Range is between: 1 and 10<br />
        /// Default value: 2<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(1, 10)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Force which is used when the component is dipped in the flux. In case UseStandardForce is set to true this property will return 2.0 N.")]
        [System.ComponentModel.DefaultValueAttribute((int)2)]
        public double Force
        {
            get
            {
                return _fieldForce;
            }
            set
            {            
                // Exact double comparison. Assigning 2.0 over a cached 2 returns here.
                if (_fieldForce.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // The 1 to 10 range is not checked locally; for example 0.5 is
                                    // sent to the server as is.
                                    GetChannel().set_Force_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    // The old force is recorded before the field changes, so the
                                    // Force case in Undo can restore it.
                                    RollbackManager.Set(_fieldForce, ProxyTypes.PropertyId.DipHandlingInfo_Force, this);
                                    _fieldForce = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:double Force: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached down speed percentage, 100 until loaded. The 1 to 100 range is not checked
        /// locally, so 0 or 150 would be sent as given.
        /// </summary>
        private int _fieldAxisTravelSpeedDownPercentage = 100;
        /// <summary>
        /// Can be used to reduce the speed of the axis when dipping while moving down towards the dipping surface.<br />
        /// Range is between: 1 and 100<br />
        /// Default value: 100<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(1, 100)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Can be used to reduce the speed of the axis when dipping while moving down towards the dipping surface.")]
        [System.ComponentModel.DefaultValueAttribute((int)100)]
        public int AxisTravelSpeedDownPercentage
        {
            get
            {
                return _fieldAxisTravelSpeedDownPercentage;
            }
            set
            {            
                // An unchanged percentage returns without a server call.
                if (_fieldAxisTravelSpeedDownPercentage.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // Server call first, then the rollback record and the field.
                                    GetChannel().set_AxisTravelSpeedDownPercentage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    RollbackManager.Set(_fieldAxisTravelSpeedDownPercentage, ProxyTypes.PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage, this);
                                    _fieldAxisTravelSpeedDownPercentage = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:int AxisTravelSpeedDownPercentage: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached up speed percentage, 100 until loaded. It is kept separately from the down
        /// percentage, and the range is not checked locally.
        /// </summary>
        private int _fieldAxisTravelSpeedUpPercentage = 100;
        /// <summary>
        /// Can be used to reduce the speed of the axis when dipping while moving up from the dipping surface.<br />
        /// Range is between: 1 and 100<br />
        /// Default value: 100<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(1, 100)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Can be used to reduce the speed of the axis when dipping while moving up from the dipping surface.")]
        [System.ComponentModel.DefaultValueAttribute((int)100)]
        public int AxisTravelSpeedUpPercentage
        {
            get
            {
                return _fieldAxisTravelSpeedUpPercentage;
            }
            set
            {            
                // Same early return on an unchanged value.
                if (_fieldAxisTravelSpeedUpPercentage.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // Same order as the other cached setters: server, rollback
                                    // record, field.
                                    GetChannel().set_AxisTravelSpeedUpPercentage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    RollbackManager.Set(_fieldAxisTravelSpeedUpPercentage, ProxyTypes.PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage, this);
                                    _fieldAxisTravelSpeedUpPercentage = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:int AxisTravelSpeedUpPercentage: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Determines if the standard force is used for dipping the component
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines if the standard force is used for dipping the component")]
        public bool UseStandardForce
        {
            // Read live like UseLowForce: no field, a remote read on each get, and false when
            // SessionInstance is null or no read succeeds.
            get
            {
                bool bRet = false;
                int numOfRetry = 0;
                if (this.SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // This read does not update _fieldForce, so Force and
                                    // UseStandardForce come from different sources.
                                    bRet = GetChannel().get_UseStandardForce_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:bool UseStandardForce: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                }
                return bRet;
            }
            // No equality check and no rollback record. Each assignment is sent to the server, and
            // no undo entry is written for this flag.
            set
            {
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    GetChannel().set_UseStandardForce_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:bool UseStandardForce: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Cached dipping mode, NoDipping until loaded. It is stored as the enum and sent as its
        /// int value.
        /// </summary>
        private ProxyBizTypes.DippingMode _fieldMode = ProxyBizTypes.DippingMode.NoDipping;
        /// <summary>
        /// DM_NO_DIPPING = 0, DM_DIPPING_VISION, DM_VISION_DIPPING<br />
        /// Default value: NoDipping<br />
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("DM_NO_DIPPING = 0, DM_DIPPING_VISION, DM_VISION_DIPPING")]
        [System.ComponentModel.DefaultValueAttribute(ProxyBizTypes.DippingMode.NoDipping)]
        public ProxyBizTypes.DippingMode Mode
        {
            get
            {
                return _fieldMode;
            }
            set
            {            
                // Enum comparison by value; an unchanged mode returns here.
                if (_fieldMode.Equals(value))
                    return;
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    // The int conversion matches Mode_Int in creation and in
                                    // LoadData, which casts it back to the enum.
                                    GetChannel().set_Mode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                        
                                    RollbackManager.Set(_fieldMode, ProxyTypes.PropertyId.DipHandlingInfo_Mode, this);
                                    _fieldMode = value;
                        
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:ProxyBizTypes.DippingMode Mode: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;        
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }
            }
        }
        #endregion Attributes

        #region Constructors
        /// <summary>
        /// Obsolete parameterless constructor. It asks the channel to Create with no initial data
        /// and loads the returned contract. Unlike the value constructors it opens no
        /// TransactionScope, and because nothing follows the load it leaves with return instead of
        /// break.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipHandlingInfo()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo()");
            // Shared by ref with the retry helpers, as in the value constructors.
            int numOfRetry = 0;

            lock (LockObject)
            {
                while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {

                    try
                    {

                        // While the service is marked down and the session is not initializing,
                        // this pass only probes liveness.
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            //Check service.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                        }
                        else
                        {
                            // The returned contract supplies the OID and all cached fields; before
                            // this the fields keep their declared defaults.
                            LoadData(GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }

                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException  sex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }

                }
            }
        }

        /// <summary>
        /// Session-aware parameterless constructor. The base gets session before the retry logic
        /// reads SessionInstance; otherwise the flow matches the obsolete one, with no
        /// TransactionScope.
        /// </summary>
        public DipHandlingInfo(ProxyArch.Objects.Session session) : base(session)
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo()");
            int numOfRetry = 0;

            lock (LockObject)
            {
                while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {

                    try
                    {

                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            //Check service.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                        }
                        else
                        {
                            // Create and LoadData run under the lock; LoadData's own lock on
                            // LockObject reenters on the same thread.
                            LoadData(GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }

                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException  sex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }

                }
            }
        }
        #endregion Constructors

        #region Internal Constructors

        /// <summary>
        /// Internal constructor for data received as part of a parent. It calls SetParent with
        /// (parent, true, true), loads the data, and only then registers in the parent's sub object
        /// cache, so the cache sees the loaded OID.
        /// </summary>
        internal DipHandlingInfo(DataContractBizObj.DipHandlingInfo data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but SetParent gets false as its second argument and the
        /// association id is stored after loading. That _aid is what OnUpdatedAssociation sends to
        /// the server.
        /// </summary>
        internal DipHandlingInfo(DataContractBizObj.DipHandlingInfo data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for a create notification. The base receives the notification, the object
        /// type is set, and any embedded update packets are applied through
        /// ProcessUpdateNotification. IsLoaded is then set without LoadData, so cached fields not
        /// covered by a packet keep their declared defaults.
        /// </summary>
        internal DipHandlingInfo(ProxyArch.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.DipHandlingInfo);
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy that holds only declared defaults and an association id, marked loaded
        /// without any data contract or server call.
        /// </summary>
        internal DipHandlingInfo(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base (session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.DipHandlingInfo);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }


        #endregion Internal Constructors

        /// <summary>
        /// Accepts any base contract but only loads it if it is a DipHandlingInfo contract; any
        /// other type is ignored silently.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var objectToLoad = data as DataContractBizObj.DipHandlingInfo;
            if (objectToLoad != null)
            {
                LoadData(objectToLoad);
            }

        }


        #region Internal Methods
        /// <summary>
        /// Copies a data contract into this proxy under LockObject. The order matters: the OID is
        /// mapped and set first, base data and cache registration use that OID, then the cached
        /// fields are overwritten and the material proxy is dropped, and IsLoaded is set only at
        /// the end.
        /// </summary>
        internal void LoadData(DataContractBizObj.DipHandlingInfo data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten: later LoadData
                // calls, including those from Reload, return here.
                if (IsLoaded && IsResourceObject)
                    return;
                // Logged at every load, unlike the debug entries elsewhere that are guarded by
                // IsDebugEnabled.
                Common.Proxy.Logging.Logger.DoLog("Loading DipHandlingInfo with OID: {0}", data.OID_Long);
                // IsLoaded stays false while fields are copied. If anything below throws, it
                // remains false.
                IsLoaded = false;
                // Temporary negative OIDs are mapped to real ones. Example: data.OID_Long = -7 and
                // MapOids maps -7 to 1042; the incoming contract is changed to 1042 before SetOid,
                // so proxy and cache use the real id. A negative OID with no mapping is kept as it
                // is.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long]; // Map temporary OID to real OID.
                // The OID is set before base.LoadData and the cache registration so that both see
                // the final id.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registered in the session's object cache under the mapped OID, as a newly
                // created non-server object.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
        
                _fieldDwellTime = data.DwellTime;
                _fieldFluxThickness = data.FluxThickness;
                _fieldCustomDippingCreepDistanceSettings = data.CustomDippingCreepDistanceSettings;
                _fieldCreepDistanceZ = data.CreepDistanceZ;
                // C# enum casts do not validate, so an int the enum does not define is stored as
                // that raw value.
                _fieldDippingForceSetting = (ProxyBizTypes.PlacementForceSetting)data.DippingForceSetting_Int;
                _fieldMinimumComponentDistance = data.MinimumComponentDistance;
                _fieldMinimumComponentDistanceEnabled = data.MinimumComponentDistanceEnabled;
                _fieldDippingActive = data.DippingActive;
                _fieldForce = data.Force;
                _fieldAxisTravelSpeedDownPercentage = data.AxisTravelSpeedDownPercentage;
                _fieldAxisTravelSpeedUpPercentage = data.AxisTravelSpeedUpPercentage;
                // Mode is cast from Mode_Int the same way; creation and the Mode setter send the
                // enum's int value.
                _fieldMode = (ProxyBizTypes.DippingMode)data.Mode_Int;
                // The coupler takes the material OID from the contract, and the cached proxy is
                // cleared. The next getter call or deep search then resolves the material again.
                _fieldAssignedFluxMaterialId.SetOID(data.AssignedFluxMaterial_Long, this.SessionInstance);
                _fieldAssignedFluxMaterial = null;
                // Resource objects also go into the static non-server cache; OnDeserialization
                // does the same after deserialization.
                if (this.IsResourceObject)
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                UpdateObjectType(ProxyTypes.ObjectType.DipHandlingInfo);
                // The completion hook runs after every field is copied but before IsLoaded becomes
                // true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion Internal Methods

        #region Public Methods
        /// <summary>
        /// Fetches the current contract by OID, parent id and server object id and passes it to
        /// LoadData. For a loaded resource object, LoadData returns at once, so Reload leaves it
        /// unchanged. The uncached flags are unaffected because they are always read live.
        /// </summary>
        public override void Reload()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo.Reload()");
            // The same retry pattern as the constructors, without a TransactionScope because
            // nothing is written.
            int numOfRetry = 0;

            lock (LockObject)
            {
                while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {

                    try
                    {

                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            //Check service.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                        }
                        else
                        {
                            // The reload reply goes straight into LoadData, so a negative OID in
                            // the reply is mapped there as well.
                            var oData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(oData);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }

                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException  sex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }

                }
            }
        }
        
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// No channel is kept in a field; every remote call asks SessionManager again for the
        /// IDipHandlingInfo channel of this proxy's session.
        /// </summary>
        private Contracts.Service.Business.Objects.IDipHandlingInfo GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IDipHandlingInfo>("IDipHandlingInfo", this.SessionInstance);
        }
        #endregion Private Methods

        #region IProxy
        /// <summary>
        /// Gives callers of the IProxy interface the same channel lookup that the members here use.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion IProxy

        #region Properties
        /// <summary>
        /// Not cached. The getter reads the flag from the server each time, and unlike UseLowForce
        /// it does not check SessionInstance for null first.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public bool InspectAfterDipping
        {
            get
            {
                // Stays false when the loop ends without a successful read.
                bool value = false;
                int numOfRetry = 0;

                lock (LockObject)
                {
                    while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {

                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                //Check service.
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                            }
                            else
                            {
                                // A live read; the flag passed at creation is not kept locally.
                                value = GetChannel().get_InspectAfterDipping_Long(OID_Long, ParentId_Long, ServerObjectId);
                                this.SessionInstance.IsServiceAlive = true;
                                break; //do not retry anymore.
                            }

                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException  sex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:bool InspectAfterDipping: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                return value;
            }
            // No equality check and no rollback record. After the transaction commits,
            // BusinessRuleReload runs outside the lock and the scope, and only when no exception
            // escaped the write.
            set
            {
                using (ProxyArch.Objects.TransactionScope callTrans = new ProxyArch.Objects.TransactionScope(this.SessionInstance)) 
                {
                    int numOfRetry = 0;

                    lock (LockObject)
                    {
                        while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {

                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    //Check service.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                                }
                                else
                                {
                                    GetChannel().set_InspectAfterDipping_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; //do not retry anymore.
                                }

                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException  sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo:bool InspectAfterDipping: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }

                        } // end of while.
                    }
                    callTrans.Commit();
                }

                // Runs after the scope has been disposed. An exception thrown here does not undo
                // the committed write.
                BusinessRuleReload();
            }
        }
        
        #endregion Properties

        #region IDeserializationCallback

        /// <summary>
        /// Runs after the object graph is deserialized. It attaches the proxy to the session used
        /// for deserialization, registers resource objects in the static cache as LoadData does,
        /// and then restores parent links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // If the session field is still null after SetSessionInstance, the cache registration
            // is skipped.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Rollback
        /// <summary>
        /// Tells the server the current association id _aid through the same retry pattern. It
        /// passes ServerObjectId, ParentId_Long, ServerObjectId and the id as an int, and opens no
        /// TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation ()
        {
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo.OnUpdatedAssociation()");
            int numOfRetry = 0;

            lock (LockObject)
            {
                while (numOfRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                {

                    try
                    {

                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            //Check service.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref numOfRetry);
                        }
                        else
                        {
                            // _aid is set only by the internal constructors that take an
                            // association id. For other instances it holds whatever the field
                            // holds otherwise.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }

                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, cex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException  sex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfRetry, sex, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }

                }
            }
        }
        #endregion // Rollback

        #region Notifications

        /// <summary>
        /// All create handling is delegated to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int nAID = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns the custom hook's result, so whether a sub object delete was handled is decided
        /// there.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet in turn. The property id picks the cached field, and
        /// SetVersionAndUpdate receives the packet version together with the field by ref and the
        /// new value. The uncached flags have no case here.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                // The casts on NewValue are unboxing casts, so NewValue must hold the exact boxed
                // type. A boxed long for DwellTime would throw InvalidCastException. Enum cases
                // also accept a boxed value of the enum's underlying type.
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
        
                    case ProxyTypes.PropertyId.DipHandlingInfo_DwellTime:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_DwellTime, version, ref _fieldDwellTime, (int)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_FluxThickness:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_FluxThickness, version, ref _fieldFluxThickness, (int)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef:
                        // The reference case updates both the cached proxy and the coupler from
                        // the new OID, unboxed as a long.
                        this.SetVersionAndUpdateReference(ProxyTypes.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef, version, ref _fieldAssignedFluxMaterial, _fieldAssignedFluxMaterialId, (long)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings, version, ref _fieldCustomDippingCreepDistanceSettings, (bool)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_CreepDistanceZ:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_CreepDistanceZ, version, ref _fieldCreepDistanceZ, (double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_DippingForceSetting:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_DippingForceSetting, version, ref _fieldDippingForceSetting, (ProxyBizTypes.PlacementForceSetting)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_MinimumComponentDistance:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_MinimumComponentDistance, version, ref _fieldMinimumComponentDistance, (double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_MinimumComponentDistanceEnabled:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_MinimumComponentDistanceEnabled, version, ref _fieldMinimumComponentDistanceEnabled, (bool)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_DippingActive:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_DippingActive, version, ref _fieldDippingActive, (bool)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_Force:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_Force, version, ref _fieldForce, (double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage, version, ref _fieldAxisTravelSpeedDownPercentage, (int)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage, version, ref _fieldAxisTravelSpeedUpPercentage, (int)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.DipHandlingInfo_Mode:
                        this.SetVersionAndUpdate(ProxyTypes.PropertyId.DipHandlingInfo_Mode, version, ref _fieldMode, (ProxyBizTypes.DippingMode)packet.NewValue);
                        break;
                    // Packets whose property id has no case here go to
                    // OnCustomProcessUpdateNotification.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                
                }
            }
        }

        #endregion

        #region FindObject/FindObjectDeep/InternalGetChildServerObjects
        /// <summary>
        /// Finds a proxy id with a specified unique number.  This overload is deprecated.  Use the overload where the input parameter is of
        /// type ObjectId.<br/>
        /// </summary>
        /// <param name="nOid">OID to be found in the hierarchy</param>
        /// <returns>the found IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int overloads widen to long, and every int fits, so no OID is lost.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds a proxy object with a specified unique number for the session's object cache.<br/>
        /// </summary>
        /// <param name="nOid">OID to be found in the session's object cache</param>
        /// <returns>the found IObject</returns>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // If the internal search throws, value stays null. The finally block then logs "did
            // not find" before the exception propagates.
            ProxyArch.Interfaces.IObject value = null;
            
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
    
                // The public wrapper adds logging and error reporting only; the search itself is
                // InternalFindObject.
                value = InternalFindObject(nOid);
            } 
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            } 
            finally
            {
                // These result logs are not guarded by IsDebugEnabled, so each call is logged.
                if (value != null)
                    Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{2}].FindObject({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                else
                    Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            return value;
        }

        /// <summary>
        /// Finds a proxy id with a specified unique number.  This overload is deprecated.  Use the overload where the input parameter is of
        /// type ObjectId.<br/>
        /// </summary>
        /// <param name="nOid">OID to be found in the hierarchy</param>
        /// <returns>the found IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Finds a proxy id with a specified unique number.  Does not limit the search to aggregates only  but will also drill down through compositions and refs
        /// </summary>
        /// <param name="nOid">OID to be found in the hierarchy</param>
        /// <returns>the found IObject</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Deep search wrapper. It can materialize the flux material through
            // InternalFindObjectDeep, so it may cause a lookup.
            ProxyArch.Interfaces.IObject value = null;
            
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
    
                value = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                    Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, value.GetType().Name, OID_Long);
                else
                    Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
            return value;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs before logging and before the internal search, so a null
            // dictionary never reaches InternalGetChildServerObjects.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
    
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is logged in finally, so it is also written when the internal call
                // throws, showing how many entries were added before the failure.
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // The public wrapper checks for null; InternalGetChildSubObjects itself does not.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            
            try
            {
    
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Locates the proxy object in the hierarchy that has the associated object that realizes server interface bearing a certain server object id
        /// </summary>
        /// <param name="nServerObjectId">Server Object id to search for</param>
        /// <returns>The proxy that was found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Locates the proxy object in the hierarchy that has the associated object that realizes server interface bearing a certain server object id
        /// </summary>
        /// <param name="nServerObjectId">Server Object id to search for</param>
        /// <returns>The proxy that was found</returns>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Searches by server object id through InternalFindServerObject, which compares the
            // coupler's OID with the id it is given.
            ProxyArch.Interfaces.IObject value = null;
            
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
    
                value = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (value != null)
                    Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, value.GetType().Name, OID_Long);
                else
                    Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            return value;
        }
        
        /// <summary>
        /// Checks if the object with object id nOid is referenced in the hierarchy.<br/>
        /// </summary>
        /// <param name="nOid">OID to be used to determine if referenced in hierarchy</param>
        /// <returns>true if referenced in hierarchy; otherwise, false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Checks if there is an object with object id nOid that is referenced in the hierarchy.<br/>
        /// </summary>
        /// <param name="nOid">OID to be used to determine if referenced in hierarchy</param>
        /// <returns>true if referenced in hierarchy; otherwise, false</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // false is logged and returned when nothing matches; an exception is logged, and the
            // finally log still shows false.
            bool value= false;
            
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
    
                value = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, value, OID_Long);
            }
            return value;
        }
        #endregion FindObject/FindObjectDeep/InternalGetChildServerObjects


        #region Undo
        /// <summary>
        /// Restores one cached property from a rollback record without any server call; only the
        /// local cache changes. Each case logs the current and original values, then swaps them.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo (ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is read. Any further entries in it are not
            // handled here.
            ProxyArch.Rollback.UndoProperty tUndoProperty = operation[0];
            ProxyTypes.PropertyId propId = tUndoProperty.Id;
            object value = tUndoProperty.Value;
            switch (propId)
            {
        
                case ProxyTypes.PropertyId.DipHandlingInfo_DwellTime:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldDwellTime +"] Orig Value = [" + value + "].", "Undo");
                    object tempDwellTime = _fieldDwellTime;
                    _fieldDwellTime = (int) value;
                    value = tempDwellTime;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_FluxThickness:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldFluxThickness +"] Orig Value = [" + value + "].", "Undo");
                    object tempFluxThickness = _fieldFluxThickness;
                    _fieldFluxThickness = (int) value;
                    value = tempFluxThickness;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldAssignedFluxMaterial?.ToString() +"] Orig Value = [" + value + "].", "Undo");
                    ProxyBiz.ProcessMaterial tempAssignedFluxMaterial = _fieldAssignedFluxMaterial;
                    // The stored value is cast back to ProcessMaterial. The coupler is then
                    // resynchronized: the material's OID when it is non-null, OID 0 when it is
                    // null, matching the setter's clear branch.
                    _fieldAssignedFluxMaterial = (ProxyBiz.ProcessMaterial) value;
                    if (_fieldAssignedFluxMaterial != null)
                        _fieldAssignedFluxMaterialId.SetOID(_fieldAssignedFluxMaterial.OID_Long, this.SessionInstance);
                    else
                        _fieldAssignedFluxMaterialId.SetOID(0, this.SessionInstance);
                    value = tempAssignedFluxMaterial;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldCustomDippingCreepDistanceSettings +"] Orig Value = [" + value + "].", "Undo");
                    object tempCustomDippingCreepDistanceSettings = _fieldCustomDippingCreepDistanceSettings;
                    _fieldCustomDippingCreepDistanceSettings = (bool) value;
                    value = tempCustomDippingCreepDistanceSettings;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_CreepDistanceZ:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldCreepDistanceZ +"] Orig Value = [" + value + "].", "Undo");
                    object tempCreepDistanceZ = _fieldCreepDistanceZ;
                    _fieldCreepDistanceZ = (double) value;
                    value = tempCreepDistanceZ;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_DippingForceSetting:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldDippingForceSetting +"] Orig Value = [" + value + "].", "Undo");
                    object tempDippingForceSetting = _fieldDippingForceSetting;
                    _fieldDippingForceSetting = (ProxyBizTypes.PlacementForceSetting) value;
                    value = tempDippingForceSetting;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_MinimumComponentDistance:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldMinimumComponentDistance +"] Orig Value = [" + value + "].", "Undo");
                    object tempMinimumComponentDistance = _fieldMinimumComponentDistance;
                    _fieldMinimumComponentDistance = (double) value;
                    value = tempMinimumComponentDistance;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_MinimumComponentDistanceEnabled:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldMinimumComponentDistanceEnabled +"] Orig Value = [" + value + "].", "Undo");
                    object tempMinimumComponentDistanceEnabled = _fieldMinimumComponentDistanceEnabled;
                    _fieldMinimumComponentDistanceEnabled = (bool) value;
                    value = tempMinimumComponentDistanceEnabled;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_DippingActive:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldDippingActive +"] Orig Value = [" + value + "].", "Undo");
                    object tempDippingActive = _fieldDippingActive;
                    _fieldDippingActive = (bool) value;
                    value = tempDippingActive;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_Force:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldForce +"] Orig Value = [" + value + "].", "Undo");
                    object tempForce = _fieldForce;
                    _fieldForce = (double) value;
                    value = tempForce;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldAxisTravelSpeedDownPercentage +"] Orig Value = [" + value + "].", "Undo");
                    object tempAxisTravelSpeedDownPercentage = _fieldAxisTravelSpeedDownPercentage;
                    _fieldAxisTravelSpeedDownPercentage = (int) value;
                    value = tempAxisTravelSpeedDownPercentage;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldAxisTravelSpeedUpPercentage +"] Orig Value = [" + value + "].", "Undo");
                    object tempAxisTravelSpeedUpPercentage = _fieldAxisTravelSpeedUpPercentage;
                    _fieldAxisTravelSpeedUpPercentage = (int) value;
                    value = tempAxisTravelSpeedUpPercentage;
                    break;
                case ProxyTypes.PropertyId.DipHandlingInfo_Mode:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] ["+ _fieldMode +"] Orig Value = [" + value + "].", "Undo");
                    object tempMode = _fieldMode;
                    _fieldMode = (ProxyBizTypes.DippingMode) value;
                    value = tempMode;
                    break;
                default:
                    // Property ids without a case here go to OnCustomUndo.
                    value = OnCustomUndo(propId, value);
                    break;
            }
        }

        #endregion // Undo




        #region FindObject/FindObjectDeep/InternalGetChildObjects

        /// <summary>
        /// Internal version of the FindObject method.  This should not be used by outside code.  Instead the public version of the method should be
        /// used.<br />
        /// </summary>
        /// <param name="nOid">OID to be used to find object in hierarchy</param>
        /// <returns>the found IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Internal version of the FindObject method for sessiond object cache.  This should not be used by outside code.  Instead the public version of the method should be
        /// used.<br />
        /// </summary>
        /// <param name="nOid">OID to be used to find object in session's object cache</param>
        /// <returns>the found IObject</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            // Compares only this object's own OID, then defers to the hook. Unlike the deep
            // search, it does not look at the flux material.
            try
            {
    
                if (OID_Long == nOid)
                    return this; //found it self
                
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal version of the FindObjectDeep method.  This should not be used by outside code.  Instead the public version of the method should be
        /// used.<br />
        /// </summary>
        /// <param name="nOid">OID to be used to find object in hierarchy</param>
        /// <returns>the found IObject</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Internal version of the FindObjectDeep method.  This should not be used by outside code.  Instead the public version of the method should be
        /// used.<br />
        /// </summary>
        /// <param name="nOid">OID to be used to find object in hierarchy</param>
        /// <returns>the found IObject</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Order of the deep search: this object, then the flux material, which is materialized
            // first if needed, then the material's own deep search, and finally the custom hook.
            // The first hit returns.
            try
            {

                ProxyArch.Interfaces.IObject objReturn = null;
        
                if (OID_Long == nOid)
                    return this; //found it self
        
                // AssignedFluxMaterial is not materialized call web method to check on server.
                if (_fieldAssignedFluxMaterial == null && _fieldAssignedFluxMaterialId.IsLoaded)
                    _fieldAssignedFluxMaterial = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.ProcessMaterial>(this.SessionInstance, _fieldAssignedFluxMaterialId);

                // After possible materialization, the material is matched by its own OID before
                // its subtree is searched.
                if (_fieldAssignedFluxMaterial != null)
                {
                    if (_fieldAssignedFluxMaterial.OID_Long == nOid) 
                        return _fieldAssignedFluxMaterial;
                    // The cast to InternalIObject reaches the material's internal search without
                    // its public logging wrapper.
                    objReturn = ((ProxyArch.Interfaces.InternalIObject)_fieldAssignedFluxMaterial).InternalFindObjectDeep(nOid);
                    if (objReturn != null)
                        return objReturn;
                }
                
                objReturn = OnInternalFindObjectDeep(nOid);
                return objReturn;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Locates the proxy object in the hierarchy that has the associated object that realizes server interface bearing a certain server object id
        /// </summary>
        /// <param name="nServerObjectId">Server Object id to search for</param>
        /// <returns>The proxy that was found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Locates the proxy object in the hierarchy that has the associated object that realizes server interface bearing a certain server object id
        /// </summary>
        /// <param name="nServerObjectId">Server Object id to search for</param>
        /// <returns>The proxy that was found</returns>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // The coupler OID is compared with the server object id instead of the proxy's OID.
            // For example, with a coupler OID of 88 and nServerObjectId 88, the material proxy is
            // created if needed and returned.
            try
            {
                if (_fieldAssignedFluxMaterialId.IsLoaded && _fieldAssignedFluxMaterialId.OID == nServerObjectId)
                {
                    //Make sure Instance is created !!!!
                    if (_fieldAssignedFluxMaterial == null)
                    {
                        _fieldAssignedFluxMaterial = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.ProcessMaterial>(this.SessionInstance, _fieldAssignedFluxMaterialId);
                    }
                    Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldAssignedFluxMaterial.ObjectType);
                    return _fieldAssignedFluxMaterial;
                }
                // When the coupler does not match, the custom hook decides.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal version of the GetChildServerObject method.  This should not be used by outside code.  Instead the public version of
        /// the method should be used.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true if only get loaded objects; otherwise, false</param>
        /// <param name="nHierarchyLevel">level for hierarchy</param>
        /// <param name="dictServerObjects">the dictionary collection containing the server object to be added to child object list</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before any child is recorded. Called with 2, the material is
                // stored at level 3, and 3 is passed to the material's own search and to the hook.
                nHierarchyLevel++;
                
                // With bOnlyIncludeLoaded true no materialization happens, so a reference held
                // only as a coupler OID is skipped.
                if (!bOnlyIncludeLoaded && _fieldAssignedFluxMaterial == null && _fieldAssignedFluxMaterialId.IsLoaded)
                   _fieldAssignedFluxMaterial = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.ProcessMaterial>(this.SessionInstance, _fieldAssignedFluxMaterialId);
                
                // Only server objects are added. ContainsKey avoids a duplicate key exception, and
                // an object already present keeps its first recorded level. The recursion into the
                // material runs even when it was already present.
                if (_fieldAssignedFluxMaterial != null && _fieldAssignedFluxMaterial.IsServerObject)
                    {
                    if (!dictServerObjects.ContainsKey(_fieldAssignedFluxMaterial))
                        dictServerObjects.Add(_fieldAssignedFluxMaterial, nHierarchyLevel);
                    ((ProxyArch.Interfaces.InternalIObject)_fieldAssignedFluxMaterial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
    
                // This object is added to the list first, and then the hook adds whatever it
                // holds.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal version of the IsReferencedInHierarchy method.  This should not be used by outside code.  Instead the public version of the method should be
        /// used.<br />
        /// </summary>
        /// <param name="nOid">OID to be used to determine if referenced in hierarchy</param>
        /// <returns>true if referenced in hierarchy; otherwise, false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Internal version of the IsReferencedInHierarchy method.  This should not be used by outside code.  Instead the public version of the method should be
        /// used.<br />
        /// </summary>
        /// <param name="nOid">OID to be used to determine if referenced in hierarchy</param>
        /// <returns>true if referenced in hierarchy; otherwise, false</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // No materialization happens here: only a material proxy already cached is checked. A
            // reference held only as a coupler OID is left to the custom hook.
            try
            {
                if (OID_Long == nOid)
                    return true;
                
                if (_fieldAssignedFluxMaterial != null)
                {
                    {
                        // The material's own OID is checked before its subtree, so a direct
                        // reference returns true without recursion.
                        if (_fieldAssignedFluxMaterial.OID_Long == nOid)
                            return true;
                        if (((ProxyArch.Interfaces.InternalIObject)_fieldAssignedFluxMaterial).InternalIsReferencedInHierarchy(nOid))
                            return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion FindObject/FindObjectDeep/InternalGetChildObjects
    }
}

#pragma warning restore 1591
