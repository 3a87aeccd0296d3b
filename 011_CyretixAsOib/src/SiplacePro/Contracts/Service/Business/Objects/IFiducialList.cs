/*
 * Provides the session-required WCF contract for a fiducial list object. Through it a caller
 * creates the list, reloads it, sets its three align weights and maintains a string-keyed
 * collection of fiducial placements. Calls after creation address the list by nOid, nParentId and
 * nServerId. Every operation may fail with a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialList")]
    public interface IFiducialList
    {
        #region Methods
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialList Create();
        /// <summary>
        /// The three nullable weights correspond to set_AlignWeight, set_AlignWeightX and
        /// set_AlignWeightY, which take plain doubles.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialList CreateInitialized(double? dAlignWeight, double? dAlignWeightX, double? dAlignWeightY);
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialList CreateWithInitialData(FiducialList dcInitializeData);
        /// <summary>
        /// Placements are keyed by the string key1. Add pairs a key with a nullable int, Remove
        /// needs only the key, and Clear takes only the identifier triple. Each call is a separate
        /// request within the session.
        /// </summary>
        [OperationContract(Name="FiducialPlacementsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialPlacementsAdd(int nOid, int nParentId, int nServerId, string key1, int? value1);
        [OperationContract(Name="FiducialPlacementsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialPlacementsClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="FiducialPlacementsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FiducialPlacementsRemove(int nOid, int nParentId, int nServerId, string key1);
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialList Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Each weight has its own setter, so setting all three takes three calls.
        /// </summary>
        [OperationContract(Name="set_AlignWeight")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AlignWeight(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_AlignWeightX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AlignWeightX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_AlignWeightY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AlignWeightY(int nOid, int nParentId, int nServerId, double value);
        #endregion
    }
}
