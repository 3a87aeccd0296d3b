/*
 * Defines the WCF service contract through which a client reads, changes and creates adjustable
 * nozzle magazine objects held by a remote service. Every operation except the three create calls
 * addresses one object by the triple of object id, parent id and server id. Most operations come
 * in pairs: an int-id form marked obsolete, and a form with long ids that replaces it. The
 * contract requires sessions, so all calls made through one proxy travel on one session-capable
 * channel, and this includes the ping inherited from IChannelPing. Every operation declares
 * SiplaceProInterfaceFault as its typed fault, and single fields are read and written through
 * separate get_/set_ operations, each costing one round trip.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// There are no comments for AdjustableNozzleMagazine in the schema.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAdjustableN" +
        "ozzleMagazine")]
    public interface IAdjustableNozzleMagazine : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Reload returns the magazine's current data as a data object. Its int ids top out at
        /// 2,147,483,647, so an object whose id is 3,000,000,000 can only be reached through
        /// Reload_Long. The Obsolete attribute only raises a compiler warning in callers, and the
        /// operation stays published on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Because Name is set explicitly, renaming the C# method keeps the wire action, but
        /// editing the Name string breaks every client built against the old one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This variant takes the association as an AssociationId value and carries Obsolete with
        /// no message. Its long-id counterpart, AssociationChanged_Int_Long, takes the association
        /// as a plain int instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// This operation and the next carry no Name, so WCF publishes them under their method
        /// names. Renaming either C# method therefore changes the action that clients must call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three object ids widen to long here. The association id stays int, so its value
        /// must still fit in 32 bits.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create takes neither arguments nor an id triple and returns a data object for a new
        /// magazine. Like the other two create operations, it has no obsolete int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine Create();
        
        /// <summary>
        /// The same AdjustableNozzleMagazine data contract is the input here and the result of
        /// every create and reload. Adding or renaming a member of that type therefore changes this
        /// request and all of those replies together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine dcInitializeData);
        
        /// <summary>
        /// Both receptacleNC and nozzleType are nullable, so a caller may send no value for either
        /// one. The contract leaves what null means to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void PutNozzleType(int nOid, int nParentId, int nServerId, System.Nullable<int> receptacleNC, System.Nullable<int> nozzleType);
        
        /// <summary>
        /// Long form: the ids widen to long, and both nullable arguments become long? as well.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutNozzleType_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> receptacleNC, System.Nullable<long> nozzleType);
        
        /// <summary>
        /// CanSwap answers with a bool for a candidate magazine given by a nullable id. It takes
        /// exactly the same arguments as SwapMagazines further down, which also returns bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool CanSwap(int nOid, int nParentId, int nServerId, System.Nullable<int> magazine);
        
        /// <summary>
        /// Long form of CanSwap: the candidate magazine id is long? here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool CanSwap_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> magazine);
        
        /// <summary>
        /// The set_ prefix only mimics an accessor name. On the wire it is an ordinary operation
        /// that takes the id triple plus the new bool value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Fixed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Long-id form of the Fixed setter. The value stays a plain bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Fixed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Fixed_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// The tray is returned as a plain int rather than a nullable, so the reply always carries
        /// a number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MagazineTray")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_MagazineTray(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Even in the long form the tray comes back as int: only the ids widen, and the tray value
        /// itself stays limited to 32 bits.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MagazineTray_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_MagazineTray_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The magazine type travels as a string. Unlike the nullable int arguments elsewhere, a
        /// string parameter or result can already be null without a wrapper.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MagazineType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_MagazineType(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Writes the string counterpart of get_MagazineType for the object named by the int
        /// triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MagazineType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_MagazineType(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Long-id read of the magazine type string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_MagazineType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_MagazineType_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id write of the magazine type string. Its explicit Name keeps it distinct from the
        /// int setter on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MagazineType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MagazineType_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// The sort lists come back as a non-generic ArrayList, so the contract declares no element
        /// type. The serializer must know the runtime type of each element, or the reply fails to
        /// serialize.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleSortListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_NozzleSortListNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Same ArrayList shape as the Ni variant above, published under the plain name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleSortList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_NozzleSortList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The long forms keep the untyped ArrayList result, so the same known-type rule for
        /// elements applies.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleSortListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_NozzleSortListNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of get_NozzleSortList, with the same ArrayList result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleSortList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_NozzleSortList_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The assigned nozzle appears in two shapes. The Ni and plain getters return a whole
        /// NozzleType data object, while the Ref getter below returns only an integer id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedNozzleToMagazineNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_AssignedNozzleToMagazineNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Same NozzleType result as the Ni getter, published under its own wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedNozzleToMagazine")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_AssignedNozzleToMagazine(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This setter takes a nullable id named value, and the Ref setter below takes a nullable
        /// id named nCouplerOid. In this contract the two differ only in parameter name and wire
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AssignedNozzleToMagazine")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_AssignedNozzleToMagazine(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The caller may pass null for nCouplerOid because the parameter is nullable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AssignedNozzleToMagazineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_AssignedNozzleToMagazineRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// The Ref getter returns a non-nullable int, so unlike the two setters it cannot report
        /// null to the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedNozzleToMagazineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_AssignedNozzleToMagazineRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of the Ni getter, returning the full NozzleType data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedNozzleToMagazineNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_AssignedNozzleToMagazineNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id form of the plain getter, returning the full NozzleType data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedNozzleToMagazine_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_AssignedNozzleToMagazine_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// In the long form the value argument widens to long? along with the ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AssignedNozzleToMagazine_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AssignedNozzleToMagazine_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Long-id Ref setter. nCouplerOid widens to long? here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AssignedNozzleToMagazineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AssignedNozzleToMagazineRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Here the Ref result widens to long, unlike get_MagazineTray_Long, whose result stays
        /// int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedNozzleToMagazineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_AssignedNozzleToMagazineRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// FixedEmpty is read only. This contract exposes no setter for it, only the int and long
        /// getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedEmpty")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_FixedEmpty(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id read of the FixedEmpty flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FixedEmpty_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_FixedEmpty_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Invalid is also read only in this contract, and its result is a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Invalid")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_Invalid(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id read of the Invalid flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Invalid_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_Invalid_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The magazine Type follows the same pattern as the assigned nozzle. The Ni and plain
        /// getters return a NozzleMagazineType data object, the setters take nullable ids, and
        /// get_TypeRef returns only an id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_TypeNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Same NozzleMagazineType result as get_TypeNi, published under the plain wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_Type(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The nullable value lets a caller send no type id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Ref form of the Type setter. It takes the id as a nullable nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// This returns a plain int, so no null can come back, although the setters accept null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of get_TypeNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_TypeNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id form of get_Type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Type_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_Type_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The value widens to long? together with the ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Long-id Ref setter for Type, taking long? nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns long here, matching get_AssignedNozzleToMagazineRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The Nozzles collection is edited by key. Add sends a key1 and value1 pair, Remove sends
        /// only key1, and Clear sends no key at all. Both key and value are nullable, so null can
        /// reach the service for either.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzlesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void NozzlesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Removal names only the key, so the caller never sends the value that was stored under
        /// it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzlesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void NozzlesRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
        
        /// <summary>
        /// Clear takes nothing beyond the id triple and applies to the whole Nozzles collection of
        /// that object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzlesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void NozzlesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long form: key1 and value1 widen to long? along with the ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzlesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NozzlesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Long-id removal by key1, which is long? here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzlesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NozzlesRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1);
        
        /// <summary>
        /// Long-id Clear. Like the int form, it takes only the id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="NozzlesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void NozzlesClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// SwapMagazines takes the same arguments as CanSwap and also returns bool. It has no Name,
        /// so it is published under its method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool SwapMagazines(int nOid, int nParentId, int nServerId, System.Nullable<int> magazine);
        
        /// <summary>
        /// Long-id form of SwapMagazines. Renaming this C# method changes its wire action, because
        /// no Name is set.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool SwapMagazines_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> magazine);
        
        /// <summary>
        /// CreateInitialized takes objType as an int and bFixed as a nullable bool, so a caller may
        /// leave the Fixed flag unset. It is not obsolete and has no long form, so objType stays
        /// limited to 32 bits.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine CreateInitialized(int objType, System.Nullable<bool> bFixed);
    }
}
