/*
 * Declares a session-bound WCF service contract for reading and changing one in-line inspection
 * system object held by the service. Every per-object operation addresses the object by the triple
 * of object id, parent id and server id. Most operations come in two forms: an int form marked
 * Obsolete, and a long form whose wire name ends in _Long. Create and CreateWithInitialData return
 * an InspectionSystemInLine data contract without taking an id triple, while Reload returns one
 * for a given triple; the get_ and set_ operations read or write single attributes. Declared
 * faults reach clients as FaultException of SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    
    
    /// <summary>
    /// The namespace string is joined at compile time from two literals and becomes part of every
    /// SOAP action and message element of this contract, so editing it breaks clients built against
    /// it. SessionMode.Required makes WCF throw when a channel or host opens on a binding without
    /// session support. Operations inherited from IChannelPing are exposed on the same endpoint.
    /// </summary>
    [ServiceContract(Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInspectionS" +
        "ystemInLine", SessionMode=SessionMode.Required)]
    public interface IInspectionSystemInLine : IChannelPing
    {
        
        /// <summary>
        /// The explicit Name fixes the wire operation name independently of the C# method name.
        /// Reload and Reload_Long differ only in id width, so an object whose id is above int range
        /// (greater than 2147483647) can be reached only through Reload_Long. The Obsolete message
        /// makes the compiler warn at each call to this int form, pointing to the long form.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystemInLine Reload(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemInLine Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Unlike the other obsolete members, this one carries Obsolete with no message. It also
        /// takes the association as an AssociationId value rather than as an int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        /// Without a Name argument the wire operation name is the method name itself, so renaming
        /// AssociationChanged_Int or AssociationChanged_Int_Long in C# changes the contract that
        /// clients see. Renaming a method that has an explicit Name does not.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// This is the only association notification not marked Obsolete: it takes long ids and
        /// passes the association as a plain int.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// CreateWithInitialData takes a whole InspectionSystemInLine data contract, which is
        /// serialized into the request message.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemInLine Create();
        
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemInLine CreateWithInitialData(InspectionSystemInLine dcInitializeData);
        
        /// <summary>
        /// An OperationContract can mark only a method, so each attribute of the object becomes
        /// separate get_ and set_ operations that mimic property accessors, each taking the full id
        /// triple. get_InspectionSystemNi and get_InspectionSystem have identical parameters and
        /// return types and differ only by wire name.
        /// </summary>
        [OperationContract(Name="get_InspectionSystemNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystem get_InspectionSystemNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InspectionSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystem get_InspectionSystem(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// set_InspectionSystem and set_InspectionSystemRef take the same nullable int, named value
        /// and nCouplerOid respectively, so both request messages can carry null.
        /// </summary>
        [OperationContract(Name="set_InspectionSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InspectionSystem(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContract(Name="set_InspectionSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InspectionSystemRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// This getter returns a plain int rather than a nullable one, even though the matching
        /// setters accept null; get_InspectionSystemRef_Long likewise returns a plain long.
        /// </summary>
        [OperationContract(Name="get_InspectionSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InspectionSystemRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Each int operation has a _Long twin from here on, with the ids widened to long and the
        /// same return type.
        /// </summary>
        [OperationContract(Name="get_InspectionSystemNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem get_InspectionSystemNi_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="get_InspectionSystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystem get_InspectionSystem_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The long setters widen the value as well as the ids: Nullable&lt;long&gt; here, against
        /// Nullable&lt;int&gt; in the obsolete forms.
        /// </summary>
        [OperationContract(Name="set_InspectionSystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InspectionSystem_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        [OperationContract(Name="set_InspectionSystemRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InspectionSystemRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        
        [OperationContract(Name="get_InspectionSystemRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_InspectionSystemRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The contract has a setter for InvertedOrientationInLine but no getter, and the value is
        /// a non-nullable bool.
        /// </summary>
        [OperationContract(Name="set_InvertedOrientationInLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, bool value);
        
        [OperationContract(Name="set_InvertedOrientationInLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InvertedOrientationInLine_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// The species is returned as a raw int. The _Int in the name is kept in both wire names,
        /// so the long form ends in _Int_Long.
        /// </summary>
        [OperationContract(Name="get_DeviceInLineSpecies_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_DeviceInLineSpecies_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DeviceInLineSpecies_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The input and output shuttle groups repeat the InspectionSystem pattern: Ni and plain
        /// getters that return a ConveyorShuttleOption data contract, a value setter and a Ref
        /// setter that take a nullable id, but no Ref getter.
        /// </summary>
        [OperationContract(Name="get_InputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_InputShuttleNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_InputShuttle(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="set_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttle(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContract(Name="set_InputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttleRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        [OperationContract(Name="get_InputShuttleNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttleNi_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="get_InputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttle_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="set_InputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttle_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        [OperationContract(Name="set_InputShuttleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttleRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        
        [OperationContract(Name="get_OutputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_OutputShuttleNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_OutputShuttle(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="set_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttle(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContract(Name="set_OutputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttleRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        [OperationContract(Name="get_OutputShuttleNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttleNi_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="get_OutputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttle_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="set_OutputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttle_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        [OperationContract(Name="set_OutputShuttleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttleRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// The software version, type name, host name and IP address are exposed read-only here,
        /// each as a string, with no setter in this contract.
        /// </summary>
        [OperationContract(Name="get_InspectionSystemSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InspectionSystemSoftwareVersion(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InspectionSystemSoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemSoftwareVersion_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="get_InspectionSystemTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InspectionSystemTypeName(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InspectionSystemTypeName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemTypeName_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="get_InspectionSystemHostName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InspectionSystemHostName(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InspectionSystemHostName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemHostName_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="get_InspectionSystemIPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_InspectionSystemIPAddress(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InspectionSystemIPAddress_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemIPAddress_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Allowed lane counts come back as a List&lt;int&gt; that is serialized as a collection in
        /// the reply. set_ConveyorLaneCount takes its value as an int for both id widths.
        /// </summary>
        [OperationContract(Name="get_AllowedConveyorLaneCountListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> get_AllowedConveyorLaneCountListNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_AllowedConveyorLaneCountList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> get_AllowedConveyorLaneCountList(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_AllowedConveyorLaneCountListNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<int> get_AllowedConveyorLaneCountListNi_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="get_AllowedConveyorLaneCountList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<int> get_AllowedConveyorLaneCountList_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="set_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Only the ids widen in the long form; the lane count value stays an int.
        /// </summary>
        [OperationContract(Name="set_ConveyorLaneCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Returns a plain bool per object, and the contract has no setter for it.
        /// </summary>
        [OperationContract(Name="get_SupportsTheHermesStandardWhispering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_SupportsTheHermesStandardWhispering_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsTheHermesStandardWhispering_Long(long nOid, long nParentId, long nServerId);
    }
}
