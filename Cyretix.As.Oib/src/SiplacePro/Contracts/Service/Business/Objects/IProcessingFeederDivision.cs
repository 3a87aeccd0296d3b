/*
 * Declares the session-bound service contract for single feeder division objects and follows the
 * same calling shape as the feeder contract. Each per-object operation takes an object id, a
 * parent id and a server id, and an obsolete int form sits beside a long form with a _Long wire
 * name. A ProcessingFeederDivision is returned from Reload and from the two create operations. The
 * get_ParentProcessingFeeder operations return the ProcessingFeeder data contract. Every operation
 * is synchronous and can answer with a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System;
  using System.ServiceModel;
  
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

  using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

  /// <summary>
  /// SessionMode.Required demands a binding that can carry a session. The Namespace value fixes the
  /// wire names, so it must stay unchanged for deployed clients.
  /// </summary>
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProcessingFeederDivision", SessionMode = SessionMode.Required)]
  public interface IProcessingFeederDivision : IChannelPing
  {
    /// <summary>
    /// The explicit wire names Reload and Reload_Long are needed because a published contract
    /// cannot overload operation names.
    /// </summary>
    [OperationContract(Name = "Reload", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessingFeederDivision Reload(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "Reload_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeederDivision Reload_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Marked obsolete without a message. The two forms below pass aid as an int, not as
    /// AssociationId, and only the ids widen to long.
    /// </summary>
    [OperationContract(Name = "AssociationChanged", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
	
    [OperationContract(AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
	
    /// <summary>
    /// Only two create operations exist here, and neither takes an id or the id triple.
    /// </summary>
    [OperationContract(Name = "Create", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeederDivision Create();
    
    [OperationContract(Name = "CreateWithInitialData", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeederDivision CreateWithInitialData(ProcessingFeederDivision dcInitializeData);
    
    /// <summary>
    /// Fixing goes through this explicit Boolean setter alone; this contract has no
    /// SetAllFixed-style operation.
    /// </summary>
    [OperationContract(Name = "set_Fixed", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_Fixed(int nOid, int nParentId, int nServerId, Boolean value);
    [OperationContract(Name = "set_Fixed_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Fixed_Long(long nOid, long nParentId, long nServerId, Boolean value);
    
    
    /// <summary>
    /// Each parameter setter takes a nullable value, so null can be sent, and the long forms widen
    /// it to Int64? together with the ids.
    /// </summary>
    [OperationContract(Name = "set_DipFluxDivisionParameters", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DipFluxDivisionParameters(int nOid, int nParentId, int nServerId, Nullable<int> value);
    [OperationContract(Name = "set_DipFluxDivisionParameters_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DipFluxDivisionParameters_Long(long nOid, long nParentId, long nServerId, Nullable<Int64> value);
    
    [OperationContract(Name = "set_GlueDivisionParameters", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_GlueDivisionParameters(int nOid, int nParentId, int nServerId, Nullable<int> value);
    [OperationContract(Name = "set_GlueDivisionParameters_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_GlueDivisionParameters_Long(long nOid, long nParentId, long nServerId, Nullable<Int64> value);
    
    
    [OperationContract(Name = "set_RejectConveyorParameters", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_RejectConveyorParameters(int nOid, int nParentId, int nServerId, Nullable<int> value);
    [OperationContract(Name = "set_RejectConveyorParameters_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_RejectConveyorParameters_Long(long nOid, long nParentId, long nServerId, Nullable<Int64> value);
    
    /// <summary>
    /// set_GenericDivision uses the same nullable value shape as the parameter setters above.
    /// </summary>
    [OperationContract(Name = "set_GenericDivision", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_GenericDivision(int nOid, int nParentId, int nServerId, Nullable<int> value);
    [OperationContract(Name = "set_GenericDivision_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_GenericDivision_Long(long nOid, long nParentId, long nServerId, Nullable<Int64> value);
    
    
    /// <summary>
    /// get_ParentProcessingFeederNi and get_ParentProcessingFeeder have identical signatures and
    /// both return a ProcessingFeeder, but they are distinct operations with distinct wire names.
    /// </summary>
    [OperationContract(Name = "get_ParentProcessingFeederNi", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessingFeeder get_ParentProcessingFeederNi(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "get_ParentProcessingFeederNi_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeeder get_ParentProcessingFeederNi_Long(long nOid, long nParentId, long nServerId);
    
    [OperationContract(Name = "get_ParentProcessingFeeder", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    ProcessingFeeder get_ParentProcessingFeeder(int nOid, int nParentId, int nServerId);
    [OperationContract(Name = "get_ParentProcessingFeeder_Long", AsyncPattern = false)]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ProcessingFeeder get_ParentProcessingFeeder_Long(long nOid, long nParentId, long nServerId);
  }
}
