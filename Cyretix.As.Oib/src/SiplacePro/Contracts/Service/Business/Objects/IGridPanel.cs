/*
 * Defines the WCF service contract for remote work on a grid panel business object. Callers can
 * create one, reload it as a GridPanel data contract, and read or write single fields one
 * operation at a time. Every operation other than Create and CreateWithInitialData addresses the
 * object by three identifiers (object id, parent id and server id), which the caller passes on
 * each call. Most operations come in two forms: an int-keyed one marked Obsolete and a long-keyed
 * one whose wire name ends in _Long. Every operation declared here runs inside a required session
 * and declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required makes WCF reject bindings that cannot carry a session, so calls from
    /// one client proxy travel over one session channel. The Namespace string fixes the contract's
    /// XML namespace, so changing it alters the wire contract that existing clients were generated
    /// against.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridPanel")]
    public interface IGridPanel : IChannelPing
    {
        /// <summary>
        /// The int-keyed forms stay callable on the wire, because Obsolete only produces compiler
        /// warnings for callers and does not remove an operation from the contract. An id above
        /// int.MaxValue (2,147,483,647), such as 3,000,000,000, can only be sent through the _Long
        /// form.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns the object's state as a GridPanel data contract. Every setter below returns
        /// void, so calling this after a setter is a way for a caller to see the stored values. The
        /// explicit Name keeps the wire name distinct from Reload.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Takes an AssociationId value, while the two following forms take the association as a
        /// plain int. This form carries Obsolete with no message, so callers get a compiler warning
        /// that suggests no replacement.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// No Name is set, so WCF uses the method name AssociationChanged_Int as the operation
        /// name. The three association forms therefore keep distinct wire names, which WCF requires
        /// because it does not allow two operations with the same name in one contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long-keyed form of the association call: only the three ids widen to long, and the
        /// association id stays int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Unlike every other operation here, Create takes no identifiers, and it returns the
        /// resulting GridPanel data contract.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel Create();

        /// <summary>
        /// Returns the same type as Create, but the caller supplies a GridPanel data contract as
        /// starting values; this is the same type that Reload_Long returns.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel dcInitializeData);

        /// <summary>
        /// Each setter follows the get_/set_ accessor naming, with the three ids first and the new
        /// value last. It returns nothing, so a caller gets no confirmation of the stored value
        /// other than the absence of a fault.
        /// </summary>
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_Angle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// get_PanelTypeNi and get_PanelType take the same ids and both return a GridPanelType, but
        /// they are separate operations with separate wire names.
        /// </summary>
        [OperationContract(Name = "get_PanelTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType get_PanelTypeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_PanelTypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType get_PanelTypeNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_PanelType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType get_PanelType(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_PanelType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType get_PanelType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The value is nullable, so a caller can send null as well as a number. The int form takes
        /// int?, while the _Long form below takes long?.
        /// </summary>
        [OperationContract(Name = "set_PanelType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PanelType(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The value widens from int? to long? together with the ids, unlike the association
        /// operations, where the extra argument stays int.
        /// </summary>
        [OperationContract(Name = "set_PanelType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelType_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// The Ref setter takes its value as a nullable nCouplerOid, and the same parameter name
        /// appears on set_InkspotRef.
        /// </summary>
        [OperationContract(Name = "set_PanelTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PanelTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "set_PanelTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// The Ref getters return a plain int or long rather than a nullable, so the contract
        /// offers no null result here even though the matching setters accept null.
        /// </summary>
        [OperationContract(Name = "get_PanelTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PanelTypeRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_PanelTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_PanelTypeRef_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_CountAsAssembledPCB")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CountAsAssembledPCB(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_CountAsAssembledPCB_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CountAsAssembledPCB_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// The Inkspot group repeats the PanelType layout: Ni and plain getters that return a data
        /// contract (here FiducialPlacement), a nullable setter, and a Ref setter and getter.
        /// </summary>
        [OperationContract(Name = "get_InkspotNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkspotNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InkspotNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_InkspotNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_Inkspot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_Inkspot(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Inkspot_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement get_Inkspot_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// As with set_PanelType, the int form takes int? and the _Long form takes long?, so null
        /// is a valid argument in both.
        /// </summary>
        [OperationContract(Name = "set_Inkspot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Inkspot(int nOid, int nParentId, int nServerId, int? value);

        [OperationContract(Name = "set_Inkspot_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Inkspot_Long(long nOid, long nParentId, long nServerId, long? value);

        [OperationContract(Name = "set_InkspotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InkspotRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "set_InkspotRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkspotRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        [OperationContract(Name = "get_InkspotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InkspotRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InkspotRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_InkspotRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// OffsetZ has only a setter here, like Angle, OffsetX, OffsetY, Omit and
        /// CountAsAssembledPCB; no matching getter is declared in this contract.
        /// </summary>
        [OperationContract(Name = "set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_OffsetZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Name is the only field in this contract with both a plain getter and a setter. Its value
        /// is a string, which may be null in the type system, and the contract does not say how the
        /// service treats null.
        /// </summary>
        [OperationContract(Name = "get_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_Name(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Name_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        [OperationContract(Name = "set_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Height has only a getter in this contract, with no setter.
        /// </summary>
        [OperationContract(Name = "get_Height")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Height(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Closes the contract. As with the other pairs, the _Long suffix in Name keeps this
        /// operation's wire name apart from get_Height, since both methods need distinct operation
        /// names.
        /// </summary>
        [OperationContract(Name = "get_Height_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Height_Long(long nOid, long nParentId, long nServerId);
    }
}
