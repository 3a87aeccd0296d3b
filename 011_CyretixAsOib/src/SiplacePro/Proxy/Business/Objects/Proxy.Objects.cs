/*
 * Keeps a client-side proxy for one dip handling settings object whose values live on a remote
 * service. Constructors either create the remote object or adopt data already received, getters
 * return local fields, and setters send the change over the typed channel from GetChannel before
 * they record the old value with RollbackManager and store the new one. LoadData is the single
 * path that copies a data contract into the fields, registers the object in the session's object
 * cache and resets the lazily resolved flux material reference. Server-side changes arrive through
 * ProcessUpdateNotification and local rollbacks through IUndo.Undo, and both write the same
 * backing fields. Every remote call uses one retry loop whose counter is advanced only by the
 * ReliableChannelHelper calls, and writes run inside a TransactionScope that is committed after
 * that loop.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    
/// <summary>
/// Marked serializable, and the IDeserializationCallback hook below attaches each deserialized
/// instance to a session and to that session's object cache. IProxy hands out the raw service
/// channel, and IUndo lets recorded property changes be swapped back into the fields.
/// </summary>
[System.SerializableAttribute()]
public sealed class DipHandlingInfo : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
    
    /// <summary>
    /// Cached proxy for the assigned flux material. Null means either that no material is assigned
    /// or that the material has not been resolved yet. The authoritative reference is the OID held
    /// in _fieldAssignedFluxMaterialId, and the getter and the search methods fill this cache from
    /// that coupler on demand. LoadData clears it, so an object resolved for an earlier OID is
    /// never kept after new data arrives.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial _fieldAssignedFluxMaterial;
    
    /// <summary>
    /// These initial values survive only on instances that never pass through LoadData, such as
    /// those built by the association or notification constructors. Otherwise LoadData overwrites
    /// all ten value fields from the data contract.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode _fieldMode = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode.NoDipping;
    private int _fieldDwellTime = 0;
    private bool _fieldInspectAfterDipping = false;
    /// <summary>
    /// Starts at 100, which matches the DefaultValue attribute on FluxThickness, so an object that
    /// never loads data reports that value.
    /// </summary>
    private int _fieldFluxThickness = 100;
    /// <summary>
    /// Coupler that holds the OID of the assigned flux material. It is readonly because the same
    /// instance is reused: its OID is replaced through SetOID, with 0 when the assignment is
    /// cleared. Its IsLoaded flag is what the getter and the search methods test before they
    /// resolve the cached object.
    /// </summary>
    private readonly global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldAssignedFluxMaterialId = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    private bool _fieldCustomDippingCreepDistanceSettings = false;
    private double _fieldCreepDistanceZ = 0d;
    /// <summary>
    /// Both force values are stored locally. UseLowForce and UseStandardForce further down have no
    /// backing field and always ask the service.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting _fieldDippingForceSetting = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting.Standard;
    /// <summary>
    /// The default of 2.0 lies inside the 1 to 10 range declared on the Force property.
    /// </summary>
    private double _fieldForce = 2d;
    /// <summary>
    /// Both percentages default to 100, which is the top of the 1 to 100 range declared on the
    /// matching properties.
    /// </summary>
    private int _fieldAxisTravelSpeedDownPercentage = 100;
    private int _fieldAxisTravelSpeedUpPercentage = 100;
		
		/// <summary>
		///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
		///     to the Server as it is if it is not a ServerObject.
		/// </summary>
		/// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
		/// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
		/// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
		/// <param name="nFluxThickness">nFluxThickness is of type "Int32", and defaults to 100.</param>
		/// <param name="objAssignedFluxMaterial">objAssignedFluxMaterial is of type "ProcessMaterial".</param>
		/// <param name="bCustomDippingCreepDistanceSettings">bCustomDippingCreepDistanceSettings is of type "Boolean", and defaults to false.</param>
		/// <param name="dCreepDistanceZ">dCreepDistanceZ is of type "Double", and defaults to 0.0.</param>
		/// <param name="nAxisTravelSpeedDownPercentage">nAxisTravelSpeedDownPercentage is of type "Int32", and defaults to 100.</param>
		/// <param name="nAxisTravelSpeedUpPercentage">nAxisTravelSpeedUpPercentage is of type "Int32", and defaults to 100.</param>
		/// <param name="bUseLowForce">bUseLowForce is of type "Boolean".</param>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping, global::System.Nullable<global::System.Int32> nFluxThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objAssignedFluxMaterial, global::System.Nullable<global::System.Boolean> bCustomDippingCreepDistanceSettings, global::System.Nullable<global::System.Double> dCreepDistanceZ, global::System.Nullable<global::System.Int32> nAxisTravelSpeedDownPercentage, global::System.Nullable<global::System.Int32> nAxisTravelSpeedUpPercentage, global::System.Nullable<global::System.Boolean> bUseLowForce) :     this (objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage, default(global::System.Nullable<global::System.Boolean>), bUseLowForce, default(global::System.Nullable<global::System.Double>)) 
        {
        } 
        
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
        /// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
        /// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
        /// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
        /// <param name="nFluxThickness">nFluxThickness is of type "Int32", and defaults to 100.</param>
        /// <param name="objAssignedFluxMaterial">objAssignedFluxMaterial is of type "ProcessMaterial".</param>
        /// <param name="bCustomDippingCreepDistanceSettings">bCustomDippingCreepDistanceSettings is of type "Boolean", and defaults to false.</param>
        /// <param name="dCreepDistanceZ">dCreepDistanceZ is of type "Double", and defaults to 0.0.</param>
        /// <param name="nAxisTravelSpeedDownPercentage">nAxisTravelSpeedDownPercentage is of type "Int32", and defaults to 100.</param>
        /// <param name="nAxisTravelSpeedUpPercentage">nAxisTravelSpeedUpPercentage is of type "Int32", and defaults to 100.</param>
        /// <param name="bUseLowForce">bUseLowForce is of type "Boolean".</param>
        /// <param name="session">Session the new object should be bound to.</param>
        public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping, global::System.Nullable<global::System.Int32> nFluxThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objAssignedFluxMaterial, global::System.Nullable<global::System.Boolean> bCustomDippingCreepDistanceSettings, global::System.Nullable<global::System.Double> dCreepDistanceZ, global::System.Nullable<global::System.Int32> nAxisTravelSpeedDownPercentage, global::System.Nullable<global::System.Int32> nAxisTravelSpeedUpPercentage, global::System.Nullable<global::System.Boolean> bUseLowForce, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :     this (objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage, default(global::System.Nullable<global::System.Boolean>), bUseLowForce, default(global::System.Nullable<global::System.Double>), session) 
        {
        } 
        
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
        /// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
        /// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
        /// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
        /// <param name="nFluxThickness">nFluxThickness is of type "Int32", and defaults to 100.</param>
        /// <param name="objAssignedFluxMaterial">objAssignedFluxMaterial is of type "ProcessMaterial".</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, int? nFluxThickness, ProxyBiz.ProcessMaterial objAssignedFluxMaterial, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping, global::System.Nullable<global::System.Int32> nFluxThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objAssignedFluxMaterial) :     this (objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Double>), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Double>), default(global::System.Nullable<global::System.Int32>), default(global::System.Nullable<global::System.Int32>)) 
        {
        }
        
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
        /// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
        /// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
        /// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
        /// <param name="nFluxThickness">nFluxThickness is of type "Int32", and defaults to 100.</param>
        /// <param name="objAssignedFluxMaterial">objAssignedFluxMaterial is of type "ProcessMaterial".</param>
        /// <param name="session">Session the new object should be bound to.</param>
        public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping, global::System.Nullable<global::System.Int32> nFluxThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objAssignedFluxMaterial, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :     this (objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Double>), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Double>), default(global::System.Nullable<global::System.Int32>), default(global::System.Nullable<global::System.Int32>), session) 
        {
        }
        
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
        /// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
        /// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
        /// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyBizTypes.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping) :     this (objMode, nDwellTime, bInspectAfterDipping, default(global::System.Nullable<global::System.Int32>), default(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Double>), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Double>), default(global::System.Nullable<global::System.Int32>), default(global::System.Nullable<global::System.Int32>)) 
        {
        }
        
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
        /// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
        /// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
        /// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
        /// <param name="session">Session the new object should be bound to.</param>
        public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :     this (objMode, nDwellTime, bInspectAfterDipping, default(global::System.Nullable<global::System.Int32>), default(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Double>), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Boolean>), default(global::System.Nullable<global::System.Double>), default(global::System.Nullable<global::System.Int32>), default(global::System.Nullable<global::System.Int32>), session) 
        {
        }
        
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
        /// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
        /// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
        /// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
        /// <param name="nFluxThickness">nFluxThickness is of type "Int32", and defaults to 100.</param>
        /// <param name="objAssignedFluxMaterial">objAssignedFluxMaterial is of type "ProcessMaterial".</param>
        /// <param name="bCustomDippingCreepDistanceSettings">bCustomDippingCreepDistanceSettings is of type "Boolean", and defaults to false.</param>
        /// <param name="dCreepDistanceZ">dCreepDistanceZ is of type "Double", and defaults to 0.0.</param>
        /// <param name="nAxisTravelSpeedDownPercentage">nAxisTravelSpeedDownPercentage is of type "Int32", and defaults to 100.</param>
        /// <param name="nAxisTravelSpeedUpPercentage">nAxisTravelSpeedUpPercentage is of type "Int32", and defaults to 100.</param>
        /// <param name="bUseStandardForce">bUseStandardForce is of type "Boolean".</param>
        /// <param name="bUseLowForce">bUseLowForce is of type "Boolean".</param>
        /// <param name="dForce">dForce is of type "Double", and defaults to 2.0.</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping, global::System.Nullable<global::System.Int32> nFluxThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objAssignedFluxMaterial, global::System.Nullable<global::System.Boolean> bCustomDippingCreepDistanceSettings, global::System.Nullable<global::System.Double> dCreepDistanceZ, global::System.Nullable<global::System.Int32> nAxisTravelSpeedDownPercentage, global::System.Nullable<global::System.Int32> nAxisTravelSpeedUpPercentage, global::System.Nullable<global::System.Boolean> bUseStandardForce, global::System.Nullable<global::System.Boolean> bUseLowForce, global::System.Nullable<global::System.Double> dForce) :     this (objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, bUseStandardForce, bUseLowForce, dForce, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage) 
        {
        }
        
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
        /// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
        /// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
        /// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
        /// <param name="nFluxThickness">nFluxThickness is of type "Int32", and defaults to 100.</param>
        /// <param name="objAssignedFluxMaterial">objAssignedFluxMaterial is of type "ProcessMaterial".</param>
        /// <param name="bCustomDippingCreepDistanceSettings">bCustomDippingCreepDistanceSettings is of type "Boolean", and defaults to false.</param>
        /// <param name="dCreepDistanceZ">dCreepDistanceZ is of type "Double", and defaults to 0.0.</param>
        /// <param name="nAxisTravelSpeedDownPercentage">nAxisTravelSpeedDownPercentage is of type "Int32", and defaults to 100.</param>
        /// <param name="nAxisTravelSpeedUpPercentage">nAxisTravelSpeedUpPercentage is of type "Int32", and defaults to 100.</param>
        /// <param name="bUseStandardForce">bUseStandardForce is of type "Boolean".</param>
        /// <param name="bUseLowForce">bUseLowForce is of type "Boolean".</param>
        /// <param name="dForce">dForce is of type "Double", and defaults to 2.0.</param>
        /// <param name="session">Session the new object should be bound to.</param>
        public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping, global::System.Nullable<global::System.Int32> nFluxThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objAssignedFluxMaterial, global::System.Nullable<global::System.Boolean> bCustomDippingCreepDistanceSettings, global::System.Nullable<global::System.Double> dCreepDistanceZ, global::System.Nullable<global::System.Int32> nAxisTravelSpeedDownPercentage, global::System.Nullable<global::System.Int32> nAxisTravelSpeedUpPercentage, global::System.Nullable<global::System.Boolean> bUseStandardForce, global::System.Nullable<global::System.Boolean> bUseLowForce, global::System.Nullable<global::System.Double> dForce, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :     this (objMode, nDwellTime, bInspectAfterDipping, nFluxThickness, objAssignedFluxMaterial, bCustomDippingCreepDistanceSettings, dCreepDistanceZ, bUseStandardForce, bUseLowForce, dForce, nAxisTravelSpeedDownPercentage, nAxisTravelSpeedUpPercentage, session) 
        {
        }
        
		/// <summary>
		///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
		///     to the Server as it is if it is not a ServerObject.
		/// </summary>
		/// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
		/// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
		/// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
		/// <param name="nFluxThickness">nFluxThickness is of type "Int32", and defaults to 100.</param>
		/// <param name="objAssignedFluxMaterial">objAssignedFluxMaterial is of type "ProcessMaterial".</param>
		/// <param name="bCustomDippingCreepDistanceSettings">bCustomDippingCreepDistanceSettings is of type "Boolean", and defaults to false.</param>
		/// <param name="dCreepDistanceZ">dCreepDistanceZ is of type "Double", and defaults to 0.0.</param>
		/// <param name="nAxisTravelSpeedDownPercentage">nAxisTravelSpeedDownPercentage is of type "Int32", and defaults to 100.</param>
		/// <param name="nAxisTravelSpeedUpPercentage">nAxisTravelSpeedUpPercentage is of type "Int32", and defaults to 100.</param>
		/// <param name="bUseStandardForce">bUseStandardForce is of type "Boolean".</param>
		/// <param name="bUseLowForce">bUseLowForce is of type "Boolean".</param>
		/// <param name="dForce">dForce is of type "Double", and defaults to 2.0.</param>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping, global::System.Nullable<global::System.Int32> nFluxThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objAssignedFluxMaterial, global::System.Nullable<global::System.Boolean> bCustomDippingCreepDistanceSettings, global::System.Nullable<global::System.Double> dCreepDistanceZ, global::System.Nullable<global::System.Boolean> bUseStandardForce, global::System.Nullable<global::System.Boolean> bUseLowForce, global::System.Nullable<global::System.Double> dForce, global::System.Nullable<global::System.Int32> nAxisTravelSpeedDownPercentage, global::System.Nullable<global::System.Int32> nAxisTravelSpeedUpPercentage) 
        {	
            // Logs the start only when debug logging is enabled. The message is fixed text and
            // does not contain the argument values.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo((DataContractBizTypes.DippingMode)(int)objMode,nDwellTime,bInspectAfterDipping,nFluxThickness,objAssignedFluxMaterial==null?0:objAssignedFluxMaterial.OID,bCustomDippingCreepDistanceSettings,dCreepDistanceZ,bUseStandardForce,bUseLowForce,dForce,nAxisTravelSpeedDownPercentage,nAxisTravelSpeedUpPercentage)"); 
			
			// All retries share one transaction scope, which is committed once after the loop. If
			// an exception escapes, the using block disposes the scope without reaching Commit.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
            {
				// The for statement has no increment. The counter moves only when ForceCheckAlive
				// or HandleCommunicationError change it through ref, and a successful call leaves
				// the loop with break. If MaxNumberOfRetryAttempts is 0, the body never runs and
				// no remote object is created.
				for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                {
					try 
                    {
						// A session already marked dead is probed first instead of calling the
						// service. While the session is still initializing, the call goes ahead
						// even if IsServiceAlive is false. A probe pass creates nothing, so
						// creation happens on a later pass of the loop.
						if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						else
						{
								// The contract is rebuilt on each pass. Only arguments that carry
								// a value are copied, so null arguments leave the contract's own
								// initial values in place for the service to use.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo();
							
								// Example: objMode = DippingMode.NoDipping is sent as its integer
								// value through Mode_Int, while objMode = null leaves Mode_Int as
								// the new contract holds it.
								if(objMode.HasValue)
									data.Mode_Int = (int) objMode.Value;
								
								if(nDwellTime.HasValue)
									data.DwellTime = nDwellTime.Value;
								
								if(bInspectAfterDipping.HasValue)
									data.InspectAfterDipping = bInspectAfterDipping.Value;
								
								if(nFluxThickness.HasValue)
									data.FluxThickness = nFluxThickness.Value;
								
								// The material is sent by OID only, not as an object. A null
								// material leaves AssignedFluxMaterial at the contract's initial
								// value.
								if(objAssignedFluxMaterial!=null)
									data.AssignedFluxMaterial = objAssignedFluxMaterial.OID;
								
								if(bCustomDippingCreepDistanceSettings.HasValue)
									data.CustomDippingCreepDistanceSettings = bCustomDippingCreepDistanceSettings.Value;
								
								if(dCreepDistanceZ.HasValue)
									data.CreepDistanceZ = dCreepDistanceZ.Value;
								
								// UseStandardForce, UseLowForce and Force are copied independently
								// of each other. The stored DippingForceSetting and Force come
								// only from the data the service returns to LoadData.
								if(bUseStandardForce.HasValue)
									data.UseStandardForce = bUseStandardForce.Value;
								
								if(bUseLowForce.HasValue)
									data.UseLowForce = bUseLowForce.Value;
								
								if(dForce.HasValue)
									data.Force = dForce.Value;
								
								if(nAxisTravelSpeedDownPercentage.HasValue)
									data.AxisTravelSpeedDownPercentage = nAxisTravelSpeedDownPercentage.Value;
								
								if(nAxisTravelSpeedUpPercentage.HasValue)
									data.AxisTravelSpeedUpPercentage = nAxisTravelSpeedUpPercentage.Value;
								
							// The service creates the object and returns its data. LoadData copies
							// that returned data, not the arguments, into the fields, so any value
							// the service changed is the value the proxy shows.
							LoadData(GetChannel().CreateWithInitialData(data));
							// Marks the session alive after a successful call, so later operations
							// skip the ForceCheckAlive probe.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException e) 
                    {
						// Communication and socket failures are handed to the helper together with
						// the counter by ref. The loop then tries again unless the counter has
						// reached the limit.
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (global::System.Net.Sockets.SocketException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (Exception exc)
                    {
						// Any other exception is logged with the full signature text and rethrown
						// with a bare throw, which keeps its stack trace. The transaction is then
						// disposed without Commit.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo(ProxyBizTypes.DippingMode? objMode,int? nDwellTime,bool? bInspectAfterDipping,int? nFluxThickness,ProxyBiz.ProcessMaterial objAssignedFluxMaterial,bool? bCustomDippingCreepDistanceSettings,double? dCreepDistanceZ,bool? bUseStandardForce,bool? bUseLowForce,double? dForce,int? nAxisTravelSpeedDownPercentage,int? nAxisTravelSpeedUpPercentage): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
						throw;
					}
				}
                // Reached after success or after the retry counter runs out, and the scope is
                // committed in both cases.
                trans.Commit();
			}
		}
		
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
        /// <param name="objMode">objMode is of type "DippingMode", and defaults to DippingMode.NoDipping.</param>
        /// <param name="nDwellTime">nDwellTime is of type "Int32", and defaults to 0.</param>
        /// <param name="bInspectAfterDipping">bInspectAfterDipping is of type "Boolean", and defaults to false.</param>
        /// <param name="nFluxThickness">nFluxThickness is of type "Int32", and defaults to 100.</param>
        /// <param name="objAssignedFluxMaterial">objAssignedFluxMaterial is of type "ProcessMaterial".</param>
        /// <param name="bCustomDippingCreepDistanceSettings">bCustomDippingCreepDistanceSettings is of type "Boolean", and defaults to false.</param>
        /// <param name="dCreepDistanceZ">dCreepDistanceZ is of type "Double", and defaults to 0.0.</param>
        /// <param name="nAxisTravelSpeedDownPercentage">nAxisTravelSpeedDownPercentage is of type "Int32", and defaults to 100.</param>
        /// <param name="nAxisTravelSpeedUpPercentage">nAxisTravelSpeedUpPercentage is of type "Int32", and defaults to 100.</param>
        /// <param name="bUseStandardForce">bUseStandardForce is of type "Boolean".</param>
        /// <param name="bUseLowForce">bUseLowForce is of type "Boolean".</param>
        /// <param name="dForce">dForce is of type "Double", and defaults to 2.0.</param>
        /// <param name="session">Session the new object should be bound to.</param>
        public DipHandlingInfo(global::System.Nullable<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode> objMode, global::System.Nullable<global::System.Int32> nDwellTime, global::System.Nullable<global::System.Boolean> bInspectAfterDipping, global::System.Nullable<global::System.Int32> nFluxThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial objAssignedFluxMaterial, global::System.Nullable<global::System.Boolean> bCustomDippingCreepDistanceSettings, global::System.Nullable<global::System.Double> dCreepDistanceZ, global::System.Nullable<global::System.Boolean> bUseStandardForce, global::System.Nullable<global::System.Boolean> bUseLowForce, global::System.Nullable<global::System.Double> dForce, global::System.Nullable<global::System.Int32> nAxisTravelSpeedDownPercentage, global::System.Nullable<global::System.Int32> nAxisTravelSpeedUpPercentage, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
            :base(session) 
        {	
            // Same flow as the overload above, but the base constructor receives the session.
            // SessionInstance, the transaction, the retry limit and the channel therefore all
            // belong to that session, which makes this the overload the Obsolete messages point to
            // for more than one adapter.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo((DataContractBizTypes.DippingMode)(int)objMode,nDwellTime,bInspectAfterDipping,nFluxThickness,objAssignedFluxMaterial==null?0:objAssignedFluxMaterial.OID,bCustomDippingCreepDistanceSettings,dCreepDistanceZ,bUseStandardForce,bUseLowForce,dForce,nAxisTravelSpeedDownPercentage,nAxisTravelSpeedUpPercentage)"); 
			
			// The scope is bound to the session set by base(session), not to a default one.
			using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
            {
				// The retry limit is read from the passed session, so sessions with different
				// limits retry a different number of times.
				for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                {
					try 
                    {
						if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						else
						{
								// The conversion is the same as in the constructor without a
								// session. Both copies have to be kept in step when a property is
								// added to the contract.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo();
							
								if(objMode.HasValue)
									data.Mode_Int = (int) objMode.Value;
								
								if(nDwellTime.HasValue)
									data.DwellTime = nDwellTime.Value;
								
								if(bInspectAfterDipping.HasValue)
									data.InspectAfterDipping = bInspectAfterDipping.Value;
								
								if(nFluxThickness.HasValue)
									data.FluxThickness = nFluxThickness.Value;
								
								// Example: a material whose OID is 4711 is sent as
								// AssignedFluxMaterial = 4711. LoadData keeps only that number and
								// resolves the object later, on demand, through the coupler.
								if(objAssignedFluxMaterial!=null)
									data.AssignedFluxMaterial = objAssignedFluxMaterial.OID;
								
								if(bCustomDippingCreepDistanceSettings.HasValue)
									data.CustomDippingCreepDistanceSettings = bCustomDippingCreepDistanceSettings.Value;
								
								if(dCreepDistanceZ.HasValue)
									data.CreepDistanceZ = dCreepDistanceZ.Value;
								
								if(bUseStandardForce.HasValue)
									data.UseStandardForce = bUseStandardForce.Value;
								
								if(bUseLowForce.HasValue)
									data.UseLowForce = bUseLowForce.Value;
								
								if(dForce.HasValue)
									data.Force = dForce.Value;
								
								if(nAxisTravelSpeedDownPercentage.HasValue)
									data.AxisTravelSpeedDownPercentage = nAxisTravelSpeedDownPercentage.Value;
								
								if(nAxisTravelSpeedUpPercentage.HasValue)
									data.AxisTravelSpeedUpPercentage = nAxisTravelSpeedUpPercentage.Value;
								
							// CreateWithInitialData and LoadData run in this order inside the try,
							// so a failure in either reaches the same catch blocks. Communication
							// errors retry the whole creation, and other errors are rethrown.
							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (global::System.Net.Sockets.SocketException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (Exception exc)
                    {
						// The logged signature includes the session parameter, which tells this
						// overload apart from the one without a session in the log.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo(ProxyBizTypes.DippingMode? objMode,int? nDwellTime,bool? bInspectAfterDipping,int? nFluxThickness,ProxyBiz.ProcessMaterial objAssignedFluxMaterial,bool? bCustomDippingCreepDistanceSettings,double? dCreepDistanceZ,bool? bUseStandardForce,bool? bUseLowForce,double? dForce,int? nAxisTravelSpeedDownPercentage,int? nAxisTravelSpeedUpPercentage, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
						throw;
					}
				}
                trans.Commit();
			}
		}

		/// <summary>
		/// Runs after deserialization has finished. The object is first attached to
		/// Session.InitializingSessionForDeserialization, then registered in the static cache if it
		/// is a resource object, and its parent links are restored last.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender) 
        {
				SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
				
				// The _session null check guards the cache call. Only resource objects are added,
				// keyed by OID, which follows the same rule as LoadData.
				if (_session!=null && this.IsResourceObject) 
					_session.ObjectCache.AddStaticNonServer(OID, this); 
				
				SetParentsAfterDeserialization();
		}
		
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipHandlingInfo()
        {	
            // Uses whatever SessionInstance the base default constructor provides. Unlike the
            // constructors that take arguments, it runs without a TransactionScope.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo()"); 
			
			for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
            {
				try 
                {
					if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
					else
					{
						// Create without initial data, so the service chooses every initial value
						// and LoadData copies them in.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (global::System.ServiceModel.CommunicationException e) 
                {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
				} 
				catch (global::System.Net.Sockets.SocketException e) 
                {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
				} 
				catch (Exception exc)
                {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
					throw;
				}
			}
		}
		
        /// <summary>
        ///     Creates a new Instance of the internal non default version of the class DipHandlingInfo. Please notice that the DipHandlingInfo will not relate
        ///     to the Server as it is if it is not a ServerObject.
        /// </summary>
		/// <param name="session">Session the new object should be bound to.</param>
		public DipHandlingInfo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
					base(session) 
        {	
            // The debug message is the same text as in the parameterless constructor. Only the
            // error log below names the session overload.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo()"); 
			
			for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
            {
				try 
                {
					if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
					else
					{
						// Same creation as the parameterless constructor, but over the channel of
						// the passed session.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (global::System.ServiceModel.CommunicationException e) 
                {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance); 
				} 
				catch (global::System.Net.Sockets.SocketException e) 
                {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
				} 
				catch (Exception exc)
                {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
					throw;
				}
			}
		}
		
        /// <summary>
        ///     Internal constr. used by the deserializer!
        /// </summary>
        internal DipHandlingInfo(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data, 
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session): 
				base(session) 
        {
				// Deserializer path: the parent is set first, the data is loaded next, and the
				// object is then registered in the parent's server-object sub-object cache. The
				// second SetParent argument is true only in this constructor.
				SetParent(parent, true, true);
				LoadData(data);
				
				AddToServerObjectSubObjectCache(parent);
		}
		
        /// <summary>
        ///     Internal constr. used for example by getch!
        /// </summary>
        internal DipHandlingInfo(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data, 
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
				base(session) 
        {
				// Used when data has been fetched for an association. The steps run in the same
				// order as above, and the association id is kept in _aid, which
				// OnUpdatedAssociation later sends to the service.
				SetParent(parent, false, true);
				LoadData(data);	
				_aid = aid;
				
				AddToServerObjectSubObjectCache(parent);
		}
		
        /// <summary>
        ///     Internal constr. used by notifications!
        /// </summary>
		internal DipHandlingInfo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, 
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
				base(session, notificationCreate) 
        {
				// Notification path: there is no data contract, so the values start from the field
				// initializers. Only the properties carried in the optional update notification
				// are overwritten.
				SetParent(parent, false, true);
				// UpdateObjectType is called directly because LoadData, which normally sets the
				// type, is not used here.
				UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DipHandlingInfo);
			
				// A create notification may arrive without an update part. Every field then keeps
				// its initializer value.
				if(notificationCreate.NotificationUpdate!=null)
					ProcessUpdateNotification(notificationCreate.NotificationUpdate);
				// IsLoaded is set after the update replay, so the object is marked loaded only
				// once its values are in place.
				IsLoaded = true;
				
				// Registration comes last, after parent, type and values are set.
				AddToServerObjectSubObjectCache(parent);
		}
		
        /// <summary>
        ///     Internal constr. used for object - object associations! 
        /// </summary>
        internal DipHandlingInfo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
			base(session) 
        {
			// Association path without any data. The field initializers (NoDipping, 0, false, 100,
			// 2.0 and so on) are what the properties return until a notification or a load changes
			// them.
			SetParent(parent, false, true);
			UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DipHandlingInfo);
			_aid = aid;
			// IsLoaded is true although LoadData never ran. For a resource object, a later
			// LoadData, including one from Reload, therefore returns early.
			IsLoaded = true;
			
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Entry point for base-class code that only knows the common contract type. Data of
		/// another contract type is ignored without error, because the as cast yields null and
		/// LoadData is skipped.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo rdata = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo;
			
			if(rdata!=null)
				LoadData(rdata);
		}
        
        /// <summary>
        ///      internal function to load data coming possibly from the server to the proxy!
        /// </summary>
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data)
        {
			// Everything below runs under LockObject, so two loads of the same instance cannot
			// interleave.
			lock(LockObject)
			{
				// Resource objects are loaded at most once. Once IsLoaded is true they ignore new
				// data, including data from Reload.
				if(IsLoaded && this.IsResourceObject)
					return;

				// Logged on every load that is not skipped, without the IsDebugEnabled check used
				// elsewhere.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading DipHandlingInfo with OID: {0}", data.OID);	
			
				// IsLoaded stays false for the whole copy and becomes true only at the end. If any
				// step throws, the object stays marked as not loaded.
				IsLoaded = false;
			
				// Negative OIDs are looked up in the session's MapOids table and replaced when an
				// entry exists, and the contract itself is changed too. Example: data.OID = -3
				// with MapOids[-3] = 812 gives both the object and the contract OID 812, while -3
				// without an entry is kept as it is.
				if(data.OID<0)
				{
					if(SessionInstance.MapOids.ContainsKey(data.OID))
						data.OID = SessionInstance.MapOids[data.OID];
				}
			
				// The OID has to be final before the cache registrations below, which key the
				// object by it.
				SetOid(data.OID);
			
				base.LoadData(data);
				
				// Registered as a newly created non-server object on every load that is not
				// skipped, before the fields are filled.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
					
				// Enum fields arrive as integers (Mode_Int, DippingForceSetting_Int) and are cast
				// without a range check, so an integer with no named member is stored as it is.
				_fieldMode = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode)data.Mode_Int;
				_fieldDwellTime = data.DwellTime;
				_fieldInspectAfterDipping = data.InspectAfterDipping;
				_fieldFluxThickness = data.FluxThickness;
				_fieldCustomDippingCreepDistanceSettings = data.CustomDippingCreepDistanceSettings;
				_fieldCreepDistanceZ = data.CreepDistanceZ;
				_fieldDippingForceSetting = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting)data.DippingForceSetting_Int;
				_fieldForce = data.Force;
				_fieldAxisTravelSpeedDownPercentage = data.AxisTravelSpeedDownPercentage;
				_fieldAxisTravelSpeedUpPercentage = data.AxisTravelSpeedUpPercentage;
				
				// Only the OID is kept here, and the material object is not fetched. Setting the
				// cache to null makes the next reader resolve the material through the coupler
				// with the new OID.
				_fieldAssignedFluxMaterialId.SetOID(data.AssignedFluxMaterial, this.SessionInstance);
				_fieldAssignedFluxMaterial = null;
					
				// Resource objects are also registered in the static non-server cache, the same
				// registration OnDeserialization performs.
				if(this.IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				
				UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.DipHandlingInfo);
			
                // The completion hook runs inside the lock while IsLoaded is still false.
                OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		
		/// <summary>
		///     method to reload data to this object from the server 
		///     discard all local changes and reload from server!
		/// </summary>
		public override void Reload()
		{
			// Reload opens no TransactionScope and records no rollback entries. Local changes are
			// dropped simply because LoadData overwrites the fields.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo.Reload()"); 
			
			for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
            {
				try 
                {
					if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
					else
					{
						// OID, ParentId and ServerObjectId are sent together so the service can
						// locate this sub-object. The returned data replaces the local values,
						// except on resource objects that are already loaded, which LoadData
						// skips.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo data = GetChannel().Reload(OID, ParentId, ServerObjectId);
				
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (global::System.ServiceModel.CommunicationException e) 
                {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
				} 
				catch (global::System.Net.Sockets.SocketException e) 
                {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
				} 
				catch (Exception exc)
                {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
					throw;
				}
			}
		}
		
		/// <summary>
		///	    Getter for property Mode!
		/// </summary>
		
		[global::System.ComponentModel.DefaultValueAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode.NoDipping)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"DM_NO_DIPPING = 0, DM_DIPPING_VISION, DM_VISION_DIPPING")] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode Mode
        {
			// Returns the cached field without a service call. The value is only as fresh as the
			// last LoadData, update notification or undo.
			get
			{ 
				return _fieldMode; 
			}
			set
			{
				// Setting the current value does nothing: no service call, no transaction and no
				// rollback entry.
				if(_fieldMode.Equals(value))
					return;
				
				// The transaction groups this change with the rollback entry recorded below, and
				// it is committed after the loop.
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							// The same alive probe as in the constructors, so a dead session costs
							// one probe pass before the write.
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// The server write comes first and is sent as the enum's integer
								// value. If it throws, neither RollbackManager nor the field is
								// touched, so local state still matches the last known server
								// state.
								GetChannel().set_Mode_Int(OID, ParentId, ServerObjectId, (int)value);
	
								// The old value is recorded before the field changes, so
								// IUndo.Undo can later swap it back under the DipHandlingInfo_Mode
								// id.
								RollbackManager.Set(_fieldMode, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_Mode, this);
								_fieldMode = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							// Errors other than communication and socket errors end the retry loop
							// at once. The field keeps its old value because the assignment above
							// was not reached.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:ProxyBizTypes.DippingMode Mode: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for property DwellTime!
		/// </summary>
		
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 100000)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Time in ms how long the Component has to remain in the Dip-Medium")] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int DwellTime
        {
			// Plain read of the cached field. The RangeValue and DefaultValue attributes describe
			// the value but are not consulted here.
			get
			{ 
				return _fieldDwellTime; 
			}
			set
			{
				// Integer equality: setting 250 when the field already holds 250 returns
				// immediately.
				if(_fieldDwellTime.Equals(value))
					return;
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// The RangeValue attribute declares 0 to 100000, but the setter
								// sends any int as given. For example, 150000 reaches the service
								// unchanged.
								GetChannel().set_DwellTime(OID, ParentId, ServerObjectId, value);
	
								// The value is recorded only after the service accepted the new
								// value, so a failed call leaves no undo entry.
								RollbackManager.Set(_fieldDwellTime, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_DwellTime, this);
								_fieldDwellTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:int DwellTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for property InspectAfterDipping!
		/// </summary>
		
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Determine if the coverage of component shape by the dip flux medium should be checked by the vision system. This requires SIPLACE Vision V35.")]
		[global::System.ComponentModel.DefaultValueAttribute(false)] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool InspectAfterDipping
        {
			// Read from the local field and not checked against the service.
			get
			{ 
				return _fieldInspectAfterDipping; 
			}
			set
			{
				// A bool can only toggle, so every accepted call flips the field and records the
				// opposite value for undo.
				if(_fieldInspectAfterDipping.Equals(value))
					return;
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// Retry and error handling match the other primitive setters; only
								// the channel method and the PropertyId differ.
								GetChannel().set_InspectAfterDipping(OID, ParentId, ServerObjectId, value);
	
								RollbackManager.Set(_fieldInspectAfterDipping, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_InspectAfterDipping, this);
								_fieldInspectAfterDipping = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:bool InspectAfterDipping: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for property FluxThickness!
		/// </summary>
		
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Flux thickness specifies, at which level the component has to be dipped. The parameter is used by the optimizer, to bind a component to a specific Dipping unit, which is configured with this level.")]
		[global::System.ComponentModel.DefaultValueAttribute(100)] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int FluxThickness
        {
			get
			{ 
				return _fieldFluxThickness; 
			}
			set
			{
				// Equality on int, so the default 100 written again is skipped.
				if(_fieldFluxThickness.Equals(value))
					return;
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// FluxThickness carries no range attribute, so any int, including
								// 0 or a negative number, is forwarded.
								GetChannel().set_FluxThickness(OID, ParentId, ServerObjectId, value);
	
								// Recorded under DipHandlingInfo_FluxThickness, the same id
								// ProcessUpdateNotification uses for incoming changes to this
								// field.
								RollbackManager.Set(_fieldFluxThickness, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_FluxThickness, this);
								_fieldFluxThickness = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:int FluxThickness: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for property AssignedFluxMaterial!
		/// </summary>
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"The dip flux material, which has to be used when the component is processed.")]
		[global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[global::System.ComponentModel.DefaultValueAttribute(null)] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial AssignedFluxMaterial
        {
			// Resolves lazily. The first read after LoadData or a notification turns the coupler's
			// OID into a ProcessMaterial through ObjectInstanceHelper and caches it, and later
			// reads return the cached object without a lookup.
			get
            {
				try
				{
					// When the coupler is not loaded, the getter returns null without any lookup,
					// which means no material is assigned.
					if(_fieldAssignedFluxMaterial==null)
					{
						if(_fieldAssignedFluxMaterialId.IsLoaded)
							_fieldAssignedFluxMaterial = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldAssignedFluxMaterialId);
					}
					
					return _fieldAssignedFluxMaterial;
				}
				catch (Exception exc)
				{
					// Lookup failures are logged and rethrown unchanged to the reader.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:ProxyBiz.ProcessMaterial AssignedFluxMaterial: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
					throw;
				}
			}
			set
			{
				// There are two early exits: the cached object already equals the new one, or
				// nothing is assigned (the coupler is not loaded) and null is requested. When the
				// cache is still empty but the coupler holds an OID, writing that same material is
				// sent to the service again rather than skipped.
				if((_fieldAssignedFluxMaterial!=null && _fieldAssignedFluxMaterial.Equals(value))||(_fieldAssignedFluxMaterialId.IsLoaded==false&&value==null))
					return;
				
                // Called before the transaction is opened, so if it throws, nothing is sent and no
                // rollback entry exists.
                ValidateObjectSessionInstances(value);
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
                            if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// Two different channel methods are used. A non-null material is
								// sent by OID through set_AssignedFluxMaterialRef, while clearing
								// goes through set_AssignedFluxMaterial with null.
								if(value!=null)
								{
									GetChannel().set_AssignedFluxMaterialRef(OID, ParentId, ServerObjectId, value.OID);
                                    // The coupler is updated right after the service call, so the
                                    // search methods see the new OID even before the getter runs.
                                    _fieldAssignedFluxMaterialId.SetOID(value.OID, this.SessionInstance);
								
									// The rollback entry stores the cached object, not the coupler
									// OID. IUndo.Undo rebuilds the coupler OID from that object.
									RollbackManager.Set(_fieldAssignedFluxMaterial, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef, this);
									_fieldAssignedFluxMaterial = value;
								}
								else
								{
									GetChannel().set_AssignedFluxMaterial(OID, ParentId, ServerObjectId, null);
                                    // After a clear the coupler holds OID 0, the same value Undo
                                    // writes when it restores a null material.
                                    _fieldAssignedFluxMaterialId.SetOID(0, this.SessionInstance);

									RollbackManager.Set(_fieldAssignedFluxMaterial, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef, this);
									_fieldAssignedFluxMaterial = null;
								}
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							// The same log text as in the getter, so a setter failure is told
							// apart only by the stack trace of the logged exception.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:ProxyBiz.ProcessMaterial AssignedFluxMaterial: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for property CustomDippingCreepDistanceSettings!
		/// </summary>
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Defines if custom settings for the creed distance while dipping are used.")]
		[global::System.ComponentModel.DefaultValueAttribute(false)] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool CustomDippingCreepDistanceSettings
        {
			// Read from the local field, which changes only through the setter, a load, a
			// notification or an undo.
			get
			{ 
				return _fieldCustomDippingCreepDistanceSettings; 
			}
			set
			{
				// Skips the round trip when the flag already has the requested value.
				if(_fieldCustomDippingCreepDistanceSettings.Equals(value))
					return;
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// Stored independently of CreepDistanceZ. Turning this off does
								// not reset the distance, which keeps its last value.
								GetChannel().set_CustomDippingCreepDistanceSettings(OID, ParentId, ServerObjectId, value);
	
								RollbackManager.Set(_fieldCustomDippingCreepDistanceSettings, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings, this);
								_fieldCustomDippingCreepDistanceSettings = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:bool CustomDippingCreepDistanceSettings: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for property CreepDistanceZ!
		/// </summary>
		
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 40)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("In the placement process, the value determines the distance, which the placement head will creep before the component is expected to touch the surface of the dipping unit. The attribute takes only affect on stations running station software 709 and higher. On other stations this will be ignored.")] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double CreepDistanceZ
        {
			// Returns the local double exactly as loaded or set, with no rounding.
			get
			{ 
				return _fieldCreepDistanceZ; 
			}
			set
			{
				// Double.Equals is used, not ==. NaN therefore counts as equal to NaN and a
				// repeated NaN write is skipped, and 0.0 and -0.0 also count as equal.
				if(_fieldCreepDistanceZ.Equals(value))
					return;
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// The declared range of 0 to 40 is not checked here. For example,
								// 12.5 is sent as 12.5, and 55 would be sent unchanged as well.
								GetChannel().set_CreepDistanceZ(OID, ParentId, ServerObjectId, value);
	
								RollbackManager.Set(_fieldCreepDistanceZ, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_CreepDistanceZ, this);
								_fieldCreepDistanceZ = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:double CreepDistanceZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for property DippingForceSetting!
		/// </summary>
		
		[global::System.ComponentModel.DefaultValueAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting.Standard)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Special settings for the force, which is applied while dipping.")] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting DippingForceSetting
        {
			// Returns the locally stored setting. Calls to the UseLowForce or UseStandardForce
			// setters do not change this field themselves.
			get
			{ 
				return _fieldDippingForceSetting; 
			}
			set
			{
				if(_fieldDippingForceSetting.Equals(value))
					return;
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// Sent as the enum's integer value, which mirrors how LoadData
								// reads DippingForceSetting_Int back.
								GetChannel().set_DippingForceSetting_Int(OID, ParentId, ServerObjectId, (int)value);
	
								// Recorded under DipHandlingInfo_DippingForceSetting, the id that
								// ProcessUpdateNotification also uses for incoming changes to this
								// field.
								RollbackManager.Set(_fieldDippingForceSetting, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_DippingForceSetting, this);
								_fieldDippingForceSetting = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:ProxyBizTypes.PlacementForceSetting DippingForceSetting: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for computed attribute
		/// </summary>
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Method for compatibility reasons only: sets the dipping force to low force (1N) in case it is less than 2N")] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool UseLowForce
        {
			// Computed by the service on every read. There is no backing field and no cache, and
			// the property carries Model(false). Each read costs a round trip through the retry
			// loop.
			get
			{
				// If the loop ends without a successful call, for example because the retry limit
				// is 0 or runs out, the getter returns this false.
				bool value = false; 
				
				for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                {
					try 
                    {
						if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						else
						{
							value = GetChannel().get_UseLowForce(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (global::System.Net.Sockets.SocketException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (Exception exc)
                    {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:bool UseLowForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
						throw;
					}
				}
				
				return value;
			}
			// The setter has no equality check and records no rollback entry. Every assignment is
			// sent, even one equal to the current state, and nothing is recorded here for
			// IUndo.Undo.
			set
            {
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
				for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                {
					try 
                    {
						if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						else
						{
							// Only the service is told. The local _fieldForce and
							// _fieldDippingForceSetting keep their previous values until a
							// notification, LoadData or Reload updates them.
							GetChannel().set_UseLowForce(OID, ParentId, ServerObjectId, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (global::System.Net.Sockets.SocketException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (Exception exc)
                    {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:bool UseLowForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
						throw;
					}
				}
                // Committed after the loop even though nothing inside it was recorded for
                // rollback.
                trans.Commit();
                }
			} 
	
		}
		
		
		/// <summary>
		///	    Getter for property Force!
		/// </summary>
		
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(1, 10)]
		[global::System.ComponentModel.DefaultValueAttribute(2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Force which is used when the component is dipped in the flux. In case UseStandardForce is set to true this property will return 2.0 N.")] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double Force
        {
			// Returns the stored force. The Documentation attribute describes what the service
			// reports when UseStandardForce is true, and this getter does no such substitution.
			get
			{ 
				return _fieldForce; 
			}
			set
			{
				// Example: changing 2.0 to 1.5 goes to the service, and a second assignment of 1.5
				// stops here.
				if(_fieldForce.Equals(value))
					return;
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// A value outside the declared 1 to 10 range, such as 0.5, is
								// passed on as it is. The setter itself rejects nothing.
								GetChannel().set_Force(OID, ParentId, ServerObjectId, value);
	
								// Recorded only after the service accepted the value, so the
								// rollback history matches what the service holds.
								RollbackManager.Set(_fieldForce, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_Force, this);
								_fieldForce = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:double Force: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for property AxisTravelSpeedDownPercentage!
		/// </summary>
		
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(1, 100)]
		[global::System.ComponentModel.DefaultValueAttribute(100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Can be used to reduce the speed of the axis when dipping while moving down towards the dipping surface.")] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int AxisTravelSpeedDownPercentage
        {
			// Local read. The value is a plain int percentage with no scaling applied.
			get
			{ 
				return _fieldAxisTravelSpeedDownPercentage; 
			}
			set
			{
				// Example: setting 50 when the field holds the default 100 goes to the service,
				// and setting 50 again is skipped.
				if(_fieldAxisTravelSpeedDownPercentage.Equals(value))
					return;
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// Sent as an int without scaling. A value of 0 or 150 lies outside
								// the declared 1 to 100 range but would still be sent.
								GetChannel().set_AxisTravelSpeedDownPercentage(OID, ParentId, ServerObjectId, value);
	
								RollbackManager.Set(_fieldAxisTravelSpeedDownPercentage, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage, this);
								_fieldAxisTravelSpeedDownPercentage = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:int AxisTravelSpeedDownPercentage: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for property AxisTravelSpeedUpPercentage!
		/// </summary>
		
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(1, 100)]
		[global::System.ComponentModel.DefaultValueAttribute(100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Can be used to reduce the speed of the axis when dipping while moving up from the dipping surface.")] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int AxisTravelSpeedUpPercentage
        {
			// Local read of the upward percentage, which is kept separately from the downward one.
			get
			{ 
				return _fieldAxisTravelSpeedUpPercentage; 
			}
			set
			{
				if(_fieldAxisTravelSpeedUpPercentage.Equals(value))
					return;
				
				using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) 
                {
					for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                    {
						try 
                        {
							if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							else
							{
								// A change here leaves AxisTravelSpeedDownPercentage untouched.
								// Each direction has its own channel method, PropertyId and
								// rollback entry.
								GetChannel().set_AxisTravelSpeedUpPercentage(OID, ParentId, ServerObjectId, value);
	
								RollbackManager.Set(_fieldAxisTravelSpeedUpPercentage, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage, this);
								_fieldAxisTravelSpeedUpPercentage = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (global::System.Net.Sockets.SocketException e) 
                        {
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
						} 
						catch (Exception exc)
                        {
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:int AxisTravelSpeedUpPercentage: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
							throw;
						}
					}
                    trans.Commit();
				}
			} 
		}
		
		
		/// <summary>
		///	    Getter for computed attribute
		/// </summary>
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute(@"Determines if the standard force is used for dipping the component")] 
		[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool UseStandardForce
        {
			// Like UseLowForce, this is a service-computed flag with no local field. Each read
			// goes to the service and returns false when no call succeeds.
			get
			{
				// Stays false when the retry loop ends without a successful service call.
				bool value = false; 
				
				for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                {
					try 
                    {
						if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						else
						{
							value = GetChannel().get_UseStandardForce(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (global::System.Net.Sockets.SocketException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (Exception exc)
                    {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:bool UseStandardForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
						throw;
					}
				}
				
				return value;
			}
			// Sent on every assignment with no equality check, no rollback entry and no local
			// field update.
			set
            {
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope trans = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
				for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
                {
					try 
                    {
						if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						else
						{
							// The local Force and DippingForceSetting fields stay as they were
							// after this call, until a notification, LoadData or Reload brings the
							// service's values.
							GetChannel().set_UseStandardForce(OID, ParentId, ServerObjectId, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (global::System.Net.Sockets.SocketException e) 
                    {
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
					} 
					catch (Exception exc)
                    {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo:bool UseStandardForce: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
						throw;
					}
				}
                // Committed after the loop, just as for the other setters, although no local state
                // was recorded.
                trans.Commit();
                }
			} 
	
		}
		
		/// <summary>
		/// Sends the stored association id _aid to the service as an int after the association
		/// changed. No transaction is opened and no local field changes; only the service call is
		/// retried.
		/// </summary>
		protected override void OnUpdatedAssociation()
        {
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo.OnUpdatedAssociation()"); 
			
			for (var nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; ) 
            {
				try 
                {
					if(SessionInstance.IsServiceAlive==false&&SessionInstance.IsInitializing==false)
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
					else
					{
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (global::System.ServiceModel.CommunicationException e) 
                {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
				} 
				catch (global::System.Net.Sockets.SocketException e) 
                {
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
				} 
				catch (Exception exc)
                {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
					throw;
				}
			}
		}
		
		/// <summary>
		/// Requests a channel from SessionManager by contract name on every call, using this
		/// object's SessionInstance, so each object talks over the channel of its own session.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDipHandlingInfo GetChannel()
        {
			return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDipHandlingInfo>("IDipHandlingInfo", SessionInstance);
		}
		
		/// <summary>
		/// Explicit IProxy member that gives callers the service channel typed as object.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
			return GetChannel();
		}

		/// <summary>
		/// This class keeps no sub-object collections, so the whole create notification is passed
		/// to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId) notificationCreate.AID_Int;
				
				OnCustomProcessCreateNotification(notificationCreate);
		}
		
		/// <summary>
		/// With no sub-object lists here, the custom hook's return value alone decides whether the
		/// deleted OID was handled.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
	
        /// <summary>
        /// Applies the packets in the order received, so a later packet for the same property
        /// overwrites an earlier one. The packet version is passed along with the field by ref, so
        /// the base helper both tracks the version and writes the field.
        /// </summary>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
			foreach(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int nVersion = updatePacket.Version;
				
				// The property id arrives as an int and is cast to PropertyId. Ids this switch
				// does not list fall to the custom hook.
				switch((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int)
				{
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_Mode : 
						// NewValue is an object and the cast unboxes it. The boxed value has to be
						// an int or the enum itself, otherwise an InvalidCastException ends the
						// loop and the remaining packets are not applied.
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_Mode, nVersion, ref _fieldMode, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode)updatePacket.NewValue);
					break; 
					
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_DwellTime : 
						// The cast to int is an unboxing, so a packet carrying a long or a short
						// would throw rather than convert.
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_DwellTime, nVersion, ref _fieldDwellTime, (int)updatePacket.NewValue);
					break; 
					
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_InspectAfterDipping : 
						// The boxed value has to be a bool, so an integer 0 or 1 would not be
						// accepted here.
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_InspectAfterDipping, nVersion, ref _fieldInspectAfterDipping, (bool)updatePacket.NewValue);
					break; 
					
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_FluxThickness : 
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_FluxThickness, nVersion, ref _fieldFluxThickness, (int)updatePacket.NewValue);
					break; 
					
					// Unlike the value cases, this one hands over both the cached material by ref
					// and the coupler, with NewValue unboxed as the material's int OID.
					case
							global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef : 
							this.SetVersionAndUpdateReference(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef, nVersion, ref this._fieldAssignedFluxMaterial,this._fieldAssignedFluxMaterialId, (int)updatePacket.NewValue);
					break;
					
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings : 
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings, nVersion, ref _fieldCustomDippingCreepDistanceSettings, (bool)updatePacket.NewValue);
					break; 
					
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_CreepDistanceZ : 
						// CreepDistanceZ needs a boxed double; a boxed int such as 5 would not
						// unbox to double.
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_CreepDistanceZ, nVersion, ref _fieldCreepDistanceZ, (double)updatePacket.NewValue);
					break; 
					
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_DippingForceSetting : 
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_DippingForceSetting, nVersion, ref _fieldDippingForceSetting, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting)updatePacket.NewValue);
					break; 
					
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_Force : 
						// Force, like CreepDistanceZ, has to arrive as a boxed double.
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_Force, nVersion, ref _fieldForce, (double)updatePacket.NewValue);
					break; 
					
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage : 
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage, nVersion, ref _fieldAxisTravelSpeedDownPercentage, (int)updatePacket.NewValue);
					break; 
					
					case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage : 
						this.SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage, nVersion, ref _fieldAxisTravelSpeedUpPercentage, (int)updatePacket.NewValue);
					break; 
					
					default:
						// Unknown ids are not dropped; the custom hook receives the whole packet.
						OnCustomProcessUpdateNotification(updatePacket);
					break;
				}
			}
		}
		
		/// <summary>
		/// Public wrapper that logs the start in debug mode, delegates to InternalFindObject and
		/// logs the outcome in finally. Because finally also runs when an exception propagates, the
		/// outcome log then reports that nothing was found.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) 
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{1}]:FindObject({0})", nOid, this.OID); 
			
			try
			{
				returnObject = InternalFindObject(nOid);
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
			finally
			{
                if (returnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
			}

			return returnObject;
		}
		
		/// <summary>
		/// Same wrapper shape around InternalFindObjectDeep, which, unlike InternalFindObject, also
		/// searches the assigned flux material and may resolve it from the coupler along the way.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) 
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{1}]:FindObjectDeep({0})", nOid, this.OID); 
			
			try
			{
				returnObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
			finally
			{
                if (returnObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
			}
			return returnObject;
		}
		
        /// <summary>
        /// The null check comes before anything else because the finally block below reads
        /// dictServerObjects.Count, which needs a non-null dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) 
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID); 
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
			finally
			{
				// Reports the dictionary's total count, which includes entries the caller added
				// before this call, not only those added here.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
		}
		
		/// <summary>
		/// Checks the list for null, then lets InternalGetChildSubObjects append this object and
		/// any custom children.
		/// </summary>
		public override void GetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
			
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
		}
		
		/// <summary>
		/// Wrapper around InternalFindServerObject with the same debug start log and outcome log as
		/// FindObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oFound = null;
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) 
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{1}]:FindServerObject({0})", nServerObjectId, this.OID); 
			
			try
			{
				oFound =  InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
			finally
			{
				if (oFound != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oFound.GetType().Name, this.OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
			}

			return oFound;
		}
		
		/// <summary>
		/// Logs the boolean result in finally. If the inner call throws, the log shows false before
		/// the exception propagates.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
        {
			bool bFound = false;
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) 
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting DipHandlingInfo[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID); 
			
			try
			{
				bFound = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog ("DipHandlingInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, this.OID);
			}
			
			return bFound;
		}
		
		/// <summary>
		/// Reverses one recorded change. The first UndoProperty names the property and holds the
		/// value saved by RollbackManager.Set in the setter. The field is overwritten directly,
		/// with no service call or transaction, so only the local copy changes.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) 
        {
			// Only index 0 is read; each setter in this class records a single property per
			// change.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
			
			global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = property.Id;
			object value = property.Value;
			
			switch(propId) 
			{
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_Mode:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldMode + "] Orig Value = [" + value + "].", "Undo");

					// The current value is kept before the restore, which makes this a swap.
					// Example: if Mode was changed away from NoDipping, undo writes NoDipping back
					// and value then holds the newer mode.
					object undoMode = _fieldMode;
					_fieldMode = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DippingMode)value;
					value = undoMode;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_DwellTime:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldDwellTime + "] Orig Value = [" + value + "].", "Undo");

					object undoDwellTime = _fieldDwellTime;
					// The stored object is unboxed as int; it was recorded from the int field in
					// the DwellTime setter.
					_fieldDwellTime = (int)value;
					value = undoDwellTime;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_InspectAfterDipping:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldInspectAfterDipping + "] Orig Value = [" + value + "].", "Undo");

					object undoInspectAfterDipping = _fieldInspectAfterDipping;
					// Unboxed as bool, matching the field the InspectAfterDipping setter recorded.
					_fieldInspectAfterDipping = (bool)value;
					value = undoInspectAfterDipping;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_FluxThickness:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldFluxThickness + "] Orig Value = [" + value + "].", "Undo");

					object undoFluxThickness = _fieldFluxThickness;
					_fieldFluxThickness = (int)value;
					value = undoFluxThickness;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AssignedFluxMaterialRef:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldAssignedFluxMaterial + "] Orig Value = [" + value + "].", "Undo");

					// For the reference, both the cache and the coupler are restored. A saved
					// material sets the coupler to its OID and a saved null sets it to 0, so later
					// lazy resolution follows the restored value.
					object undoAssignedFluxMaterial = _fieldAssignedFluxMaterial;
					_fieldAssignedFluxMaterial = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProcessMaterial)value;
					if(_fieldAssignedFluxMaterial!=null)
                        _fieldAssignedFluxMaterialId.SetOID(_fieldAssignedFluxMaterial.OID, this.SessionInstance);	
					else
						_fieldAssignedFluxMaterialId.SetOID(0, this.SessionInstance); 
					value = undoAssignedFluxMaterial;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCustomDippingCreepDistanceSettings + "] Orig Value = [" + value + "].", "Undo");

					object undoCustomDippingCreepDistanceSettings = _fieldCustomDippingCreepDistanceSettings;
					_fieldCustomDippingCreepDistanceSettings = (bool)value;
					value = undoCustomDippingCreepDistanceSettings;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_CreepDistanceZ:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldCreepDistanceZ + "] Orig Value = [" + value + "].", "Undo");

					object undoCreepDistanceZ = _fieldCreepDistanceZ;
					// Unboxed as double, matching the double field recorded by the CreepDistanceZ
					// setter.
					_fieldCreepDistanceZ = (double)value;
					value = undoCreepDistanceZ;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_DippingForceSetting:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldDippingForceSetting + "] Orig Value = [" + value + "].", "Undo");

					object undoDippingForceSetting = _fieldDippingForceSetting;
					// The saved enum is unboxed back to PlacementForceSetting; entries made by
					// UseLowForce or UseStandardForce never reach this case, because those setters
					// record nothing.
					_fieldDippingForceSetting = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting)value;
					value = undoDippingForceSetting;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_Force:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldForce + "] Orig Value = [" + value + "].", "Undo");

					object undoForce = _fieldForce;
					_fieldForce = (double)value;
					value = undoForce;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldAxisTravelSpeedDownPercentage + "] Orig Value = [" + value + "].", "Undo");

					object undoAxisTravelSpeedDownPercentage = _fieldAxisTravelSpeedDownPercentage;
					_fieldAxisTravelSpeedDownPercentage = (int)value;
					value = undoAxisTravelSpeedDownPercentage;
				break;
                
				case
				global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage:	
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldAxisTravelSpeedUpPercentage + "] Orig Value = [" + value + "].", "Undo");

					object undoAxisTravelSpeedUpPercentage = _fieldAxisTravelSpeedUpPercentage;
					_fieldAxisTravelSpeedUpPercentage = (int)value;
					value = undoAxisTravelSpeedUpPercentage;
				break;
                
				default:
					// Ids this switch does not list go to OnCustomUndo, whose result replaces
					// value.
					value = OnCustomUndo(propId, value);
				break;
			}
		}
		
        /// <summary>
        /// Shallow search: it matches this object's own OID and otherwise asks only the custom
        /// hook. The assigned flux material is not searched here, unlike in InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
			try
			{
				if(OID == nOid)
					return this;

				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnedFindObject = null;
			
				returnedFindObject = OnInternalFindObject(nOid);

				return returnedFindObject;
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
		}
		
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnedFindObject = null;
				
				if(OID == nOid)
					return this;

				// Resolves the material from the coupler when needed, so a deep search may fetch
				// or create a ProcessMaterial proxy and leave it cached.
				if(_fieldAssignedFluxMaterial==null&&_fieldAssignedFluxMaterialId.IsLoaded) 
					_fieldAssignedFluxMaterial = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldAssignedFluxMaterialId);
				
				if(_fieldAssignedFluxMaterial != null)
				{
					// The material's own subtree is searched before its OID is compared here.
					// Either match returns at once and skips the custom hook.
					returnedFindObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAssignedFluxMaterial)).InternalFindObjectDeep(nOid);
					if(returnedFindObject!=null)
						return returnedFindObject;
					
					if(_fieldAssignedFluxMaterial.OID == nOid)
						return _fieldAssignedFluxMaterial;
				}
				
				// Reached when neither this object nor the material matched; the custom hook's
				// result, which may be null, is returned.
				returnedFindObject = OnInternalFindObjectDeep(nOid);

				return returnedFindObject;
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
		}
		
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnedFindServerObject = null;
			
				// Compares against the coupler's OID, so a server object id is found even while
				// the cached material is still null. The cache is filled before the material is
				// returned.
				if(_fieldAssignedFluxMaterialId.IsLoaded && _fieldAssignedFluxMaterialId.OID == nServerObjectId)
				{
					if(_fieldAssignedFluxMaterial==null) 
						_fieldAssignedFluxMaterial = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldAssignedFluxMaterialId);
					
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldAssignedFluxMaterial.ObjectType);
					return _fieldAssignedFluxMaterial;
				}

				// The material is the only server object this class refers to, so the custom hook
				// is the remaining fallback.
				returnedFindServerObject = OnInternalFindServerObject(nServerObjectId);

				return returnedFindServerObject;
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
		}
		
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
			try
			{
				// The level is raised before use, so a call with level 0 records the material at
				// level 1 and passes 1 on to the material's own walk and to the custom hook.
				nHierarchyLevel++;
				// With bOnlyIncludeLoaded set, the coupler is not resolved, so a material that was
				// never resolved is left out of the result.
				if(!bOnlyIncludeLoaded)
				{
					if(_fieldAssignedFluxMaterial==null&&_fieldAssignedFluxMaterialId.IsLoaded) 
						_fieldAssignedFluxMaterial = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldAssignedFluxMaterialId);
				}
			
				// A resolved material is added only if it reports IsServerObject.
				if(_fieldAssignedFluxMaterial != null && _fieldAssignedFluxMaterial.IsServerObject)
				{
					// ContainsKey guards Dictionary.Add, which throws on a duplicate key. A
					// material already present keeps its earlier level, but its children are still
					// walked again below.
					if(dictServerObjects.ContainsKey(_fieldAssignedFluxMaterial)==false)
						dictServerObjects.Add(_fieldAssignedFluxMaterial, nHierarchyLevel);
					((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAssignedFluxMaterial)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
		}
		
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
			try
			{
				// Adds this object itself first and then lets the custom hook add more; the flux
				// material is not added.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
		}
		
        /// <summary>
        /// Unlike the deep find, this does not resolve the coupler. A material that has never been
        /// read or searched is not checked, and the result then depends on the custom hook alone.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
			try
			{
				if(OID == nOid)
					return true;

				if(_fieldAssignedFluxMaterial!=null)
				{					
					// The material's own hierarchy is asked first, and then its OID is compared;
					// either match returns true before the custom hook runs.
					if(((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldAssignedFluxMaterial)).InternalIsReferencedInHierarchy(nOid)==true)
						return true;
					if(_fieldAssignedFluxMaterial.OID == nOid)
						return true;
				}
				
				return OnInternalIsReferencedInHierarchy(nOid); 
			}
			catch (Exception exc) 
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("DipHandlingInfo.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc); 
				throw;
			}
		}
		
	}

}
