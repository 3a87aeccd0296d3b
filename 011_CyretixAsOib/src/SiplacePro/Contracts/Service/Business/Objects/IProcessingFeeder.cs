/*
 * Declares the session-bound WCF service contract for reading and editing processing feeders and
 * their divisions. Apart from the three create operations, every operation names its target by
 * nOid, nParentId and nServerId, so a client must supply all three on each call. Single-value
 * writes (offsets, start track, fixed flag, type) sit beside bulk calls such as SetOffset,
 * SetAllFixed, the copy operations and the division collection operations. Object-valued inputs
 * travel as nullable ints rather than data contracts, except in CreateWithInitialData. Every
 * operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using System;
  using System.CodeDom.Compiler;
  using System.ServiceModel;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
  using Cyretix.As.Oib.SiplacePro.Contracts.Faults;


  /// <summary>
  /// SessionMode.Required means endpoints for this contract need a binding that supports sessions,
  /// or the host rejects them when it opens. Successive calls from one proxy run within one
  /// session.
  /// </summary>
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Obje" +
    "cts/IProcessingFeeder", SessionMode=System.ServiceModel.SessionMode.Required)]
  public interface IProcessingFeeder
  {
    /// <summary>
    /// Returns the ProcessingFeeder data for the object addressed by the three integers.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder Reload(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Marked obsolete and takes an AssociationId. AssociationChanged_Int below takes the same
    /// arguments with aid as a plain int, and since it has no Name it is published under its method
    /// name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    /// <summary>
    /// There are three create paths, none of which takes an addressing triple. Create() takes no
    /// input. Create(int?) is published as CreateOverloadedConstructor because two operations
    /// cannot share the wire name Create. CreateWithInitialData takes a ProcessingFeeder data
    /// contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder Create();
    
    [System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder Create(System.Nullable<int> initObj);
    
    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder dcInitializeData);
    
    /// <summary>
    /// The three coordinates come back as out parameters, which WCF carries in the reply message.
    /// SetOffset writes all three in one call, while set_OffsetX, set_OffsetY and set_OffsetZ below
    /// each write one.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
    
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
    
    /// <summary>
    /// SetAllFixed and SetAllUnFixed take nothing beyond the addressing triple. set_Fixed below
    /// sets the flag from a bool instead.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetAllFixed(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// The feeder type is passed as a nullable int, as with set_Type and set_TypeRef below.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void PutFeederType(int nOid, int nParentId, int nServerId, System.Nullable<int> pFeederType);
    
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetAllUnFixed(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// The source feeder is a nullable int, and the target is the feeder named by the triple.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CopyComponents(int nOid, int nParentId, int nServerId, System.Nullable<int> sourceFeeder);
    
    /// <summary>
    /// Returns the division at index nDivision as a ProcessingFeederDivision data contract, the
    /// type served by IProcessingFeederDivision.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision ProcessingDivisionByIndex(int nOid, int nParentId, int nServerId, int nDivision);
    
    /// <summary>
    /// As with CopyComponents, the source is passed as a nullable int and the target is named by
    /// the triple.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void CopyFeederDivisions(int nOid, int nParentId, int nServerId, System.Nullable<int> processingFeederSource);
    
    /// <summary>
    /// The property setters carry explicit wire names in get_/set_ form and take the new value as
    /// the last argument.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_StartTrack")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_StartTrack(int nOid, int nParentId, int nServerId, int value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_Fixed")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Fixed(int nOid, int nParentId, int nServerId, bool value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
    
    /// <summary>
    /// TableOwner has three reads: the Ni form with ReferencePreservingDataContractFormatAttribute,
    /// the plain form returning a Table, and get_TableOwnerRef, which returns an int instead of the
    /// Table.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_TableOwnerNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableOwnerNi(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_TableOwner")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableOwner(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_TableOwnerRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_TableOwnerRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Type follows the same read pattern as TableOwner and adds two setters. set_Type takes value
    /// and set_TypeRef takes nCouplerOid, both as nullable ints.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_TypeNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType get_TypeNi(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_Type")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType get_Type(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_Type")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Type(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_TypeRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_TypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_TypeRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    int get_TypeRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// ProcessingDivisionsAdd takes both key1 and value1 as nullable ints. Remove takes only the
    /// key, and Clear takes only the triple.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ProcessingDivisionsAdd")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ProcessingDivisionsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> value1);
    
    [System.ServiceModel.OperationContractAttribute(Name="ProcessingDivisionsRemove")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ProcessingDivisionsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
    
    [System.ServiceModel.OperationContractAttribute(Name="ProcessingDivisionsClear")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ProcessingDivisionsClear(int nOid, int nParentId, int nServerId);
  }
}
