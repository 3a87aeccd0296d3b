/*
 * Declares the WCF service contract through which a client reloads, reads, changes and creates
 * board element objects held by a remote service. Every operation apart from the creation calls
 * names its target by the triple of object id, parent id and server id, passed again on each call.
 * Most operations come in pairs: an obsolete form that takes int ids, and a current form that
 * takes long ids and is exposed on the wire under a separate operation name ending in _Long. Every
 * operation declares SiplaceProInterfaceFault, which a WCF client receives as a FaultException of
 * that type.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the host or proxy opens, any binding that cannot
    /// carry a session, so endpoints for this contract need a session-capable binding. The
    /// Namespace string is the prefix of every SOAP action here; changing it, even in the split
    /// concatenation, changes every action and breaks clients built against the current value.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoard" +
        "Element")]
    public interface IBoardElement : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Obsolete int form of Reload_Long. An int id only reaches 2147483647, while the long form
        /// reaches 9223372036854775807, so ids beyond the int range can only be addressed through
        /// the _Long operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns a BoardElement data contract for the object named by the triple. The result is
        /// deserialized on the client, so changes made to it there stay local until they are sent
        /// back through one of the setters below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message, so the compiler warning names no replacement.
        /// AssociationChanged_Int and AssociationChanged_Int_Long pass the association as a plain
        /// int instead of the AssociationId type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given here, so WCF uses the method name itself as the operation name. The C#
        /// names of the two int-based variants already differ, so they stay distinct on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three object ids widen to long in this variant; the association id stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create and the obsolete Create(int?) share one C# name, but WCF needs unique operation
        /// names within a contract. The Name values Create and CreateOverloadedConstructor keep
        /// them apart on the wire; giving both the same Name would make the contract fail to load.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement Create();
        
        /// <summary>
        /// initObj is nullable, so null is a legal wire value. The contract sets no rule for what
        /// the service does with null or with a given id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement Create(System.Nullable<int> initObj);
        
        /// <summary>
        /// The wire name CreateOverloadedConstructor_Long differs from the C# method name
        /// Create_Long. Clients generated from service metadata see the wire name, so renaming
        /// either side changes what existing clients must call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement Create_Long(System.Nullable<long> initObj);
        
        /// <summary>
        /// Takes a whole BoardElement data contract as the starting values instead of an id.
        /// Because no ids are parameters here, there is no separate int and long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement dcInitializeData);
        
        /// <summary>
        /// Obsolete int form of get_BoardNi_Long. get_BoardNi and get_Board take the same arguments
        /// and return the same Board data contract, and in this contract they differ only by name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BoardNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board get_BoardNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of get_BoardNi. Its wire name is given explicitly as get_BoardNi_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BoardNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board get_BoardNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The get_ and set_ prefixes follow the .NET naming of property accessors. Board,
        /// BoardRef, the offsets and the other members therefore act as remote properties of the
        /// object that the triple addresses.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Board")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board get_Board(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of get_Board, returning the same Board data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Board_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board get_Board_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The getter returns a Board data contract, but this setter takes only a nullable id.
        /// Callers therefore pass the board's id rather than the object, and null is a legal wire
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Board")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Board(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The board id is long? here as well, so a caller moving from set_Board must widen this
        /// value along with the three object ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Board_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Board_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// The value is named nCouplerOid, unlike the value parameter of set_Board, yet both are
        /// nullable ids of the same width.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long-id form of set_BoardRef; nCouplerOid also widens to long?.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns the reference as a plain int. Ids above 2147483647 need get_BoardRef_Long, which
        /// returns long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BoardRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BoardRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of get_BoardRef, returning the reference as long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BoardRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_BoardRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes the side as a raw int. set_BoardSideProduced takes the BoardSide enum but has no
        /// long-id counterpart, so callers using long ids cast the enum value to int and call
        /// set_BoardSideProduced_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardSideProduced_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardSideProduced_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The ids are long, but the side value stays int, the same as in the obsolete int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardSideProduced_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardSideProduced_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// An enum argument only serializes if its value is a declared member of BoardSide;
        /// otherwise the call fails on the client before it is sent. The int forms accept any int
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardSideProduced")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardSideProduced(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide value);
        
        /// <summary>
        /// Same pattern as BoardSideProduced: the raw int form is obsolete, and only this
        /// int-valued setter has a long-id counterpart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardOrientation_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Long-id form for the orientation. Callers holding a BoardOrientation value cast it to
        /// int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardOrientation_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardOrientation_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Enum-typed orientation setter. It is obsolete and has no long-id counterpart, so new
        /// code goes through set_BoardOrientation_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardOrientation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardOrientation(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation value);
        
        /// <summary>
        /// The contract declares setters only for the explicit offsets, while OffsetX, OffsetY and
        /// OffsetZ have both getters and setters. Reading an explicit offset therefore goes through
        /// another operation, such as Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ExplicitOffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// The offset is a double. The contract puts no range on it, and NaN and the infinities
        /// serialize like any other double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ExplicitOffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int form of set_ExplicitOffsetY_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ExplicitOffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for the explicit Y offset. Like X and Z, it has no getter in this
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ExplicitOffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int form of set_ExplicitOffsetZ_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ExplicitOffsetZ(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for the explicit Z offset. It completes the three setter-only explicit
        /// offset axes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ExplicitOffsetZ_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ExplicitOffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Offset mode as a raw int. Only this int-valued form has a _Long counterpart; the
        /// BoardElementOffsetMode enum form does not.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardElementOffsetMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardElementOffsetMode_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Long-id form. Callers holding a BoardElementOffsetMode value cast it to int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardElementOffsetMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardElementOffsetMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Enum-typed offset mode setter. The value must be a declared BoardElementOffsetMode
        /// member to serialize.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardElementOffsetMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardElementOffsetMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardElementOffsetMode value);
        
        /// <summary>
        /// OffsetX, OffsetY and OffsetZ are each read and written through a getter and setter pair
        /// on the same triple. Each get or set is its own network round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetX(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id getter for the X offset. It pairs with set_OffsetX_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_OffsetX_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete int form of set_OffsetX_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for the X offset. A following get_OffsetX_Long on the same triple reads
        /// the value back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int form of get_OffsetY_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetY(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id getter for the Y offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_OffsetY_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete int form of set_OffsetY_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for the Y offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Obsolete int form of get_OffsetZ_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetZ(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id getter for the Z offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OffsetZ_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_OffsetZ_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete int form of set_OffsetZ_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for the Z offset. It is the last of the three plain offset setter pairs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The dimensions have getters only; this contract gives no operation that sets them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_XDimension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_XDimension(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id getter for the X dimension, returned as a double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_XDimension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_XDimension_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete int form of get_YDimension_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_YDimension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_YDimension(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id getter for the Y dimension, returned as a double.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_YDimension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_YDimension_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sub-lane as a raw int. Its enum form, set_SubLaneId with ConveyorSubLaneType, has no
        /// long-id counterpart, so callers using long ids cast the enum value to int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubLaneId_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SubLaneId_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Long-id form. The sub-lane value stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubLaneId_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SubLaneId_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Enum-typed sub-lane setter. The value must be a declared ConveyorSubLaneType member to
        /// serialize, and the operation is obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubLaneId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SubLaneId(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorSubLaneType value);
        
        /// <summary>
        /// Returns the assembled count as a string, while get_AssembledPCBCount returns it as an
        /// int. Each is a separate round trip, so reading both costs two calls and may observe the
        /// count at two different moments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssembledPCBCountString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_AssembledPCBCountString(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of the string count getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssembledPCBCountString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_AssembledPCBCountString_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete int form of get_AssembledPCBCount_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssembledPCBCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_AssembledPCBCount(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Only the ids widen to long here. The count is still returned as int, so it cannot carry
        /// a value above 2147483647.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssembledPCBCount_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_AssembledPCBCount_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete int form of get_HasAssembledPCBMarkers_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_HasAssembledPCBMarkers")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_HasAssembledPCBMarkers(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form; returns a plain bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_HasAssembledPCBMarkers_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_HasAssembledPCBMarkers_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Remove takes key1 and key2 without value1, so an entry in this configuration set is
        /// named by that pair of keys. All three arguments are nullable, and the contract does not
        /// say how the service treats null or a pair of keys that is already present.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreaSpecificConfigurationsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PlacingAreaSpecificConfigurationsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2, System.Nullable<int> value1);
        
        /// <summary>
        /// Long-id form. The two keys and the value widen to long? along with the object ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreaSpecificConfigurationsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PlacingAreaSpecificConfigurationsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2, System.Nullable<long> value1);
        
        /// <summary>
        /// Obsolete int form of PlacingAreaSpecificConfigurationsRemove_Long; it takes the same key
        /// pair that was passed to Add.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreaSpecificConfigurationsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PlacingAreaSpecificConfigurationsRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> key2);
        
        /// <summary>
        /// Removes the entry named by key1 and key2. The contract does not define the outcome when
        /// no such entry exists.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreaSpecificConfigurationsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PlacingAreaSpecificConfigurationsRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> key2);
        
        /// <summary>
        /// Clear takes only the triple and no keys, so it acts on the whole configuration set of
        /// the addressed object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreaSpecificConfigurationsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PlacingAreaSpecificConfigurationsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of Clear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PlacingAreaSpecificConfigurationsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PlacingAreaSpecificConfigurationsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message and no long-id counterpart in this contract. objBoard is a
        /// required int, while every other argument is nullable and may be sent as null.
        /// CreateWithInitialData accepts a full BoardElement instead and takes no int id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement CreateInitialized(int objBoard, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide> objBoardSideProduced, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation> objBoardOrientation, System.Nullable<double> dExplicitOffsetX, System.Nullable<double> dExplicitOffsetY, System.Nullable<double> dExplicitOffsetZ, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardElementOffsetMode> objBoardElementOffsetMode);
    }
}
