/*
 * Declares the WCF service contract through which a client creates, reloads and changes static
 * segment business objects on a SiplacePro service. All calls except Create and
 * CreateWithInitialData name their target by the triple nOid, nParentId, nServerId. Many calls
 * come as an int form marked obsolete plus a _Long form that carries the same identifiers as long.
 * Because SessionMode is Required, only a binding that supports sessions can host or call the
 * contract, and calls made through one proxy share that session. Every operation declares
 * SiplaceProInterfaceFault as its typed fault, which a WCF client receives as
 * FaultException<SiplaceProInterfaceFault>.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;

    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ServiceModel;
    using System.Xml.Serialization.Advanced;

    /// <summary>
    /// Business object for universal static station segment in SiplacePro
    /// </summary>
    [ServiceContract(Namespace= "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticSegment", SessionMode=SessionMode.Required)]
    public interface IStaticSegment : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Each setting is a nullable, so a client can send any of bMatrixArranged,
        /// objStaticSegmentInfo or nSegmentId as null. The Obsolete mark here has no message, so
        /// callers get a bare compiler warning that names no replacement.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [System.Obsolete()]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment CreateInitialized(System.Nullable<bool> bMatrixArranged, System.Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SegmentInfo> objStaticSegmentInfo, System.Nullable<int> nSegmentId);

        /// <summary>
        /// The int parameters cap each identifier at 2,147,483,647. An object with OID
        /// 3,000,000,000 can therefore only be addressed through Reload_Long.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// There are three variants. This one takes the typed AssociationId, AssociationChanged_Int
        /// takes that argument as a plain int, and only AssociationChanged_Int_Long also widens the
        /// identifier triple to long.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// OperationContract has no Name here, so WCF uses the method name itself as the operation
        /// name, and renaming this method changes the wire contract that clients bind to.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create and CreateWithInitialData take no identifier triple and return a StaticSegment
        /// data object. CreateWithInitialData also takes a StaticSegment, as dcInitializeData.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment Create();

        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment dcInitializeData);

        /// <summary>
        /// The set_ operations return void, so the reply carries no result value. Only a
        /// SiplaceProInterfaceFault can report back a problem as a typed fault.
        /// </summary>
        [OperationContract(Name="set_MatrixArranged")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MatrixArranged(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name="set_MatrixArranged_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MatrixArranged_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Passes the segment info as a plain int, unlike set_StaticSegmentInfo below, which takes
        /// the typed SegmentInfo. Only this int form has a _Long twin.
        /// </summary>
        [OperationContract(Name="set_StaticSegmentInfo_Int")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticSegmentInfo_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_StaticSegmentInfo_Int_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticSegmentInfo_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// This typed overload has no _Long counterpart. A caller moving to long identifiers must
        /// switch to set_StaticSegmentInfo_Int_Long and pass the value as an int.
        /// </summary>
        [OperationContract(Name="set_StaticSegmentInfo")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticSegmentInfo(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SegmentInfo value);

        [OperationContract(Name="set_SegmentId")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SegmentId(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Only the three identifiers widen to long; the segment id value itself stays an int in
        /// both forms.
        /// </summary>
        [OperationContract(Name="set_SegmentId_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SegmentId_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
