/*
 * Declares the session-bound WCF contract for BarcodeFeature objects, limited to lifecycle
 * operations. Callers can reload an object by its nOid, nParentId and nServerId triple, report an
 * association change, or create an object either empty or from initial data. As in the other
 * object contracts, the int-keyed operations are obsolete and the long-keyed ones carry their own
 * wire names.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBarcodeFeature")]
    public interface IBarcodeFeature : IChannelPing
    {
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BarcodeFeature Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BarcodeFeature Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// AssociationChanged keeps this explicit wire name. AssociationChanged_Int and
        /// AssociationChanged_Int_Long have no Name argument, so they are exposed under their
        /// method names.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BarcodeFeature Create();

        /// <summary>
        /// The BarcodeFeature argument is serialized into the request, so the service works on a
        /// copy. Anything the service fills in reaches the caller only through the returned object.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BarcodeFeature CreateWithInitialData(BarcodeFeature dcInitializeData);
    }
}
