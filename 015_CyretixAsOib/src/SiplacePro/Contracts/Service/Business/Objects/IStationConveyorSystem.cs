#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF reject any endpoint binding that cannot keep a session. The
	/// namespace is two literals joined at compile time, and the break falls mid-word, so clients
	/// match only the joined string. Deriving from IChannelPing means implementers must also
	/// provide that interface's members.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStatio" +
        "nConveyorSystem")]
    public interface IStationConveyorSystem : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// The static station conveyor system is passed as an int, and the three settings are
        /// nullable so a caller may leave any of them out. The plain Obsolete attribute gives a
        /// warning with no text, and this contract has no long-typed counterpart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem CreateInitialized(int objStaticStationConveyorSystem, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation> objFixedRailOrientation, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness> objConveyorWideness, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode> objConveyorMode);
        
        /// <summary>
        /// The explicit Name "Reload" keeps the wire action stable, so existing clients still reach
        /// this operation alongside Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the object addressed by the id triple as a StationConveyorSystem data contract.
        /// Int ids widen implicitly, so a caller holding nOid 42 can pass it unchanged as 42L.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Identifies the changed association with the AssociationId type rather than a number, and
        /// returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// This operation has no Name, so its wire action is the C# method name, and renaming the
        /// method would break clients. The association id is passed as a plain int here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// This is the only association notification that is not obsolete. The object ids are long,
        /// but the association id stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no ids because no object exists yet, and returns the new object's data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem Create();
        
        /// <summary>
        /// Takes and returns the same data contract type, so a caller can fill one
        /// StationConveyorSystem as the starting data and receive the created object back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem dcInitializeData);
        
        /// <summary>
        /// The lane is passed as the ConveyorLaneType enum. With no Name set, the wire action
        /// follows the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsConveyorLaneActive(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType nLane);
        
        /// <summary>
        /// Same query as the enum version, with the lane passed as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsConveyorLaneActive_Int(int nOid, int nParentId, int nServerId, int nLane);
        
        /// <summary>
        /// This is the only lane query that is not obsolete. A caller holding a ConveyorLaneType
        /// casts it, as in (int)lane, because this signature takes only an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsConveyorLaneActive_Int_Long(long nOid, long nParentId, long nServerId, int nLane);
        
        /// <summary>
        /// Although the name looks like a property setter, this is an ordinary operation, and the
        /// contract has no matching get_FixedRailOrientation. The orientation arrives as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailOrientation_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FixedRailOrientation_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// This is the only non-obsolete way to set the rail orientation. Callers with a
        /// FixedConveyorRailOrientation value cast it to int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailOrientation_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FixedRailOrientation_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// This setter takes the enum type, and no long-id version of it exists. Moving to long ids
        /// therefore also means switching to the int-valued setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FixedRailOrientation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FixedRailOrientation(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation value);
        
        /// <summary>
        /// Sets the conveyor wideness from an int value, using int ids. Like rail orientation, the
        /// wideness cannot be read back through this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorWideness_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorWideness_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// This is the current wideness setter, taking long ids and an int value. ConveyorWideness
        /// values must be cast to int before the call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorWideness_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorWideness_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Takes the ConveyorWideness enum directly and int ids only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorWideness")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorWideness(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness value);
        
        /// <summary>
        /// Sets the conveyor mode from an int, using int ids. No get_ConveyorMode operation exists
        /// in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorMode_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The non-obsolete mode setter. A ConveyorMode value is cast to int for the value
        /// argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// This mode setter takes the ConveyorMode enum and exists only with int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode value);
        
        /// <summary>
        /// Has the same parameters and return type as get_InputConveyorExtension. Only the
        /// operation Name tells the two apart on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtensionNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the input conveyor extension of the addressed object as a ConveyorExtension data
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtension(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The value is nullable, so a caller can send no value at all.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputConveyorExtension(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Has the same parameter types as set_InputConveyorExtension, so only the explicit Name
        /// keeps the two apart. The argument is named as an OID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputConveyorExtensionRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// The return type is a non-nullable int, so this getter cannot report "no reference" as
        /// null even though the setters accept null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InputConveyorExtensionRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The long-id form of the `Ni` getter for the input extension.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtensionNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The long-id getter for the input extension data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_InputConveyorExtension_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The value widens to Nullable&lt;long&gt;, so the setter can take any reference that fits
        /// in a long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputConveyorExtension_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// The long-id reference setter for the input side. A null nCouplerOid is allowed by the
        /// signature.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorExtensionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a long. An OID such as 3000000000 exceeds int.MaxValue (2147483647), so only the
        /// _Long operations can carry it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorExtensionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The output-side counterpart of get_InputConveyorExtensionNi, separated from
        /// get_OutputConveyorExtension only by its Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtensionNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the output conveyor extension as a ConveyorExtension, addressed by int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtension(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sets the output extension from a nullable int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtension")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputConveyorExtension(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Has the same parameter types as set_OutputConveyorExtension, and the Name distinguishes
        /// the two operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputConveyorExtensionRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// A non-nullable int return, so an absent output reference cannot come back as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_OutputConveyorExtensionRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The long-id `Ni` getter for the output extension.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtensionNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The long-id getter returning the output extension data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension get_OutputConveyorExtension_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The long-id setter for the output extension, taking a nullable long value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtension_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputConveyorExtension_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// The long-id setter for the output reference, which accepts a null nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorExtensionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns the output reference as a long, which is needed for OIDs above int.MaxValue.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorExtensionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_OutputConveyorExtensionRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The speed is a double, and the contract states no unit. No getter for the speed exists
        /// here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorSpeed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputConveyorSpeed(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// The long-id input speed setter. The value type is unchanged from the int-id version.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorSpeed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InputConveyorSpeed_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Sets the output speed with int ids. This is write-only, like the input speed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorSpeed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputConveyorSpeed(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// The current output speed setter, taking long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorSpeed_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OutputConveyorSpeed_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// The `Ni` getter for the static station conveyor system, addressed by int ids. It has the
        /// same signature as the getter below and is told apart only by Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystemNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the linked StaticStationConveyorSystem data contract, the same kind of object
        /// that CreateInitialized takes as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystem(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Links a static station conveyor system by a nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticStationConveyorSystem(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Has the same parameter types as set_StaticStationConveyorSystem, so only the Name
        /// separates them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticStationConveyorSystemRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns an int that cannot be null, so this getter cannot report the absence of a link
        /// as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_StaticStationConveyorSystemRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The long-id `Ni` getter for the static station conveyor system.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystemNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The long-id getter returning the StaticStationConveyorSystem data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystem_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem get_StaticStationConveyorSystem_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The long-id setter taking a nullable long value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystem_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticStationConveyorSystem_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// The long-id reference setter, which accepts a null nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticStationConveyorSystemRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticStationConveyorSystemRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns the static system reference as a long, completing the long-id set that replaces
        /// the obsolete int operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticStationConveyorSystemRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_StaticStationConveyorSystemRef_Long(long nOid, long nParentId, long nServerId);
    }
}

#pragma warning restore 1591
