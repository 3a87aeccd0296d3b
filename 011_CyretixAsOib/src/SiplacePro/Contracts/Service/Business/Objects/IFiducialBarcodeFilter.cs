/*
 * Exposes, as a session-required WCF contract, the operations for one barcode filter object:
 * creating it, reloading it, and writing its Length, Offset, Start and Stop values one at a time.
 * Every operation that works on an existing object takes the identifier triple nOid, nParentId,
 * nServerId. Create and CreateWithInitialData return the data contract the caller then addresses
 * through that triple. Every operation may reply with a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialBarcodeFilter")]
    public interface IFiducialBarcodeFilter
    {
        #region Methods
        /// <summary>
        /// Obsolete only raises a compiler warning for C# callers; the operation stays on the
        /// contract under the name AssociationChanged. AssociationChanged_Int below carries the
        /// association as a plain int instead of an AssociationId.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeFilter Create();
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeFilter CreateWithInitialData(FiducialBarcodeFilter dcInitializeData);
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialBarcodeFilter Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// set_Length and set_Offset take ints, while set_Start and set_Stop take strings. Each
        /// call writes a single property and returns void, so a caller that needs the resulting
        /// object calls Reload.
        /// </summary>
        [OperationContract(Name="set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_Offset")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Offset(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_Start")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Start(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name="set_Stop")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Stop(int nOid, int nParentId, int nServerId, string value);
        #endregion

    }
}
