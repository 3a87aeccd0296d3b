/*
 * Declares the WCF service contract through which a client reads and writes a grid package type
 * object kept by the service. The object is addressed by the triple nOid, nParentId, nServerId,
 * except in Create and CreateWithInitialData, which take no identifiers. A setter sends a single
 * value and returns nothing, and a getter returns a single value or a linked data object. Most
 * operations come in pairs: an Obsolete version with int identifiers and a _Long version with long
 * identifiers, each under its own wire name. Calls run inside a required session, and
 * SiplaceProInterfaceFault is the only fault type declared.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;


    /// <summary>
    /// The compiler joins the two namespace literals into one constant, and that joined text is
    /// what goes into messages and metadata, so changing either piece moves the contract to a new
    /// namespace and clients built from the old metadata stop matching. With SessionMode.Required,
    /// WCF refuses to open an endpoint whose binding cannot carry a session, so only
    /// session-capable bindings can expose this contract. The interface also inherits IChannelPing,
    /// so an implementation must provide those members too.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGrid" +
        "PackageType", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IGridPackageType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Returns the object for the int triple as a GridPackageType data contract. Name fixes the
        /// wire operation name, so renaming the C# method leaves clients working, while editing
        /// Name breaks them. Int identifiers cannot go above int.MaxValue, 2147483647, and
        /// Reload_Long has no such cap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Does the same lookup with long identifiers under the separate wire name Reload_Long. A
        /// caller that holds int ids can pass them unchanged, because int widens implicitly to
        /// long, so 42 arrives as 42L. An id such as 3000000000 can only travel through this
        /// version.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete without a message, so the compiler warning gives callers no replacement hint.
        /// It is the only overload here that takes the association as an AssociationId. Both _Int
        /// variants take it as a plain int, and no long-id overload accepts AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// OperationContract has no Name here, so WCF uses the method name AssociationChanged_Int
        /// on the wire. Unlike the named operations around it, renaming this C# method renames the
        /// operation that clients call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The identifiers widen to long but aid stays an int, which explains the double suffix. It
        /// is the only AssociationChanged variant not marked Obsolete, and like its neighbour it
        /// takes its wire name from the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no identifiers, so there is nothing to widen and no int/long pair exists. The
        /// result is a GridPackageType data contract built and serialized by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType Create();
        
        /// <summary>
        /// dcInitializeData is serialized to the service by value, so the caller's instance is not
        /// updated in place. Any values assigned by the service reach the client only through the
        /// returned GridPackageType. The contract does not say which members of the argument the
        /// service uses.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType dcInitializeData);
        
        /// <summary>
        /// Returns void, so the only sign of success is that no fault arrives. If the service
        /// raises the declared fault, the client receives
        /// FaultException&lt;SiplaceProInterfaceFault&gt;; other service exceptions reach the
        /// client as untyped faults. This contract declares no get_Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Long-id counterpart of set_Name. The string is passed as given, and the contract places
        /// no length or content limit on it, so any validation belongs to the implementation and
        /// comes back as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Sends a double, and the contract states no unit or range. Only the setter is declared
        /// here, so reading OffsetX back is not possible through a dedicated get operation of this
        /// interface.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id version. An int id passed here widens without loss, so existing callers can
        /// switch by changing only the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Sends the Y offset as a double. It mirrors set_OffsetX, and each axis is written in its
        /// own call and round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id counterpart for the Y offset. Like every long-id operation in this contract, it
        /// has no Obsolete mark.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Sets Angle, which has no getter here. AngleDegrees, further down, has both a getter and
        /// a setter, and the contract does not relate the two values to each other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id counterpart of set_Angle, published as set_Angle_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The parameter type is System.Drawing.Color, so both the client and the service must
        /// reference the assembly that defines it before they can compile against this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Long-id counterpart of set_Color, with the same Color parameter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, long nParentId, long nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Sets the bool Transparent. TransparencyLevel is written separately, and nothing in the
        /// contract ties one value to the other or fixes the order of the two calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Transparent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Transparent(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Long-id counterpart of set_Transparent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Transparent_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Transparent_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Sends an int level. No range is declared, so out-of-range handling, if any, is up to the
        /// implementation and would show up as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TransparencyLevel")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TransparencyLevel(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Long-id counterpart of set_TransparencyLevel. Only the identifiers widen; the level
        /// stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TransparencyLevel_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TransparencyLevel_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Returns a PlacementList data object. It has the same parameters and return type as
        /// get_PlacementList but a different wire name, and the contract does not show how the two
        /// results differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementListNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Int-id getter for the linked PlacementList. It belongs to a group of five: two getters,
        /// a value setter, and a Ref setter and getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Nullable&lt;int&gt; lets a caller send null as well as an id. What null does on the
        /// service side is decided by the implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementList(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Sets the same link through an id named nCouplerOid instead of a data object. The
        /// parameter is nullable like the plain setter's.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementListRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementListRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int, so the reply can never be null even though the Ref setter accepts
        /// null. The value returned when no reference is set is decided by the implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementListRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PlacementListRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id counterpart of get_PlacementListNi. It returns the same PlacementList type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementListNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementListNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of get_PlacementList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList get_PlacementList_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// An int? converts implicitly to long?, and null stays null, so nullable callers of the
        /// int version can move here without extra handling.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementList_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Long-id Ref setter. nCouplerOid is also long, so a referenced id above int.MaxValue can
        /// be expressed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementListRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementListRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a long. Storing the result in an int needs an explicit cast, and an unchecked
        /// cast wraps: 3000000000 becomes -1294967296.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementListRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_PlacementListRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets Omit for the grid package type itself. This Omit has only a setter here, whereas
        /// InkspotOmit further down has both a getter and a setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Omit")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Long-id counterpart of set_Omit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Omit_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Returns a FiducialPlacement. The Inkspot operations repeat the PlacementList layout: Ni
        /// and plain getters, a nullable value setter, and a Ref setter and getter, each in int and
        /// long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkspotNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Int-id plain getter for Inkspot, which differs from get_InkspotNi only in its wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Inkspot")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_Inkspot(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Nullable&lt;int&gt; value, so null can be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Inkspot")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Inkspot(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Ref setter using an id named nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkspotRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Plain int return, so no null comes back from this getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InkspotRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id counterpart of get_InkspotNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkspotNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of get_Inkspot.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Inkspot_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_Inkspot_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Nullable&lt;long&gt; value; int? arguments widen to it implicitly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Inkspot_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Inkspot_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Long-id Ref setter for Inkspot.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkspotRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a long, so narrowing it to an int carries the same wrap risk as
        /// get_PlacementListRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InkspotRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The _Int suffix refers to the int value, not to the identifiers. The contract does not
        /// say what each int value stands for.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordinateSystemOrigin_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CoordinateSystemOrigin_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The long-id version keeps the int value and adds _Long to the name, giving
        /// set_CoordinateSystemOrigin_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CoordinateSystemOrigin_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CoordinateSystemOrigin_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Returns a char, a single UTF-16 code unit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RefDesignator")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        char get_RefDesignator(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sends the designator as a char.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RefDesignator")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RefDesignator(int nOid, int nParentId, int nServerId, char value);
        
        /// <summary>
        /// Long-id counterpart of get_RefDesignator.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RefDesignator_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        char get_RefDesignator_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of set_RefDesignator.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RefDesignator_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RefDesignator_Long(long nOid, long nParentId, long nServerId, char value);
        
        /// <summary>
        /// Returns the designator as a string for the same triple. The contract does not state how
        /// the string and char forms map to each other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RefDesignatorCharAsString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_RefDesignatorCharAsString(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sends the designator as a string. Any check on its length is left to the implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RefDesignatorCharAsString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RefDesignatorCharAsString(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Long-id counterpart of get_RefDesignatorCharAsString.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RefDesignatorCharAsString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_RefDesignatorCharAsString_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of set_RefDesignatorCharAsString.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RefDesignatorCharAsString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RefDesignatorCharAsString_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Returns a double. Unlike Angle, AngleDegrees has both a getter and a setter here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_AngleDegrees(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sends the value as a double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AngleDegrees(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id counterpart of get_AngleDegrees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AngleDegrees_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_AngleDegrees_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of set_AngleDegrees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AngleDegrees_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AngleDegrees_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Returns a FiducialType. InkspotFiducialType follows the same five-operation pattern as
        /// Inkspot and PlacementList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotFiducialTypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_InkspotFiducialTypeNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Int-id plain getter, which differs from the Ni getter only in its wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotFiducialType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_InkspotFiducialType(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sends a Nullable&lt;int&gt;, so null is allowed by the type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotFiducialType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkspotFiducialType(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Ref setter that takes the id as nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotFiducialTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkspotFiducialTypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int reference.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotFiducialTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InkspotFiducialTypeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id counterpart of get_InkspotFiducialTypeNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotFiducialTypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_InkspotFiducialTypeNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of get_InkspotFiducialType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotFiducialType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_InkspotFiducialType_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sends a Nullable&lt;long&gt; value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotFiducialType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkspotFiducialType_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Long-id Ref setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotFiducialTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkspotFiducialTypeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a long reference.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotFiducialTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InkspotFiducialTypeRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns the Inkspot X offset as a double, with no unit declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotOffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_InkspotOffsetX(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sends the Inkspot X offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotOffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkspotOffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id counterpart of get_InkspotOffsetX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotOffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_InkspotOffsetX_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of set_InkspotOffsetX.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotOffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkspotOffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Returns the Inkspot Y offset. The two axes are read in separate calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotOffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_InkspotOffsetY(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sends the Inkspot Y offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotOffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkspotOffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id counterpart of get_InkspotOffsetY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotOffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_InkspotOffsetY_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of set_InkspotOffsetY.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotOffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkspotOffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Returns the Inkspot omit flag as a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotOmit")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_InkspotOmit(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sends the Inkspot omit flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotOmit")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkspotOmit(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Long-id counterpart of get_InkspotOmit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InkspotOmit_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_InkspotOmit_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of set_InkspotOmit, and the last operation of the contract. Like the
        /// others, it reports service errors through the declared SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InkspotOmit_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InkspotOmit_Long(long nOid, long nParentId, long nServerId, bool value);
    }
}
