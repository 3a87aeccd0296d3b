/*
 * Declares a WCF service contract through which a client reads and changes one remote object,
 * addressed by the triple of object id, parent id and server id, and creates new objects with
 * Create or CreateWithInitialData. The contract requires a session, so every call travels over one
 * sessionful channel and the binding must support sessions. Most operations come in pairs: an
 * obsolete form taking int ids and a form taking long ids whose wire name ends in _Long. Every
 * operation declares SiplaceProInterfaceFault as the fault it can send back.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse to open a host or channel on a binding that cannot
    /// keep a session. The contract also carries the operations inherited from IChannelPing.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInspectionSystemInLine",
        SessionMode = SessionMode.Required)]
    public interface IInspectionSystemInLine : IChannelPing
    {
        /// <summary>
        /// The Name value sets the operation's wire name. WCF requires unique operation names
        /// within a contract, so each long-id variant needs its own name such as Reload_Long, and
        /// renaming either side breaks clients built against the old name. Obsolete only adds a
        /// compiler warning for C# callers; the int operation stays callable on the wire.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystemInLine Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns the object as an InspectionSystemInLine data contract. Ids beyond the int range
        /// can only be reached through this variant: an oid of 3,000,000,000 exceeds the int
        /// maximum of 2,147,483,647.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemInLine Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Takes the association as a Data.Types.AssociationId value, while the two _Int variants
        /// take aid as a plain int. Obsolete here carries no message, so the compiler warning does
        /// not name a replacement. The operation is void but not one-way, so the caller still waits
        /// for the reply and can receive a fault.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);

        /// <summary>
        /// With no Name given, WCF uses the method name AssociationChanged_Int as the operation
        /// name, so the method name itself must stay unique within the contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the three ids are widened to long; aid stays an int, so callers pass the same aid
        /// value as with the int variant.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create and CreateWithInitialData are the only operations here that take no id triple,
        /// and both return the resulting object as an InspectionSystemInLine.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemInLine Create();

        /// <summary>
        /// The whole InspectionSystemInLine passed as dcInitializeData is serialized as a data
        /// contract into the request message.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemInLine CreateWithInitialData(InspectionSystemInLine dcInitializeData);

        /// <summary>
        /// This getter and get_InspectionSystem both return InspectionSystem and take the same ids;
        /// on this contract they differ only in their operation names.
        /// </summary>
        [OperationContract(Name = "get_InspectionSystemNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystem get_InspectionSystemNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InspectionSystemNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem get_InspectionSystemNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_InspectionSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystem get_InspectionSystem(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InspectionSystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem get_InspectionSystem_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The value is an int? (long? in the long variant), so the request can carry null as well
        /// as an id.
        /// </summary>
        [OperationContract(Name = "set_InspectionSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InspectionSystem(int nOid, int nParentId, int nServerId, int? value);

        [OperationContract(Name = "set_InspectionSystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InspectionSystem_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Same shape as set_InspectionSystem, but the nullable argument is named nCouplerOid.
        /// </summary>
        [OperationContract(Name = "set_InspectionSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InspectionSystemRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "set_InspectionSystemRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InspectionSystemRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Returns a plain int, not int?, so the reply cannot carry null; the long variant returns
        /// a plain long.
        /// </summary>
        [OperationContract(Name = "get_InspectionSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InspectionSystemRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InspectionSystemRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_InspectionSystemRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Takes a non-nullable bool, so the request always carries true or false.
        /// </summary>
        [OperationContract(Name = "set_InvertedOrientationInLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_InvertedOrientationInLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InvertedOrientationInLine_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// The _Int suffix is part of the operation name, and the long variant appends _Long after
        /// it. Both return int; only the ids widen.
        /// </summary>
        [OperationContract(Name = "get_DeviceInLineSpecies_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_DeviceInLineSpecies_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DeviceInLineSpecies_Int_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The input shuttle operations repeat the layout used for InspectionSystem: two getters
        /// returning ConveyorShuttleOption, then a nullable setter and a nullable Ref setter.
        /// </summary>
        [OperationContract(Name = "get_InputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_InputShuttleNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InputShuttleNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttleNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_InputShuttle(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttle_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The int form takes int? and the long form takes long?, so null can be sent in either.
        /// </summary>
        [OperationContract(Name = "set_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttle(int nOid, int nParentId, int nServerId, int? value);

        [OperationContract(Name = "set_InputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttle_Long(long nOid, long nParentId, long nServerId, long? value);

        [OperationContract(Name = "set_InputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttleRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "set_InputShuttleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttleRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// The output shuttle operations mirror the input shuttle ones exactly, with the same types
        /// and the same nullable setters.
        /// </summary>
        [OperationContract(Name = "get_OutputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_OutputShuttleNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_OutputShuttleNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttleNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_OutputShuttle(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_OutputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttle_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttle(int nOid, int nParentId, int nServerId, int? value);

        [OperationContract(Name = "set_OutputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttle_Long(long nOid, long nParentId, long nServerId, long? value);

        [OperationContract(Name = "set_OutputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttleRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "set_OutputShuttleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttleRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// The four string getters that follow each return a single string, and each is one request
        /// and reply over the session.
        /// </summary>
        [OperationContract(Name = "get_InspectionSystemSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InspectionSystemSoftwareVersion(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InspectionSystemSoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemSoftwareVersion_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_InspectionSystemTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InspectionSystemTypeName(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InspectionSystemTypeName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemTypeName_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_InspectionSystemHostName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InspectionSystemHostName(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InspectionSystemHostName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemHostName_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_InspectionSystemIPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InspectionSystemIPAddress(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InspectionSystemIPAddress_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemIPAddress_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Each call returns a new List&lt;int&gt; deserialized from the reply, so changing that
        /// list on the client does not change anything on the service.
        /// </summary>
        [OperationContract(Name = "get_AllowedConveyorLaneCountListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> get_AllowedConveyorLaneCountListNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_AllowedConveyorLaneCountListNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<int> get_AllowedConveyorLaneCountListNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_AllowedConveyorLaneCountList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> get_AllowedConveyorLaneCountList(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_AllowedConveyorLaneCountList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<int> get_AllowedConveyorLaneCountList_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The lane count is a non-nullable int in both forms. The long variant widens only the ids
        /// and keeps value as int.
        /// </summary>
        [OperationContract(Name = "set_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_ConveyorLaneCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Returns a plain bool, so the reply always carries true or false.
        /// </summary>
        [OperationContract(Name = "get_SupportsTheHermesStandardWhispering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of the bool getter above; like every other operation in the contract it can
        /// send back a SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "get_SupportsTheHermesStandardWhispering_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsTheHermesStandardWhispering_Long(long nOid, long nParentId, long nServerId);
    }
}
