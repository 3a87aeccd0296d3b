/*
 * Declares the WCF service contract for segment objects. It covers creating a segment empty or
 * from initial data, reloading it and reporting association changes. It also covers reading or
 * writing the segment's index, nozzle type, nozzle type reference and segment info. Every
 * operation except the three Create calls names its target segment by passing three ids with each
 * call: the object id, the parent id and the server id. Most operations exist as an int-id form
 * marked Obsolete and a _Long form with 64-bit ids.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required means the endpoint must use a binding that supports sessions. The
    /// contract also exposes the operations inherited from IChannelPing.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISegment")]
    public interface ISegment : IChannelPing {
        
        /// <summary>
        /// Because SegmentInfo is wrapped in Nullable, it is a value type, and the caller may send
        /// no info at all; the nozzle type goes as a plain int. Obsolete with no message warns
        /// callers but gives no reason text.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Segment CreateInitialized(System.Nullable<int> nSegmentIndex, int objNozzleType, System.Nullable<SegmentInfo> objSegmentInfo);
        
        // Get/Set property accessors
        [OperationContract(Name="set_SegmentPosition")]
        [System.Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SegmentPosition(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Returns a Segment data object for the segment named by the three ids. The int form
        /// cannot address ids beyond int.MaxValue.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Segment Reload(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Segment Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// There are three variants: this one takes an AssociationId, the next takes a raw int, and
        /// the last takes a raw int with 64-bit ids. Only this one sets Name, so the other two are
        /// published under their C# names. aid stays int even in the long form.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no ids, so unlike the property operations it does not target an existing segment.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Segment Create();
        
        /// <summary>
        /// Sends a whole Segment data object as the starting values for the new segment.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Segment CreateWithInitialData(Segment dcInitializeData);
        
        // Partner properties
        [OperationContract(Name="set_SegmentIndex")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SegmentIndex(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Only the three ids widen to long; the index value itself stays int.
        /// </summary>
        [OperationContract(Name="set_SegmentIndex_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SegmentIndex_Long(long nOid, long nParentId, long nServerId, int value);
        
        [OperationContract(Name="get_NozzleTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        NozzleType get_NozzleTypeNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_NozzleTypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NozzleType get_NozzleTypeNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns the NozzleType data object, while get_NozzleTypeRef below returns only a number.
        /// </summary>
        [OperationContract(Name="get_NozzleType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        NozzleType get_NozzleType(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_NozzleType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NozzleType get_NozzleType_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="set_NozzleType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleType(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The value is nullable, so a caller can send no nozzle type. In the long form, the value
        /// widens to long along with the ids.
        /// </summary>
        [OperationContract(Name="set_NozzleType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzleType_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        [OperationContract(Name="set_NozzleTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleTypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Takes the reference as a nullable id; in this form the ids and the reference are all
        /// long.
        /// </summary>
        [OperationContract(Name="set_NozzleTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzleTypeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        [OperationContract(Name="get_NozzleTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_NozzleTypeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns long, so references above int.MaxValue survive only through this form.
        /// </summary>
        [OperationContract(Name="get_NozzleTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_NozzleTypeRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns the segment info as a plain int rather than as the SegmentInfo type.
        /// </summary>
        [OperationContract(Name="get_SegmentInfo_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SegmentInfo_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This operation and set_SegmentInfo_Int_Long carry no Obsolete mark. That makes them the
        /// only segment info accessors with long ids that compile without a warning.
        /// </summary>
        [OperationContract(Name="get_SegmentInfo_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SegmentInfo_Int_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="set_SegmentInfo_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SegmentInfo_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContract(Name="set_SegmentInfo_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SegmentInfo_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        [OperationContract(Name="get_SegmentInfo")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SegmentInfo get_SegmentInfo(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Marked Obsolete even though it takes long ids, unlike the int-valued _Int_Long pair.
        /// </summary>
        [OperationContract(Name="get_SegmentInfo_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        SegmentInfo get_SegmentInfo_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="set_SegmentInfo")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SegmentInfo(int nOid, int nParentId, int nServerId, SegmentInfo value);
        
        /// <summary>
        /// Uses the same pattern as get_SegmentInfo_Long. Writing segment info with long ids
        /// without a compiler warning goes through set_SegmentInfo_Int_Long instead.
        /// </summary>
        [OperationContract(Name="set_SegmentInfo_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_SegmentInfo_Long(long nOid, long nParentId, long nServerId, SegmentInfo value);
    }
}
