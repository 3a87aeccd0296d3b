/*
 * Declares the session-bound WCF contract for barcode interpolation objects. It covers creating
 * and reloading them, reporting association changes, and setting whether barcode interpolation is
 * used, the pickup count between barcode readings and the allowed count of reading misses. Each
 * setter takes the object id, parent id and server id plus one value, in an obsolete int form and
 * a long form with a _Long wire name. The count values stay int in both forms, and the contract
 * puts no bounds on them. Every operation declares SiplaceProInterfaceFault as its typed fault.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required rejects any binding without session support when the channel or host is
    /// opened.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Object" +
        "s/IBarcodeInterpolation", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IBarcodeInterpolation : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// The obsolete int form remains for existing callers; Reload_Long returns the same data
        /// contract type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation Reload(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name = "Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Only the int form of AssociationChanged_Int_Long is left without the obsolete mark; this
        /// one takes an AssociationId instead of an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Creates a BarcodeInterpolation without input; CreateWithInitialData seeds it from a data
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation Create();
        
        /// <summary>
        /// The argument travels by value, so read the service's result from the returned
        /// BarcodeInterpolation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation dcInitializeData);
        
        /// <summary>
        /// WCF cannot expose interface properties as operations, so each property-style value is
        /// set through a method named set_ that carries the target ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseBarcodeInterpolation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseBarcodeInterpolation(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Long form; value is a plain bool that switches interpolation on or off.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseBarcodeInterpolation_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseBarcodeInterpolation_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// value is an int count, and nothing in the contract rejects zero or negative numbers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PickupCountBetweenBarcodeReading")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickupCountBetweenBarcodeReading(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Only the ids widen to long; the count remains int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PickupCountBetweenBarcodeReading_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PickupCountBetweenBarcodeReading_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Takes an int count of allowed reading misses, again without any bound in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AllowedCountOfBarcodeReadingMisses")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AllowedCountOfBarcodeReadingMisses(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Long form of the misses setter with an int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AllowedCountOfBarcodeReadingMisses_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AllowedCountOfBarcodeReadingMisses_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
