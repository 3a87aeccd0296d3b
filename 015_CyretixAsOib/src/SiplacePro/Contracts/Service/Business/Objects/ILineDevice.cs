/*
 * Declares a session-bound WCF service contract through which a client reads and changes line
 * device objects held by the service, on top of the ping operation it inherits. Every operation
 * except Create and CreateWithInitialData names its target object by the triple of nOid, nParentId
 * and nServerId, so the caller must supply that triple on each call. Most operations come in an
 * int-identifier form marked obsolete and a long-identifier form with a _Long or Long-ending name.
 * Because SessionMode is Required, a binding that does not support sessions cannot expose or call
 * this contract. Every operation declares SiplaceProInterfaceFault, so service-side failures can
 * reach the client as a typed FaultException.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The service contract of the ILineDevice interface. Enhances IChannelPing.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineDevice",
        SessionMode = SessionMode.Required)]
    public interface ILineDevice : IChannelPing
    {
    /// <summary>
    /// The Name given here, not the C# method name, is what goes on the wire, so renaming the
    /// method leaves clients working while editing Name breaks any client that still sends the old
    /// operation. Reload returns a LineDevice data contract for the object the triple names. The
    /// int parameters stop at int.MaxValue, 2147483647, so an object whose id is larger can be
    /// reached only through Reload_Long.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice Reload(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Same triple as Reload, widened to 64 bits: an id such as 3000000000 exceeds int.MaxValue and
    /// can be passed here but not to Reload. The returned type is the same LineDevice data contract
    /// as in the int form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice Reload_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// ObsoleteAttribute acts only at compile time, so this operation stays in the contract and
    /// callable on the wire even though callers get a warning; with no message, that warning gives
    /// no replacement hint. The association is passed as a typed AssociationId, which must be
    /// serializable by WCF for the call to go through.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    /// <summary>
    /// Carries the association id as a plain int instead of an AssociationId. No Name is set, so
    /// the wire operation name is the method name itself, and renaming the method changes the wire
    /// contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
    
    /// <summary>
    /// Only the three object identifiers widen to long; aid stays an int, as in
    /// AssociationChanged_Int. As above, the method name is the wire name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
    
    /// <summary>
    /// Create and CreateWithInitialData are the only operations here that take no identifier
    /// triple. Create takes no input and returns the LineDevice data contract the service produces.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="Create")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice Create();
    
    /// <summary>
    /// Takes a LineDevice as input and returns one, so the same data contract type is used in both
    /// directions; any serialization change to LineDevice affects both the argument and the result
    /// of this call.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice dcInitializeData);
    
    /// <summary>
    /// Takes the object triple plus sectionLaneId as an int. No Name is set, so the method name is
    /// the wire name.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void SetLaneAssignmentOfFirstDeviceLane(int nOid, int nParentId, int nServerId, int sectionLaneId);
    
    /// <summary>
    /// The long form widens only the object triple; sectionLaneId remains an int.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute()]
    [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void SetLaneAssignmentOfFirstDeviceLane_Long(long nOid, long nParentId, long nServerId, int sectionLaneId);
    
    /// <summary>
    /// Named in the get_/set_ accessor style, but as a service operation each call is a separate
    /// round trip within the session. The value is a plain Int32.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_DeviceInLineSpecies_Int")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId, System.Int32 value);
    
    /// <summary>
    /// The long form widens only the triple; value stays Int32 as in the int form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_DeviceInLineSpecies_Int_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_DeviceInLineSpecies_Int_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
    
    /// <summary>
    /// get_StationInLineRefNi and get_StationInLineRef have identical signatures and both return a
    /// StationInLine for the same triple, so any difference between them lies entirely in the
    /// service implementation. The set of five int operations and five long operations used here
    /// repeats below for printer, generic device and inspection system references.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRefNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_StationInLineRefNi(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_StationInLineRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// The value is Nullable&lt;int&gt;, so a client can send null as well as a number; what the
    /// service does with null is not fixed by this contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_StationInLineRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StationInLineRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> value);
    
    /// <summary>
    /// Takes a nullable int named nCouplerOid rather than value. It pairs with
    /// get_StationInLineRefRef, which reads back a plain number.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_StationInLineRefRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_StationInLineRefRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> nCouplerOid);
    
    /// <summary>
    /// Returns a non-nullable Int32, so unlike the two setters above it cannot hand null back to
    /// the caller; the service must map an unset reference to some number or a fault.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRefRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::System.Int32 get_StationInLineRefRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Long-identifier form of get_StationInLineRefNi, returning the same StationInLine data
    /// contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRefNi_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_StationInLineRefNi_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Long-identifier form of get_StationInLineRef; as in the int forms, its signature matches the
    /// Ni variant exactly.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_StationInLineRef_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Here the value widens together with the triple, to Nullable&lt;Int64&gt;, so a referenced id
    /// above int.MaxValue can be set only through this form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_StationInLineRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_StationInLineRef_Long(long nOid, long nParentId, long nServerId, global::System.Nullable<global::System.Int64> value);
    
    /// <summary>
    /// nCouplerOid widens to Nullable&lt;long&gt;, matching set_StationInLineRef_Long.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_StationInLineRefRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_StationInLineRefRef_Long(long nOid, long nParentId, long nServerId, global::System.Nullable<long> nCouplerOid);
    
    /// <summary>
    /// Returns Int64, matching the widened setters, so a value above 2147483647 stored through the
    /// long setters can be read back only here.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRefRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int64 get_StationInLineRefRef_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// The printer group mirrors the station group exactly, with PrinterInLine in place of
    /// StationInLine; this getter has the same signature as get_PrinterInLineRef.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRefNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine get_PrinterInLineRefNi(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine get_PrinterInLineRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Nullable&lt;int&gt; lets null be sent; the int width caps the value at 2147483647.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_PrinterInLineRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PrinterInLineRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> value);
    
    /// <summary>
    /// The nullable value is named nCouplerOid; it is read back through get_PrinterInLineRefRef.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_PrinterInLineRefRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_PrinterInLineRefRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> nCouplerOid);
    
    /// <summary>
    /// Non-nullable Int32 return, as with the station group.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRefRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::System.Int32 get_PrinterInLineRefRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Long-identifier forms of the printer getters follow; they return the same PrinterInLine type
    /// as the int forms.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRefNi_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine get_PrinterInLineRefNi_Long(long nOid, long nParentId, long nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine get_PrinterInLineRef_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// value widens to Nullable&lt;Int64&gt; together with the triple.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_PrinterInLineRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_PrinterInLineRef_Long(long nOid, long nParentId, long nServerId, global::System.Nullable<global::System.Int64> value);
    
    /// <summary>
    /// nCouplerOid widens to Nullable&lt;long&gt; in the long form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_PrinterInLineRefRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_PrinterInLineRefRef_Long(long nOid, long nParentId, long nServerId, global::System.Nullable<long> nCouplerOid);
    
    /// <summary>
    /// Int64 return matches the long setters.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRefRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int64 get_PrinterInLineRefRef_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// The generic device group repeats the same pattern with GenericDeviceInLine as the returned
    /// data contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRefNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine get_GenericDeviceInLineRefNi(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine get_GenericDeviceInLineRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Nullable&lt;int&gt; value; null can be sent, and the int width limits the value.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_GenericDeviceInLineRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_GenericDeviceInLineRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> value);
    
    /// <summary>
    /// The nullable value here is named nCouplerOid, read back by get_GenericDeviceInLineRefRef.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_GenericDeviceInLineRefRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_GenericDeviceInLineRefRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> nCouplerOid);
    
    /// <summary>
    /// Returns a non-nullable Int32.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRefRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::System.Int32 get_GenericDeviceInLineRefRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Long-identifier getters for the generic device reference, returning GenericDeviceInLine.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRefNi_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine get_GenericDeviceInLineRefNi_Long(long nOid, long nParentId, long nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine get_GenericDeviceInLineRef_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// value widens to Nullable&lt;Int64&gt; along with the triple.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_GenericDeviceInLineRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_GenericDeviceInLineRef_Long(long nOid, long nParentId, long nServerId, global::System.Nullable<global::System.Int64> value);
    
    /// <summary>
    /// nCouplerOid widens to Nullable&lt;long&gt;.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_GenericDeviceInLineRefRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_GenericDeviceInLineRefRef_Long(long nOid, long nParentId, long nServerId, global::System.Nullable<long> nCouplerOid);
    
    /// <summary>
    /// Int64 return matches the long setters.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRefRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int64 get_GenericDeviceInLineRefRef_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// The inspection system group repeats the same pattern with InspectionSystemInLine as the
    /// returned data contract.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRefNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine get_InspectionSystemInLineRefNi(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine get_InspectionSystemInLineRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Nullable&lt;int&gt; value, limited to int range.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_InspectionSystemInLineRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_InspectionSystemInLineRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> value);
    
    /// <summary>
    /// Nullable int named nCouplerOid, read back by get_InspectionSystemInLineRefRef.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_InspectionSystemInLineRefRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_InspectionSystemInLineRefRef(int nOid, int nParentId, int nServerId, global::System.Nullable<int> nCouplerOid);
    
    /// <summary>
    /// Returns a non-nullable Int32.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRefRef")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::System.Int32 get_InspectionSystemInLineRefRef(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Long-identifier getters for the inspection system reference, returning
    /// InspectionSystemInLine.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRefNi_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine get_InspectionSystemInLineRefNi_Long(long nOid, long nParentId, long nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine get_InspectionSystemInLineRef_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// value widens to Nullable&lt;Int64&gt; along with the triple.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_InspectionSystemInLineRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_InspectionSystemInLineRef_Long(long nOid, long nParentId, long nServerId, global::System.Nullable<global::System.Int64> value);
    
    /// <summary>
    /// nCouplerOid widens to Nullable&lt;long&gt;.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="set_InspectionSystemInLineRefRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void set_InspectionSystemInLineRefRef_Long(long nOid, long nParentId, long nServerId, global::System.Nullable<long> nCouplerOid);
    
    /// <summary>
    /// Int64 return matches the long setters.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRefRef_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int64 get_InspectionSystemInLineRefRef_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// The parent slot comes back as a LineSlot data contract. This contract declares getters for
    /// it but no setter, so a client can read the parent slot through this interface but not assign
    /// it.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_ParentSlotNi")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot get_ParentSlotNi(int nOid, int nParentId, int nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_ParentSlot")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot get_ParentSlot(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Long-identifier forms of the two parent slot getters, with signatures matching each other as
    /// in the int forms.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_ParentSlotNi_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot get_ParentSlotNi_Long(long nOid, long nParentId, long nServerId);
    
    [System.ServiceModel.OperationContractAttribute(Name="get_ParentSlot_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot get_ParentSlot_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Returns the lane id as a plain Int32.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_LowestLaneID")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    global::System.Int32 get_LowestLaneID(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Even the long form returns Int32: only object identifiers widen, and lane ids stay int
    /// throughout this contract, as sectionLaneId does.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="get_LowestLaneID_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::System.Int32 get_LowestLaneID_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Add, Remove, Clear, Swap and Move operate on the device's ConveyorLaneAssignments one call
    /// at a time within the session. Add takes a nullable value, while Remove takes an int index
    /// and Swap and Move take int keys, so entries are added by value but addressed by position or
    /// key.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsAdd")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ConveyorLaneAssignmentsAdd(int nOid, int nParentId, int nServerId, global::System.Nullable<int> value);
    
    /// <summary>
    /// Removes by nIndex; the index base and the result of an out-of-range index are decided by the
    /// service, which can report them as a SiplaceProInterfaceFault.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsRemove")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ConveyorLaneAssignmentsRemove(int nOid, int nParentId, int nServerId, int nIndex);
    
    /// <summary>
    /// Takes only the triple; there is no per-entry argument.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsClear")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ConveyorLaneAssignmentsClear(int nOid, int nParentId, int nServerId);
    
    /// <summary>
    /// Swap names its two entries by nKey1 and nKey2 rather than by index, unlike Remove.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsSwap")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ConveyorLaneAssignmentsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
    
    /// <summary>
    /// Move names its source and target by nKeyFrom and nKeyTo.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsMove")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void ConveyorLaneAssignmentsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

    /// <summary>
    /// The added value widens to Nullable&lt;long&gt;, but the index and key parameters of the long
    /// forms below stay int, so entries can hold ids above int.MaxValue while positions and keys
    /// stay within int range.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsAdd_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ConveyorLaneAssignmentsAdd_Long(long nOid, long nParentId, long nServerId, global::System.Nullable<long> value);
    
    /// <summary>
    /// Long-identifier Remove; nIndex stays an int.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsRemove_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ConveyorLaneAssignmentsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
    
    /// <summary>
    /// Long-identifier Clear; only the triple is passed.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsClear_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ConveyorLaneAssignmentsClear_Long(long nOid, long nParentId, long nServerId);
    
    /// <summary>
    /// Long-identifier Swap; nKey1 and nKey2 stay ints.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsSwap_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ConveyorLaneAssignmentsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
    
    /// <summary>
    /// Long-identifier Move; nKeyFrom and nKeyTo stay ints, as in the int form.
    /// </summary>
    [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsMove_Long")]
    [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void ConveyorLaneAssignmentsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

    }
}
