/*
 * Declares the WCF service contract through which a client reloads, creates and modifies a board
 * hole object held by the service. An existing object is addressed by the triple of object id,
 * parent id and server id. Each operation on one exists twice: an obsolete form taking int ids and
 * a _Long form taking long ids. Properties change one per call through set_ operations, and Reload
 * returns a fresh BoardHole snapshot.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding without session support, such as
    /// BasicHttpBinding, when this contract is hosted or a channel is opened for it.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoardHole")]
    public interface IBoardHole : IChannelPing
    {
        /// <summary>
        /// Declaring the fault lets clients catch FaultException&lt;SiplaceProInterfaceFault&gt;
        /// with typed details. The explicit Name pins the wire operation name, so renaming the C#
        /// method would not change what clients call.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "Reload")]
        BoardHole Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Preferred over Reload; ids above Int32.MaxValue (2,147,483,647) can only be passed
        /// through the _Long forms.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardHole Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Takes the association as AssociationId, while the _Int forms take a plain int. This form
        /// is obsolete without a message, so callers get only a generic warning.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// With no Name set, the wire operation name defaults to the method name,
        /// AssociationChanged_Int.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "Create")]
        BoardHole Create();

        /// <summary>
        /// Takes a whole BoardHole as initial values, whereas an existing object is changed one
        /// property per call through the setters below.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "CreateWithInitialData")]
        BoardHole CreateWithInitialData(BoardHole dcInitializeData);

        /// <summary>
        /// Setters return void but are not marked IsOneWay, so each call waits for the reply and a
        /// SiplaceProInterfaceFault still reaches the caller.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_OffsetX")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_OffsetX_Long")]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_OffsetY_Long")]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_Usage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Usage(int nOid, int nParentId, int nServerId, int value);

        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_Usage_Long")]
        void set_Usage_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// The value is nullable, so null is a legal argument; the _Long form widens it to long?.
        /// </summary>
        [OperationContract(Name = "set_Shape")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Shape(int nOid, int nParentId, int nServerId, int? value);

        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_Shape_Long")]
        void set_Shape_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Only the diameter has a getter in this contract; the offsets, usage and shape can only
        /// be set through it.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "get_BoardHoleCircularDiameter")]
        double get_BoardHoleCircularDiameter(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_BoardHoleCircularDiameter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_BoardHoleCircularDiameter_Long(long nOid, long nParentId, long nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_BoardHoleCircularDiameter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardHoleCircularDiameter(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_BoardHoleCircularDiameter_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardHoleCircularDiameter_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Mechanical-centering usage has its own bool get/set pair, apart from set_Usage, which
        /// takes an int.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_BoardHoleUsageMechCentering")]
        bool get_BoardHoleUsageMechCentering(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_BoardHoleUsageMechCentering_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_BoardHoleUsageMechCentering_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_BoardHoleUsageMechCentering")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardHoleUsageMechCentering(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Both the int and _Long wire names stay published, so removing an obsolete twin breaks
        /// clients still calling it.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_BoardHoleUsageMechCentering_Long")]
        void set_BoardHoleUsageMechCentering_Long(long nOid, long nParentId, long nServerId, bool value);
    }
}
