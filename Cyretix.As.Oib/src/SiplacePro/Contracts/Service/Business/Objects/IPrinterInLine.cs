/*
 * Declares the WCF service contract through which clients read and change one printer-in-line
 * object, addressed by the triple of object id, parent id and server id that every operation here
 * except Create and CreateWithInitialData takes first. Most operations come in pairs: an int-keyed
 * form marked obsolete and a _Long form that takes the same triple as long values. Reload, Create
 * and CreateWithInitialData return whole PrinterInLine data contracts, while the get_ and set_
 * operations each read or write a single property. Every operation declared here lists
 * SiplaceProInterfaceFault as its fault contract, and the contract requires a session.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required makes WCF refuse a binding without session support when the host or
    /// client channel opens, so endpoints for this contract need a sessionful binding, and calls
    /// made through one proxy share one session. The interface also carries the operations of
    /// IChannelPing, so a proxy of this contract exposes those as well.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterInLine", SessionMode = SessionMode.Required)]
    public interface IPrinterInLine : IChannelPing
    {
        /// <summary>
        /// Name fixes the operation name on the wire, so the C# method can be renamed without
        /// breaking existing clients, while changing the Name string does break them. The int
        /// triple limits the object id to int.MaxValue, 2,147,483,647, so an id such as
        /// 3,000,000,000 can only be reached through Reload_Long.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterInLine Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Returns the full PrinterInLine data contract for the object, unlike the get_ operations
        /// below, each of which returns one property.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterInLine Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Takes a typed AssociationId, and its Obsolete attribute carries no message, so callers
        /// get a bare warning that names no replacement. The two _Int variants below pass the
        /// association as a raw int instead.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// Unlike the operations around it, this one and the next set no Name on OperationContract.
        /// WCF therefore uses the method name as the wire name, and renaming either method changes
        /// the contract that clients see.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Only the object triple widens to long here; the association id stays an int in both the
        /// int and the long variants.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Takes no identity triple; the new object comes back as a PrinterInLine data contract.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterInLine Create();
        /// <summary>
        /// The argument is serialized to the service, so changes the server makes to it are not
        /// seen by the caller. The created object's values must be read from the returned
        /// PrinterInLine, not from dcInitializeData.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterInLine CreateWithInitialData(PrinterInLine dcInitializeData);
        /// <summary>
        /// Only a setter for InvertedOrientationInLine is declared in this contract, and its bool
        /// is passed unchanged in both forms.
        /// </summary>
        [OperationContract(Name="set_InvertedOrientationInLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, bool value);
        [OperationContract(Name="set_InvertedOrientationInLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InvertedOrientationInLine_Long(long nOid, long nParentId, long nServerId, bool value);
        /// <summary>
        /// The _Int suffix marks a value returned as a plain int. The _Long variant keeps int as
        /// the return type and widens only the identity triple.
        /// </summary>
        [OperationContract(Name="get_DeviceInLineSpecies_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_DeviceInLineSpecies_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DeviceInLineSpecies_Int_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// get_InputShuttleNi and get_InputShuttle have the same parameters and return type and
        /// differ only in name, so callers pick one by its wire name.
        /// </summary>
        [OperationContract(Name="get_InputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_InputShuttleNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_InputShuttleNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttleNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_InputShuttle(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_InputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttle_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The setter takes a nullable id, not the ConveyorShuttleOption object the getters return,
        /// so the shuttle is assigned by key and null is a legal value on the wire. In the _Long
        /// form the value widens to long along with the triple.
        /// </summary>
        [OperationContract(Name="set_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttle(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name="set_InputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttle_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        /// <summary>
        /// Has the same shape as set_InputShuttle but names its parameter nCouplerOid; the two are
        /// separate operations on the wire.
        /// </summary>
        [OperationContract(Name="set_InputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttleRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        [OperationContract(Name="set_InputShuttleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttleRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        /// <summary>
        /// The output-shuttle operations mirror the input-shuttle ones: two getters returning
        /// ConveyorShuttleOption, a value setter and a Ref setter, each in an int form and a long
        /// form.
        /// </summary>
        [OperationContract(Name="get_OutputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_OutputShuttleNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_OutputShuttleNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttleNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_OutputShuttle(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_OutputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttle_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="set_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttle(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name="set_OutputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttle_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [OperationContract(Name="set_OutputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttleRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        [OperationContract(Name="set_OutputShuttleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttleRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        /// <summary>
        /// Returns the linked Printer data contract. As with the shuttle pairs, the Ni getter and
        /// the plain getter have identical signatures.
        /// </summary>
        [OperationContract(Name="get_PrinterNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer get_PrinterNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_PrinterNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer get_PrinterNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_Printer")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer get_Printer(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_Printer_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer get_Printer_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="set_Printer")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Printer(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name="set_Printer_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Printer_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [OperationContract(Name="set_PrinterRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        [OperationContract(Name="set_PrinterRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        /// <summary>
        /// One of the few getters whose return type widens as well: the int form returns int, while
        /// get_PrinterRef_Long returns long, matching the Nullable&lt;long&gt; accepted by
        /// set_PrinterRef_Long.
        /// </summary>
        [OperationContract(Name="get_PrinterRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PrinterRef(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_PrinterRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_PrinterRef_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The printer's software version, type name, host name and IP address are declared only as
        /// string getters, with no matching setters, so clients can read them through this contract
        /// but not change them.
        /// </summary>
        [OperationContract(Name="get_PrinterSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_PrinterSoftwareVersion(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_PrinterSoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PrinterSoftwareVersion_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_PrinterTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_PrinterTypeName(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_PrinterTypeName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PrinterTypeName_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_PrinterHostName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_PrinterHostName(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_PrinterHostName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PrinterHostName_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_PrinterIPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_PrinterIPAddress(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_PrinterIPAddress_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PrinterIPAddress_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The lane count is an int in both forms and only the object triple becomes long. A call
        /// such as set_ConveyorLaneCount_Long(5000000000, p, s, 2) is therefore valid, while the
        /// count itself can never exceed int.MaxValue.
        /// </summary>
        [OperationContract(Name="get_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConveyorLaneCount(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_ConveyorLaneCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="set_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_ConveyorLaneCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// ConveyorSystem is exchanged as a raw int in both the getter and the setter, as the _Int
        /// suffix marks. The _Long pair keeps that int and widens only the triple.
        /// </summary>
        [OperationContract(Name="get_ConveyorSystem_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConveyorSystem_Int(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_ConveyorSystem_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConveyorSystem_Int_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="set_ConveyorSystem_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSystem_Int(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_ConveyorSystem_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSystem_Int_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// A read-only bool flag with no setter in this contract. As with the other getters, the
        /// _Long form differs only in the width of the identity triple.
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
