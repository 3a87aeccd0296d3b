/*
 * Declares two WCF service contracts through which a client creates, reloads and edits server-held
 * objects: one returning PrecedenceCalculationParameters data and one returning PrintPass data. A
 * client obtains an object's data from Create, CreateWithInitialData or Reload, then changes it
 * one value per call through the set_ operations. Calls on an existing object name it by the three
 * keys nOid, nParentId and nServerId. Every setter and AssociationChanged form returns void, so
 * the only keyed way in these contracts to see an object's data again is another Reload. Many
 * operations come in pairs, an int-keyed form marked Obsolete and a form with a _Long suffix
 * taking long keys, and every operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System;
  using System.ServiceModel;

  /// <summary>
  /// SessionMode.Required makes WCF refuse to open this contract on a binding without sessions, so
  /// the calls made through one proxy share a session. The Namespace string is joined at compile
  /// time and becomes part of the wire contract, so editing it breaks clients built against the
  /// current value.
  /// </summary>
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
    "IPrecedenceCalculationParameters", SessionMode=System.ServiceModel.SessionMode.Required)]
public interface IPrecedenceCalculationParameters : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
    
    /// <summary>
    /// Obsolete only makes the compiler warn callers; the operation is still exposed under the wire
    /// name Reload. Because the keys are int, any key above int.MaxValue can only be passed through
    /// Reload_Long.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters Reload(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Takes the same three keys widened to long and returns the same data contract type. WCF
    /// rejects a contract in which two operations share a wire name, so the Name values in this
    /// interface must stay distinct from one another.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters Reload_Long(long nOid, long nParentId, 
                long nServerId);
    
    /// <summary>
    /// Obsolete with no message gives callers a bare warning. This form passes the association as
    /// an AssociationId value, whereas the two forms below pass it as int aid, and no long-keyed
    /// form in this contract takes AssociationId.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    /// <summary>
    /// OperationContract has no Name here, so WCF uses the method name AssociationChanged_Int as
    /// the operation name, and renaming the method changes the wire contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    /// <summary>
    /// Keys are widened to long but aid stays int; the wire name again comes from the method name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
    
    /// <summary>
    /// Takes no arguments, so nothing identifying the new object comes from the caller; later keyed
    /// calls on it need its nOid, nParentId and nServerId.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters Create();
    
    /// <summary>
    /// Same as Create but seeded from dcInitializeData. The argument is serialized into the request
    /// message, so changes the caller makes to its own dcInitializeData after the call do not reach
    /// the server, and the returned object is a separate instance.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrecedenceCalculationParameters dcInitializeData);
    
    /// <summary>
    /// Int-keyed setter taking a double. Its _Long twin follows, and a separate int-valued
    /// operation set with MicroM in its name appears further down; only the MicroM forms have
    /// getters in this contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborMaxDistanceX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborMaxDistanceX(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// Long-keyed twin of the setter above; only the keys widen, the value stays double.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborMaxDistanceX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborMaxDistanceX_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Same int-key pattern as the X setter, for the Y value; a value set here is not read back by
    /// any double getter in this contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborMaxDistanceY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborMaxDistanceY(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// Long-keyed twin of the Y setter, value still double.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborMaxDistanceY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborMaxDistanceY_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Int-keyed double setter; like the others it returns nothing, so a caller checking the stored
    /// value needs a Reload or the matching MicroM getter.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborToleranceHeightDeviation")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborToleranceHeightDeviation(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// Long-keyed twin of the setter above.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborToleranceHeightDeviation_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborToleranceHeightDeviation_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Int-keyed double setter following the same pattern as the three above.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborTolerableHeightDifference")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborTolerableHeightDifference(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// Long-keyed twin of the setter above; from here on this contract has no more int-keyed double
    /// setters.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborTolerableHeightDifference_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborTolerableHeightDifference_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// From here the setters exist only in _Long form with no int-keyed twin. An int key widens to
    /// long implicitly in C#, so int-based callers can still use them. This one takes a bool, and
    /// no getter for it is in this contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborUseComponentDimensions_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborUseComponentDimensions_Long(long nOid, long nParentId, long nServerId, bool value);
    
    /// <summary>
    /// The four dimension bounds below are each sent in their own call, and the contract itself
    /// relates no minimum to its maximum. Between two calls the server holds one updated bound next
    /// to an old one, so a caller changing both should expect that intermediate state.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborComponentDimensionXMin_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborComponentDimensionXMin_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Same pattern as XMin, for the Y minimum.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborComponentDimensionYMin_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborComponentDimensionYMin_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Upper X bound, set independently of XMin above; any ordering of XMin against XMax is left to
    /// the caller and the server.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborComponentDimensionXMax_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborComponentDimensionXMax_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Upper Y bound, set independently of YMin.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborComponentDimensionYMax_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborComponentDimensionYMax_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Returns an int, not a double. The MicroM group below is the only part of this contract with
    /// getters, and each value has four forms: get and set with int keys (Obsolete) and get and set
    /// with long keys.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_CriticalNeighborMaxDistanceXMicroM")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_CriticalNeighborMaxDistanceXMicroM(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Int-keyed setter taking an int value, paired with the getter above.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborMaxDistanceXMicroM")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborMaxDistanceXMicroM(int nOid, int nParentId, int nServerId, int value);
    
    /// <summary>
    /// Long-keyed getter; use this one for keys outside int range.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_CriticalNeighborMaxDistanceXMicroM_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_CriticalNeighborMaxDistanceXMicroM_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Long-keyed setter; reading back through the getter above needs a second round trip, since
    /// this returns void.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborMaxDistanceXMicroM_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborMaxDistanceXMicroM_Long(long nOid, long nParentId, long nServerId, int value);
    
    /// <summary>
    /// Int-keyed getter for the Y counterpart of the group above.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_CriticalNeighborMaxDistanceYMicroM")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_CriticalNeighborMaxDistanceYMicroM(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Int-keyed int setter for the Y value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborMaxDistanceYMicroM")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborMaxDistanceYMicroM(int nOid, int nParentId, int nServerId, int value);
    
    /// <summary>
    /// Long-keyed getter for the Y value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_CriticalNeighborMaxDistanceYMicroM_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_CriticalNeighborMaxDistanceYMicroM_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Long-keyed setter for the Y value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborMaxDistanceYMicroM_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborMaxDistanceYMicroM_Long(long nOid, long nParentId, long nServerId, int value);
    
    /// <summary>
    /// Int-keyed getter; same four-form layout as the two groups above.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_CriticalNeighborToleranceHeightDeviationMicroM")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_CriticalNeighborToleranceHeightDeviationMicroM(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Int-keyed int setter for this value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborToleranceHeightDeviationMicroM")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborToleranceHeightDeviationMicroM(int nOid, int nParentId, int nServerId, int value);
    
    /// <summary>
    /// Long-keyed getter for this value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_CriticalNeighborToleranceHeightDeviationMicroM_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_CriticalNeighborToleranceHeightDeviationMicroM_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Long-keyed setter for this value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborToleranceHeightDeviationMicroM_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborToleranceHeightDeviationMicroM_Long(long nOid, long nParentId, long nServerId, int value);
    
    /// <summary>
    /// Int-keyed getter, first of the last four-form group in this contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_CriticalNeighborTolerableHeightDifferenceMicroM")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_CriticalNeighborTolerableHeightDifferenceMicroM(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Int-keyed int setter for this value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborTolerableHeightDifferenceMicroM")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborTolerableHeightDifferenceMicroM(int nOid, int nParentId, int nServerId, int value);
    
    /// <summary>
    /// Long-keyed getter for this value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_CriticalNeighborTolerableHeightDifferenceMicroM_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_CriticalNeighborTolerableHeightDifferenceMicroM_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Long-keyed setter and last operation of this contract; further operations here must get a
    /// wire name not already used above.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_CriticalNeighborTolerableHeightDifferenceMicroM_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_CriticalNeighborTolerableHeightDifferenceMicroM_Long(long nOid, long nParentId, long nServerId, int value);
}
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System;
  using System.ServiceModel;

  /// <summary>
  /// Carries the same session requirement and namespace rules as the contract above, so its
  /// Namespace string is equally part of the wire contract. It exposes far fewer setters, and none
  /// of them has an int-keyed form.
  /// </summary>
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
    "IPrintPass", SessionMode=System.ServiceModel.SessionMode.Required)]
public interface IPrintPass : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
    
    /// <summary>
    /// Obsolete int-keyed form; returns PrintPass data rather than the parameter type, though the
    /// wire name Reload is the same as in the other contract, which WCF allows because names only
    /// need to be unique within one contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass Reload(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Long-keyed form of Reload for this contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass Reload_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Same three-form AssociationChanged layout as the other contract: AssociationId with int
    /// keys, then int aid with int keys, then int aid with long keys.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    /// <summary>
    /// Name is left out, so the method name is the wire name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    /// <summary>
    /// Keys long, aid still int; the wire name is the method name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
    
    /// <summary>
    /// Takes no arguments; returns the new PrintPass data.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass Create();
    
    /// <summary>
    /// Seeds the new object from dcInitializeData; the caller's instance and the returned one are
    /// separate after serialization.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrintPass dcInitializeData);
    
    /// <summary>
    /// Only a long-keyed form exists; the value is passed as int.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_PrintPassMode_Int_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_PrintPassMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
    
    /// <summary>
    /// Double-valued setter with long keys; there is no getter for it in this contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SelectMarkX_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SelectMarkX_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Y counterpart of the setter above; X and Y go in separate calls, so between them the server
    /// holds only one of the two new values.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_SelectMarkY_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_SelectMarkY_Long(long nOid, long nParentId, long nServerId, double value);
    
    /// <summary>
    /// Int-valued setter with long keys.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_VisualFound_Int_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_VisualFound_Int_Long(long nOid, long nParentId, long nServerId, int value);
    
    /// <summary>
    /// Int-valued setter with long keys, set independently of set_VisualFound_Int_Long above.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_VisualNotFound_Int_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_VisualNotFound_Int_Long(long nOid, long nParentId, long nServerId, int value);
}
}
