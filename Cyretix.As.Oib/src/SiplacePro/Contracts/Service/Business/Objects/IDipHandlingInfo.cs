/*
 * Declares a session-based WCF service contract for reading and changing the settings of a
 * DipHandlingInfo object, where each per-object operation is addressed by the triple nOid,
 * nParentId, nServerId. Most settings come as a pair: an [Obsolete] variant taking int ids and a
 * _Long variant taking long ids. Create, CreateWithInitialData, CreateInitialized and Reload
 * return a whole DipHandlingInfo, while the other operations get or set a single value. Every
 * operation declares SiplaceProInterfaceFault, so service-side errors can reach the client as a
 * typed FaultException<SiplaceProInterfaceFault>.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  #region "//IDipHandlingInfo"
  /// <summary>
  /// SessionMode.Required means this contract can only be hosted or called over a binding that
  /// supports sessions, otherwise WCF refuses to open the host or channel. The Namespace value is
  /// part of every message, so changing it breaks existing clients. Operations inherited from
  /// IChannelPing join this same contract and session.
  /// </summary>
  [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipHandlingInfo")]
  public interface IDipHandlingInfo : IChannelPing
  {
    #region "InspectAfterDipping"
    /// <summary>
    /// The explicit Name fixes the operation's wire name, so the C# method can be renamed without
    /// breaking clients, while changing the Name string does break them. [Obsolete] only raises
    /// compiler warnings for callers and the operation still works over the wire.
    /// </summary>
    [OperationContract(Name = "get_InspectAfterDipping")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_InspectAfterDipping(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// The _Long variant takes the same three ids widened to long, so callers holding int ids can
    /// pass them unchanged through implicit conversion.
    /// </summary>
    [OperationContract(Name = "get_InspectAfterDipping_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_InspectAfterDipping_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// Setter counterpart of get_InspectAfterDipping, addressing the object by the same id triple
    /// and carrying the new flag in value.
    /// </summary>
    [OperationContract(Name = "set_InspectAfterDipping")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_InspectAfterDipping(int nOid, int nParentId, int nServerId, bool value);

    /// <summary>
    /// Long-id setter, and the one to use for new code.
    /// </summary>
    [OperationContract(Name = "set_InspectAfterDipping_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_InspectAfterDipping_Long(long nOid, long nParentId, long nServerId, bool value);
    #endregion

    #region "Functions"
    /// <summary>
    /// The three nullable parameters let callers pass null for any of mode, dwell time or inspect
    /// flag. [Obsolete] here has no message, so the compiler warning names no replacement.
    /// </summary>
    [OperationContract(Name = "CreateInitialized")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    DipHandlingInfo CreateInitialized(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.DippingMode? objMode, int? nDwellTime, bool? bInspectAfterDipping);

    /// <summary>
    /// Returns the DipHandlingInfo held by the service for the given id triple.
    /// </summary>
    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    DipHandlingInfo Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Long-id form of Reload.
    /// </summary>
    [OperationContract(Name = "Reload_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    DipHandlingInfo Reload_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// Takes the association as an AssociationId, whereas the _Int variants below carry the same
    /// kind of value as a plain int.
    /// </summary>
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    /// <summary>
    /// No Name is given here, so the wire name is the C# method name itself, and renaming this
    /// method breaks existing clients, unlike the operations with an explicit Name.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    /// <summary>
    /// Long ids with an int association id, also relying on the method name as the wire name.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// Takes no ids and no input data, returning a new DipHandlingInfo from the service.
    /// </summary>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    DipHandlingInfo Create();

    /// <summary>
    /// Sends a caller-filled DipHandlingInfo as the starting data for the object the service
    /// creates and returns.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    DipHandlingInfo CreateWithInitialData(DipHandlingInfo dcInitializeData);

    #endregion

    #region "DwellTime"
    /// <summary>
    /// This contract offers only setters for dwell time; no get_DwellTime operation is declared
    /// here, so reading it back goes through Reload.
    /// </summary>
    [OperationContract(Name = "set_DwellTime")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DwellTime(int nOid, int nParentId, int nServerId, int value);

    /// <summary>
    /// Long-id setter; the dwell time stays an int in both variants.
    /// </summary>
    [OperationContract(Name = "set_DwellTime_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DwellTime_Long(long nOid, long nParentId, long nServerId, int value);
    #endregion

    #region "FluxThickness"
    /// <summary>
    /// Flux thickness is passed as an int in both variants.
    /// </summary>
    [OperationContract(Name = "set_FluxThickness")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_FluxThickness(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_FluxThickness_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_FluxThickness_Long(long nOid, long nParentId, long nServerId, int value);
    #endregion


    #region "dippingFluxMaterialNi"

    /// <summary>
    /// Returns a ProcessMaterial and has no setter in this region.
    /// </summary>
    [OperationContract(Name = "get_AssignedFluxMaterialNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessMaterial get_AssignedFluxMaterialNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_AssignedFluxMaterialNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessMaterial get_AssignedFluxMaterialNi_Long(long nOid, long nParentId, long nServerId);

    #endregion

    #region "DippingFluxMaterial"

    /// <summary>
    /// Returns the assigned flux material as a ProcessMaterial object, while
    /// get_AssignedFluxMaterialRef returns a numeric reference instead.
    /// </summary>
    [OperationContract(Name = "get_AssignedFluxMaterial")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessMaterial get_AssignedFluxMaterial(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_AssignedFluxMaterial_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessMaterial get_AssignedFluxMaterial_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// value is nullable, so callers may pass null instead of a material id.
    /// </summary>
    [OperationContract(Name = "set_AssignedFluxMaterial")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_AssignedFluxMaterial(int nOid, int nParentId, int nServerId, int? value);

    /// <summary>
    /// The long-id variant also widens the material value to long?.
    /// </summary>
    [OperationContract(Name = "set_AssignedFluxMaterial_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_AssignedFluxMaterial_Long(long nOid, long nParentId, long nServerId, long? value);

    /// <summary>
    /// Sets the assignment through nCouplerOid, a separate operation from set_AssignedFluxMaterial,
    /// and also accepts null.
    /// </summary>
    [OperationContract(Name = "set_AssignedFluxMaterialRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_AssignedFluxMaterialRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

    [OperationContract(Name = "set_AssignedFluxMaterialRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_AssignedFluxMaterialRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

    /// <summary>
    /// Returns the reference as an int, whereas the _Long variant returns a long, so values above
    /// 2,147,483,647 fit only the long return.
    /// </summary>
    [OperationContract(Name = "get_AssignedFluxMaterialRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_AssignedFluxMaterialRef(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_AssignedFluxMaterialRef_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    long get_AssignedFluxMaterialRef_Long(long nOid, long nParentId, long nServerId);

    #endregion

    #region "CustomDippingCreepDistanceSettings"

    /// <summary>
    /// Boolean switch kept separate from set_CreepDistanceZ, which carries the distance itself.
    /// </summary>
    [OperationContract(Name = "set_CustomDippingCreepDistanceSettings")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CustomDippingCreepDistanceSettings(int nOid, int nParentId, int nServerId, bool value);

    [OperationContract(Name = "set_CustomDippingCreepDistanceSettings_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CustomDippingCreepDistanceSettings_Long(long nOid, long nParentId, long nServerId, bool value);


    /// <summary>
    /// The creep distance is a double, unlike the int-valued dwell time and flux thickness.
    /// </summary>
    [OperationContract(Name = "set_CreepDistanceZ")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CreepDistanceZ(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_CreepDistanceZ_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CreepDistanceZ_Long(long nOid, long nParentId, long nServerId, double value);
    #endregion

    #region "DippingForce"
    /// <summary>
    /// The force setting is passed as an int in both variants, as the _Int in the name reflects.
    /// </summary>
    [OperationContract(Name = "set_DippingForceSetting_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DippingForceSetting_Int(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_DippingForceSetting_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DippingForceSetting_Int_Long(long nOid, long nParentId, long nServerId, int value);
    #endregion // DippingForce

    #region "MinimumComponentDistance"

    /// <summary>
    /// The distance value and its enabled flag are set by separate operations, so one call never
    /// changes the other.
    /// </summary>
    [OperationContract(Name = "set_MinimumComponentDistance")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_MinimumComponentDistance(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_MinimumComponentDistance_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_MinimumComponentDistance_Long(long nOid, long nParentId, long nServerId, double value);

    /// <summary>
    /// Boolean counterpart to set_MinimumComponentDistance.
    /// </summary>
    [OperationContract(Name = "set_MinimumComponentDistanceEnabled")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_MinimumComponentDistanceEnabled(int nOid, int nParentId, int nServerId, bool value);

    [OperationContract(Name = "set_MinimumComponentDistanceEnabled_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_MinimumComponentDistanceEnabled_Long(long nOid, long nParentId, long nServerId, bool value);
    #endregion // MinimumComponentDistance

    #region "DippingActive"

    /// <summary>
    /// Only a setter is declared for this flag in this contract.
    /// </summary>
    [OperationContract(Name = "set_DippingActive")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DippingActive(int nOid, int nParentId, int nServerId, bool value);

    [OperationContract(Name = "set_DippingActive_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DippingActive_Long(long nOid, long nParentId, long nServerId, bool value);
    #endregion

      #region "UseLowForce"

    /// <summary>
    /// UseLowForce has both getter and setter here, so callers can read the flag back without a
    /// full Reload.
    /// </summary>
    [OperationContract(Name = "get_UseLowForce")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_UseLowForce(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_UseLowForce_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_UseLowForce_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = "set_UseLowForce")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_UseLowForce(int nOid, int nParentId, int nServerId, bool value);

    [OperationContract(Name = "set_UseLowForce_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_UseLowForce_Long(long nOid, long nParentId, long nServerId, bool value);
    #endregion

    #region "Force"
    /// <summary>
    /// The force value is a double, separate from the int passed to set_DippingForceSetting_Int.
    /// </summary>
    [OperationContract(Name = "set_Force")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Force(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_Force_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Force_Long(long nOid, long nParentId, long nServerId, double value);
    #endregion

    #region "AxisTravelSpeedDownPercentage"
    /// <summary>
    /// The percentage is a plain int; this contract sets no range on it, so any limits apply only
    /// where the service checks them.
    /// </summary>
    [OperationContract(Name = "set_AxisTravelSpeedDownPercentage")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_AxisTravelSpeedDownPercentage(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_AxisTravelSpeedDownPercentage_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_AxisTravelSpeedDownPercentage_Long(long nOid, long nParentId, long nServerId, int value);
    #endregion

    #region "AxisTravelSpeedUpPercentage"
    /// <summary>
    /// Same int form as the down percentage, set by its own operation.
    /// </summary>
    [OperationContract(Name = "set_AxisTravelSpeedUpPercentage")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_AxisTravelSpeedUpPercentage(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_AxisTravelSpeedUpPercentage_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_AxisTravelSpeedUpPercentage_Long(long nOid, long nParentId, long nServerId, int value);
    #endregion

    #region "UseStandardForce"

    /// <summary>
    /// Read and write pair for UseStandardForce, alongside the UseLowForce pair.
    /// </summary>
    [OperationContract(Name = "get_UseStandardForce")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_UseStandardForce(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_UseStandardForce_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_UseStandardForce_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = "set_UseStandardForce")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_UseStandardForce(int nOid, int nParentId, int nServerId, bool value);

    [OperationContract(Name = "set_UseStandardForce_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_UseStandardForce_Long(long nOid, long nParentId, long nServerId, bool value);
    #endregion

    #region "Mode"

    /// <summary>
    /// The mode is passed as an int here, whereas set_Mode takes a DippingMode value.
    /// </summary>
    [OperationContract(Name = "set_Mode_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Mode_Int(int nOid, int nParentId, int nServerId, int value);

    /// <summary>
    /// The only long-id mode setter, so long-id callers pass the mode as an int, for example
    /// (int)someDippingMode.
    /// </summary>
    [OperationContract(Name = "set_Mode_Int_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Mode_Int_Long(long nOid, long nParentId, long nServerId, int value);



    /// <summary>
    /// Typed mode setter that takes DippingMode directly, but only with int ids.
    /// </summary>
    [OperationContract(Name = "set_Mode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Mode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.DippingMode value);

    #endregion
  }
  #endregion
}
