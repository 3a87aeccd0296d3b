/*
 * Declares the WCF service contract that remote clients use to work with line-device objects:
 * creating them, reloading them, reading and setting their links to station, printer,
 * generic-device and inspection-system entries, reading their parent slot and lowest lane id, and
 * editing their conveyor lane assignments. Each operation except Create and CreateWithInitialData
 * takes the same three identifiers first. Most operations come in pairs: an obsolete form with int
 * identifiers and a form suffixed _Long with long identifiers. Because SessionMode is Required,
 * the service can only be hosted on a binding that supports sessions, and calls made through one
 * proxy share a single session channel. Each operation declares SiplaceProInterfaceFault as its
 * typed fault, so clients can catch FaultException<SiplaceProInterfaceFault>.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// "LineDevice" interface within namespace "Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects".
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/ILin" +
        "eDevice", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ILineDevice : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The explicit Name fixes the wire operation name, so renaming the C# method does not
        /// break clients that are already deployed. The Obsolete message only produces a compiler
        /// warning for C# callers; the operation stays in the contract and can still be called over
        /// the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Uses the same parameters as Reload widened to long. An OID of 3,000,000,000 is above
        /// int's maximum of 2,147,483,647, so only this form can carry it; the int form cannot even
        /// express such a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The Obsolete attribute has no message, so callers see the compiler's default warning
        /// text. This is the only operation here that passes the AssociationId type itself rather
        /// than a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// With no Name given, WCF uses the method name, AssociationChanged_Int, as the operation
        /// name. That keeps it distinct from AssociationChanged, because operation names within one
        /// contract must be unique.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the three identifiers are widened to long; aid stays an int here just as in
        /// AssociationChanged_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Takes no identifiers and is not marked obsolete, so it has no _Long twin. It returns the
        /// new object as a LineDevice data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice Create();

        /// <summary>
        /// The dcInitializeData object is serialized by value and sent to the service, so changes
        /// made to it afterwards on the client never reach the service. The caller needs to use the
        /// returned LineDevice instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice CreateWithInitialData(
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice dcInitializeData);
 
        /// <summary>
        /// No Name is given, so the wire name is the method name. sectionLaneId is a plain int, so
        /// a value always has to be supplied.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void SetLaneAssignmentOfFirstDeviceLane(int nOid, int nParentId, int nServerId, int sectionLaneId);
 
        /// <summary>
        /// The identifiers are widened to long, but sectionLaneId stays an int, just as in the
        /// obsolete form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetLaneAssignmentOfFirstDeviceLane_Long(long nOid, long nParentId, long nServerId, int sectionLaneId);
 


 
        /// <summary>
        /// The get_/set_ prefix follows the naming .NET uses for property accessors. On a service
        /// contract, however, these are ordinary operations, and the interface exposes no C#
        /// property. Only this setter is shown for this value; no matching getter is declared here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DeviceInLineSpecies_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Only the identifiers are widened to long; the value parameter stays an int in both
        /// forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DeviceInLineSpecies_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DeviceInLineSpecies_Int_Long(long nOid, long nParentId, long nServerId, int value);
    
 


 
        /// <summary>
        /// Returns a StationInLine data contract, not a reference to a live object. Reading it
        /// again needs a new call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRefNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_StationInLineRefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_StationInLineRefNi. Its wire name differs from the int form
        /// only by the _Long suffix, which keeps the two operation names unique.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRefNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_StationInLineRefNi_Long(long nOid, long nParentId, long nServerId);
  
 


 


 
        /// <summary>
        /// Has the same signature as get_StationInLineRefNi but a different operation name, so the
        /// two are separate operations on the wire. Choosing one of them is a matter of the name
        /// alone, because their parameters and return type are identical.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_StationInLineRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_StationInLineRef. It also returns a StationInLine by value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_StationInLineRef_Long(long nOid, long nParentId, long nServerId);
  
 



  
        /// <summary>
        /// value is Nullable&lt;int&gt;, so a client can send null as well as a number. The long
        /// form below widens it to Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StationInLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_StationInLineRef(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// This pairs with set_StationInLineRef. Both the identifiers and the nullable value widen
        /// to long, so values above 2,147,483,647 can be passed here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StationInLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StationInLineRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
  
 


 
        /// <summary>
        /// Takes a nullable nCouplerOid in place of the value parameter used by
        /// set_StationInLineRef. A null argument can be serialized and sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StationInLineRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_StationInLineRefRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Both the identifiers and nCouplerOid widen to long, and null is still allowed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StationInLineRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StationInLineRefRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
    
 


 
        /// <summary>
        /// The setter accepts null, but this getter returns a non-nullable int. No null can
        /// therefore come back through this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_StationInLineRefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_StationInLineRefRef. Its return type widens to a
        /// non-nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StationInLineRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_StationInLineRefRef_Long(long nOid, long nParentId, long nServerId);
  
 


 
        /// <summary>
        /// Follows the same pattern as the StationInLine group above, but works with PrinterInLine
        /// data contracts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRefNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine get_PrinterInLineRefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_PrinterInLineRefNi, with the same identifiers widened to
        /// long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRefNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine get_PrinterInLineRefNi_Long(long nOid, long nParentId, long nServerId);
  
 


 


 
        /// <summary>
        /// Has the same signature as get_PrinterInLineRefNi. Only the operation name tells the two
        /// apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine get_PrinterInLineRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_PrinterInLineRef. It returns a PrinterInLine by value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine get_PrinterInLineRef_Long(long nOid, long nParentId, long nServerId);
  
 



  
        /// <summary>
        /// The nullable int value means a client can send null as well as a number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterInLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterInLineRef(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// The value widens to Nullable&lt;long&gt; along with the identifiers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterInLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterInLineRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
  
 


 
        /// <summary>
        /// Takes a nullable nCouplerOid, following the same pattern as set_StationInLineRefRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterInLineRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterInLineRefRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// This is the long form of set_PrinterInLineRefRef, and null is still accepted.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterInLineRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterInLineRefRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
    
 


 
        /// <summary>
        /// Returns a non-nullable int, even though its setter accepts null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_PrinterInLineRefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The return value widens to a non-nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterInLineRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_PrinterInLineRefRef_Long(long nOid, long nParentId, long nServerId);
  
 


 
        /// <summary>
        /// Repeats the same getter and setter pattern for GenericDeviceInLine data contracts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRefNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine get_GenericDeviceInLineRefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_GenericDeviceInLineRefNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRefNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine get_GenericDeviceInLineRefNi_Long(long nOid, long nParentId, long nServerId);
  
 


 


 
        /// <summary>
        /// Shares its signature with get_GenericDeviceInLineRefNi and differs only in the operation
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine get_GenericDeviceInLineRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_GenericDeviceInLineRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine get_GenericDeviceInLineRef_Long(long nOid, long nParentId, long nServerId);
  
 



  
        /// <summary>
        /// value is Nullable&lt;int&gt;, so null can be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GenericDeviceInLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_GenericDeviceInLineRef(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// The value widens to Nullable&lt;long&gt; along with the identifiers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GenericDeviceInLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GenericDeviceInLineRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
  
 


 
        /// <summary>
        /// Takes a nullable nCouplerOid in place of value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GenericDeviceInLineRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_GenericDeviceInLineRefRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// This is the long form of set_GenericDeviceInLineRefRef, and null is still allowed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GenericDeviceInLineRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GenericDeviceInLineRefRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
    
 


 
        /// <summary>
        /// Returns a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_GenericDeviceInLineRefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The return value widens to a non-nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_GenericDeviceInLineRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_GenericDeviceInLineRefRef_Long(long nOid, long nParentId, long nServerId);
  
 


 
        /// <summary>
        /// Repeats the pattern once more for InspectionSystemInLine data contracts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRefNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine get_InspectionSystemInLineRefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_InspectionSystemInLineRefNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRefNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine get_InspectionSystemInLineRefNi_Long(long nOid, long nParentId, long nServerId);
  
 


 


 
        /// <summary>
        /// Shares its signature with get_InspectionSystemInLineRefNi; only the operation name
        /// differs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine get_InspectionSystemInLineRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_InspectionSystemInLineRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine get_InspectionSystemInLineRef_Long(long nOid, long nParentId, long nServerId);
  
 



  
        /// <summary>
        /// value is Nullable&lt;int&gt;, so null can be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InspectionSystemInLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_InspectionSystemInLineRef(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// The value widens to Nullable&lt;long&gt; along with the identifiers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InspectionSystemInLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InspectionSystemInLineRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
  
 


 
        /// <summary>
        /// Takes a nullable nCouplerOid in place of value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InspectionSystemInLineRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_InspectionSystemInLineRefRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// This is the long form of set_InspectionSystemInLineRefRef, and null is still allowed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InspectionSystemInLineRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InspectionSystemInLineRefRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
    
 


 
        /// <summary>
        /// Returns a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_InspectionSystemInLineRefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The return value widens to a non-nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InspectionSystemInLineRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InspectionSystemInLineRefRef_Long(long nOid, long nParentId, long nServerId);
  
 


 
        /// <summary>
        /// Returns a LineSlot data contract. Only getters are declared for the parent slot; no
        /// setter appears in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentSlotNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot get_ParentSlotNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_ParentSlotNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentSlotNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot get_ParentSlotNi_Long(long nOid, long nParentId, long nServerId);
  
 


 


 
        /// <summary>
        /// Shares its signature with get_ParentSlotNi but is a separate operation with its own
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentSlot")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot get_ParentSlot(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of get_ParentSlot.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentSlot_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot get_ParentSlot_Long(long nOid, long nParentId, long nServerId);
  
 



 
        /// <summary>
        /// Returns a plain int lane id for the object addressed by the three identifiers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LowestLaneID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_LowestLaneID(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Only the identifiers are widened to long; the returned lane id stays an int in both
        /// forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LowestLaneID_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_LowestLaneID_Long(long nOid, long nParentId, long nServerId);
     
 


  
        /// <summary>
        /// Adds one entry per call, and the entry can be null. Because the session is required, a
        /// sequence of Add, Remove, Swap and Move calls made through one proxy goes over the same
        /// session channel.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneAssignmentsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// value widens to Nullable&lt;long&gt;, but the Remove, Swap and Move operations that
        /// follow still address entries by int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

 

  
        /// <summary>
        /// Identifies the entry by an int nIndex, not by the value that was added.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneAssignmentsRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// nIndex stays an int even though the identifiers are long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

 

 

  
        /// <summary>
        /// Takes only the three identifiers and has no other arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneAssignmentsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long form of ConveyorLaneAssignmentsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsClear_Long(long nOid, long nParentId, long nServerId);

 


 

  
        /// <summary>
        /// Names the two entries with nKey1 and nKey2, both plain int values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneAssignmentsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Only the identifiers are widened to long; the two keys stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
  
 


  
        /// <summary>
        /// Takes two int arguments, nKeyFrom and nKeyTo. Their order matters here in a way it does
        /// not for Swap, because the parameters are named as a source and a destination.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneAssignmentsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// This is the long form of ConveyorLaneAssignmentsMove. The keys stay int while the
        /// identifiers become long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneAssignmentsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ConveyorLaneAssignmentsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
