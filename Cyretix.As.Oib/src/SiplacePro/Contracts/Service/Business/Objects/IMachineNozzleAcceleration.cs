/*
 * Declares a WCF service contract for creating, reloading and editing MachineNozzleAcceleration
 * objects held by the service, with data travelling as the MachineNozzleAcceleration data
 * contract. Apart from the creation calls, a caller names the object on every call by object id,
 * parent id and server id, so no call depends on a current object chosen earlier. Most operations
 * appear twice: an obsolete int-id form and a _Long form taking long ids. Besides boolean
 * switches, the contract exposes a nozzle orientation angle in three shapes: a plain double, a
 * double in degrees, and a string.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;

    
    /// <summary>
    /// Sessions are mandatory for this contract, so a binding without session support fails when
    /// the channel opens. The namespace feeds the default action of every operation, and changing
    /// it breaks existing clients.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMa" +
        "chineNozzleAcceleration")]
    public interface IMachineNozzleAcceleration : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The six nullable flags match the UseMax setters below by name, and any of them may be
        /// passed as null. UseForPlacement, UseForElectricalMeasuring and the orientation settings
        /// have no parameter here, so they must come from CreateWithInitialData or their own
        /// setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration CreateInitialized(System.Nullable<bool> bUseMaxX, System.Nullable<bool> bUseMaxY, System.Nullable<bool> bUseMaxZUp, System.Nullable<bool> bUseMaxZDown, System.Nullable<bool> bUseMaxDP, System.Nullable<bool> bUseMaxStar);
        
        /// <summary>
        /// Int-id reload, marked obsolete in favour of Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the whole object state as a data contract. The boolean switches have setters
        /// only in this contract, so this is how a client reads them back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The first form takes the association as a typed AssociationId, while the _Int forms take
        /// it as a plain int. None of the three returns a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given on this or the next operation, so WCF uses the method names as the
        /// operation names on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long-id form of the int association call, with the association id still an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create needs no arguments and returns the new object's data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration Create();
        
        /// <summary>
        /// The passed data contract supplies every field at once, including those CreateInitialized
        /// cannot set.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MachineNozzleAcceleration dcInitializeData);
        
        /// <summary>
        /// Each setter writes one value of the addressed object and returns nothing. Because
        /// IsOneWay is not set, the caller still waits for the reply and receives any
        /// SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseMaxX(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Long-id form; prefer it, as the int form is obsolete and cannot address ids above int
        /// range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxX_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Same pattern as UseMaxX for the Y switch.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseMaxY(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxY_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// ZUp and ZDown are separate switches, each set on its own call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxZUp")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseMaxZUp(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxZUp_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxZUp_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// The ZDown switch, independent of ZUp.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxZDown")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseMaxZDown(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxZDown_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxZDown_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// UseMaxDP follows the same int/long pattern as the other UseMax setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxDP")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseMaxDP(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxDP_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxDP_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// UseMaxStar is the last of the six flags that CreateInitialized also accepts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxStar")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseMaxStar(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseMaxStar_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseMaxStar_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// This switch, like UseForElectricalMeasuring, has no CreateInitialized parameter, so it
        /// is set only here or through CreateWithInitialData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseForPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseForPlacement(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseForPlacement_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseForPlacement_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Another switch settable only after creation or through CreateWithInitialData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseForElectricalMeasuring")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseForElectricalMeasuring(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseForElectricalMeasuring_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseForElectricalMeasuring_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// This switch is set apart from the angle values below, and the contract does not tie them
        /// together. A caller changing the orientation may therefore need to send both the switch
        /// and an angle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseSpecificNozzleOrientation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseSpecificNozzleOrientation(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_UseSpecificNozzleOrientation_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseSpecificNozzleOrientation_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Unlike the Degrees pair below, this angle has no getter and its unit is not named in the
        /// contract. Its stored value can be read back only through Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SpecificNozzleOrientationAngle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_SpecificNozzleOrientationAngle(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SpecificNozzleOrientationAngle_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SpecificNozzleOrientationAngle_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// One of the few getters in the contract: it returns a single double for the addressed
        /// object without fetching the whole data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SpecificNozzleOrientationAngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double get_SpecificNozzleOrientationAngleDegrees(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id getter for the angle in degrees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SpecificNozzleOrientationAngleDegrees_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SpecificNozzleOrientationAngleDegrees_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes the angle in degrees; the contract states nothing about its allowed range or how
        /// it relates to the plain angle setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SpecificNozzleOrientationAngleDegrees")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_SpecificNozzleOrientationAngleDegrees(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Long-id setter for the angle in degrees.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SpecificNozzleOrientationAngleDegrees_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SpecificNozzleOrientationAngleDegrees_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Returns the orientation angle as a string. The contract defines neither its format nor
        /// its link to the numeric forms, so a caller should not derive one from the other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleOrientationAngleString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_NozzleOrientationAngleString(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of the string getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleOrientationAngleString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_NozzleOrientationAngleString_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The value is a reference type and may arrive as null. The only declared way for the
        /// service to reject a value is SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleOrientationAngleString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleOrientationAngleString(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Long-id form of the string setter, with the same fault as the int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleOrientationAngleString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzleOrientationAngleString_Long(long nOid, long nParentId, long nServerId, string value);
    }
}
