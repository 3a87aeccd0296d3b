/*
 * Declares the session-bound WCF contract for BarcodeInterpolation objects. It offers the shared
 * lifecycle operations (reload, association change and create) plus setters named
 * UseBarcodeInterpolation, PickupCountBetweenBarcodeReading and
 * AllowedCountOfBarcodeReadingMisses. Each setter addresses an object by nOid, nParentId and
 * nServerId and comes as an obsolete int-keyed version and a _Long version. No getters are
 * declared, so a caller reads current values by reloading the whole object.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBarcodeInterpolation")]
    public interface IBarcodeInterpolation : IChannelPing
    {
        /// <summary>
        /// Reload returns the full BarcodeInterpolation data contract, which is the only way this
        /// contract offers to read the values that the setters below change.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BarcodeInterpolation Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BarcodeInterpolation Reload_Long(long nOid, long nParentId, long nServerId);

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
        BarcodeInterpolation Create();

        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BarcodeInterpolation CreateWithInitialData(BarcodeInterpolation dcInitializeData);
        /// <summary>
        /// Only the identity triple is widened to long in the _Long variant; the setting itself
        /// stays a bool. In the two following pairs it stays an int, so its range is the same in
        /// both versions.
        /// </summary>
        [OperationContract(Name="set_UseBarcodeInterpolation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseBarcodeInterpolation(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name="set_UseBarcodeInterpolation_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseBarcodeInterpolation_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// The contract declares no range for the count, so a negative or huge int passes
        /// serialization unchanged. A SiplaceProInterfaceFault is the only declared way for the
        /// service to refuse a value.
        /// </summary>
        [OperationContract(Name="set_PickupCountBetweenBarcodeReading")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickupCountBetweenBarcodeReading(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_PickupCountBetweenBarcodeReading_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupCountBetweenBarcodeReading_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Like the setter above, this one returns nothing, so the caller must call Reload_Long to
        /// confirm the stored value.
        /// </summary>
        [OperationContract(Name="set_AllowedCountOfBarcodeReadingMisses")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AllowedCountOfBarcodeReadingMisses(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_AllowedCountOfBarcodeReadingMisses_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AllowedCountOfBarcodeReadingMisses_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
