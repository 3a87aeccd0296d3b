/*
 * Defines the session-required WCF contract for a fiducial barcode condition: creating it,
 * reloading it, and setting its minimum length, maximum length and text reference. Each instance
 * operation comes in an int-identified form and a _Long form taking nOid, nParentId, nServerId as
 * longs, except the obsolete AssociationChanged. A caller gets the object from Create,
 * CreateWithInitialData or Reload, then uses its identifiers for the setters. Every operation may
 * report a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialBarcodeCondition")]
    public interface IFiducialBarcodeCondition
    {

        #region Methods
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// Takes the association as an int instead of the obsolete AssociationId form.
        /// AssociationChanged_Int_Long keeps aid as an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeCondition Create();
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeCondition CreateWithInitialData(FiducialBarcodeCondition dcInitializeData);
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeCondition Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeCondition Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// In the _Long forms of set_MaxLength and set_MinLength, only the identifiers widen; the
        /// length value stays an int.
        /// </summary>
        [OperationContract(Name="set_MaxLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MaxLength(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_MaxLength_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MaxLength_Long(long nOid, long nParentId, long nServerId, int value);
        [OperationContract(Name="set_MinLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MinLength(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_MinLength_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MinLength_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// set_Text takes a nullable int, and set_Text_Long widens that value to long?, unlike the
        /// length setters.
        /// </summary>
        [OperationContract(Name="set_Text")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Text(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="set_Text_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Text_Long(long nOid, long nParentId, long nServerId, long? value);
        #endregion
    }
}
