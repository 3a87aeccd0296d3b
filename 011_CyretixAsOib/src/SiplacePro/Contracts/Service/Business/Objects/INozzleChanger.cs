/*
 * Declares the session-bound WCF service contract through which a client reads and changes a
 * nozzle changer object held by the server. Every call on an existing instance names it by the
 * triple nOid, nParentId and nServerId. A client first obtains a NozzleChanger data contract from
 * Create, CreateWithInitialData, CreateInitialized or Reload, then passes its identifiers to the
 * property-style get_ and set_ operations. Each operation declares SiplaceProInterfaceFault as its
 * typed fault, so server errors reach the client as FaultException<SiplaceProInterfaceFault>. The
 * offset and static-changer operations marked obsolete still stay on the wire contract.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse any binding without session support, so every call
    /// from one proxy runs in the same service session. The Namespace value becomes part of the
    /// contract's identity in its metadata, and existing clients only keep matching while it stays
    /// unchanged.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleChanger", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface INozzleChanger
    {
        /// <summary>
        /// The explicit Name values fix the operation names on the wire, so a C# method can be
        /// renamed without breaking clients as long as Name stays the same. Both flags are
        /// nullable, which lets a caller send null instead of a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger CreateInitialized(System.Nullable<bool> bNozzlePerReceptacle, System.Nullable<bool> bFrozen);

        /// <summary>
        /// ObsoleteAttribute only makes the compiler warn code that calls the method. The operation
        /// remains part of the service contract.
        /// </summary>
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticNozzleChanger")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticNozzleChanger(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// This Ref setter takes the nullable id under the name nCouplerOid, while
        /// set_StaticNozzleChanger takes the same nullable int as value. get_StaticNozzleChangerRef
        /// returns a plain int, so the read side cannot carry null.
        /// </summary>
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticNozzleChangerRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticNozzleChangerRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// SetOffset sets both coordinates in one call, where set_OffsetX and set_OffsetY each set
        /// one. GetOffset further down is the non-obsolete way to read the offset.
        /// </summary>
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="SetOffset")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY);

        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="SetStaticNozzleChanger")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetStaticNozzleChanger(int nOid, int nParentId, int nServerId, System.Nullable<int> staticNozzleChanger);

        /// <summary>
        /// Has the same parameters and return type as get_StaticNozzleChanger and differs only by
        /// the ReferencePreservingDataContractFormat attribute, which applies to this one
        /// operation.
        /// </summary>
        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticNozzleChangerNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger get_StaticNozzleChangerNi(int nOid, int nParentId, int nServerId);

        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticNozzleChanger")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger get_StaticNozzleChanger(int nOid, int nParentId, int nServerId);

        [System.ObsoleteAttribute("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticNozzleChangerRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_StaticNozzleChangerRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns the NozzleChanger data contract for the instance named by the identifier triple,
        /// unlike the Create operations, which take no identifiers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Obsolete without a message. AssociationChanged_Int takes the same kind of association
        /// argument as a plain int instead of the AssociationId type.
        /// </summary>
        [System.ObsoleteAttribute]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// OperationContract has no Name here, so the wire name is the method name
        /// AssociationChanged_Int, which keeps it distinct from AssociationChanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger Create();

        /// <summary>
        /// Takes a whole NozzleChanger data contract as the starting values, while
        /// CreateInitialized takes the two flags singly and Create takes nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger dcInitializeData);

        /// <summary>
        /// WCF carries out parameters in the reply message, so pdX and pdY come back together in
        /// one round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);

        [System.ServiceModel.OperationContractAttribute(Name="set_NozzlePerReceptacle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzlePerReceptacle(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Takes a plain bool, so unlike the nullable flag of CreateInitialized it cannot be sent
        /// as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Frozen")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Frozen(int nOid, int nParentId, int nServerId, bool value);

        [System.ServiceModel.OperationContractAttribute(Name="get_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Angle(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The AdjustableNozzleMagazines operations edit a collection on the instance. Add takes a
        /// nullable int entry, Remove takes a position nIndex, Clear takes no argument, and Swap
        /// and Move each take two key arguments. The contract alone does not say whether those keys
        /// and nIndex use one numbering.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesRemove(int nOid, int nParentId, int nServerId, int nIndex);

        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesClear(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}
