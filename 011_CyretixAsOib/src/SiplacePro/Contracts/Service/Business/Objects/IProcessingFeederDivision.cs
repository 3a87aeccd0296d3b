/*
 * Declares the session-bound WCF service contract for a single processing feeder division. Apart
 * from Create and CreateWithInitialData, each operation names the division by nOid, nParentId and
 * nServerId, the same three integers IProcessingFeeder uses. Setters attach dip flux, glue and
 * reject conveyor parameters as nullable ints. The ProcessingFeeder can be read back in plain or
 * Ni form. Every operation declares SiplaceProInterfaceFault as its typed fault.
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
  /// SessionMode.Required means the endpoint binding must support sessions, so all calls from one
  /// proxy share a session.
  /// </summary>
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Obje" +
    "cts/IProcessingFeederDivision", SessionMode=System.ServiceModel.SessionMode.Required)]
  public interface IProcessingFeederDivision
  {
    /// <summary>
    /// Returns the ProcessingFeederDivision data for the division addressed by the three integers.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision Reload(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// ObsoleteAttribute makes callers get a compiler warning. AssociationChanged_Int below takes
    /// aid as an int and is published under its method name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [System.ObsoleteAttribute()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    /// <summary>
    /// Neither create operation takes an addressing triple. CreateWithInitialData receives a
    /// ProcessingFeederDivision data contract as its starting data.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision Create();
    
    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederDivision dcInitializeData);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_Fixed")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_Fixed(int nOid, int nParentId, int nServerId, bool value);
    
    /// <summary>
    /// Each parameters setter takes a nullable int rather than a parameters object.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_DipFluxDivisionParameters")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_DipFluxDivisionParameters(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_GlueDivisionParameters")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_GlueDivisionParameters(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    
    [System.ServiceModel.OperationContractAttribute(Name="set_RejectConveyorParameters")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_RejectConveyorParameters(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    
    /// <summary>
    /// Differs from get_ParentProcessingFeeder only by
    /// ReferencePreservingDataContractFormatAttribute. Both return a ProcessingFeeder.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_ParentProcessingFeederNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder get_ParentProcessingFeederNi(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_ParentProcessingFeeder")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder get_ParentProcessingFeeder(int nOid, int nParentId, int nServerId);
  }
}
