/*
 * Declares the session-bound service contract for the front/backside offset measurement object,
 * addressed by object, parent and server ids. A client creates one, either empty or from an
 * initial data contract. It then sets the enabled flag, the measurements per wafer and the minimum
 * percentage of valid measurements one call at a time, and Reload returns the object. Every
 * operation declares SiplaceProInterfaceFault as its typed fault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFrontBacksideOffsetMeasurement", SessionMode = SessionMode.Required)]
  public interface IFrontBacksideOffsetMeasurement
  {
    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    FrontBacksideOffsetMeasurement Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Still callable, but marked obsolete. AssociationChanged_Int makes the same call with the
    /// association id as a plain int.
    /// </summary>
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    FrontBacksideOffsetMeasurement Create();

    /// <summary>
    /// Accepts a full data contract, so initial values arrive in a single call instead of a Create
    /// followed by several setters.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    FrontBacksideOffsetMeasurement CreateWithInitialData(FrontBacksideOffsetMeasurement dcInitializeData);

    [OperationContract(Name = "set_Enabled")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Enabled(int nOid, int nParentId, int nServerId, Boolean value);

    [OperationContract(Name = "set_MeasurementsPerWafer")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_MeasurementsPerWafer(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_MinimumPercentageOfValidMeasurements")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_MinimumPercentageOfValidMeasurements(int nOid, int nParentId, int nServerId, Double value);
  }
}
