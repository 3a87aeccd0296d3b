/*
 * Declares sessionful WCF service contracts through which clients load, create and edit individual
 * business objects on a server, with one interface for each kind of object. Nearly every operation
 * names its target object with the same three integers: nOid, nParentId and nServerId. A client
 * that has an object's triple passes it back on every later call. Property reads and writes are
 * split into separate get_ and set_ operations. List-valued members get Add, Remove and Clear
 * operations, and some also get Swap and Move, so that the object is edited in place on the server
 * without sending a whole data contract. Every contract uses SessionMode.Required, so it can only
 * be hosted or called over a binding that supports sessions. Every operation except the two
 * IFeederDivision reads declares the interface fault type as a typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    
    
    /// <summary>
    ///    Business object ElectricalEntityResistor
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IElectricalEntityResistor")]
    public interface IElectricalEntityResistor
    {
        /// <summary>
        /// Reload takes only the identifying triple and no client data, so it returns the server's
        /// current state of the object as a new data contract, with nothing merged from the
        /// caller's copy.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Marked Obsolete, so compiling a caller against this method raises a warning, but WCF
        /// still publishes it under the operation name AssociationChanged. It carries the
        /// association as the AssociationId data type, while AssociationChanged_Int below carries
        /// the same kind of argument as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged"), System.Obsolete()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so WCF uses the method name AssociationChanged_Int on the wire, which
        /// keeps it distinct from AssociationChanged. Operation names within one contract must be
        /// unique, and renaming either method changes the contract that clients are bound to.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Create takes no identifying triple, unlike the per-object operations, so it acts on no
        /// existing object and returns the new one as a data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor Create();
        
        /// <summary>
        /// Sends a whole data contract of the same type that Reload returns as the starting values,
        /// which sets them in one call instead of a Create followed by separate set_ operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor dcInitializeData);
    }
    
    /// <summary>
    ///    Business object ElectricalMeasuringCapabilities
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IElectricalMeasuringCapabilities")]
    public interface IElectricalMeasuringCapabilities
    {
        /// <summary>
        /// Same Reload shape as the resistor contract, but it returns this contract's own data
        /// type, so client and service must agree on that type for each interface separately.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete here as in every contract in this namespace; new callers compile without a
        /// warning only by using AssociationChanged_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged"), System.Obsolete()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// This contract has no CreateInitialized, so a new object is obtained only through Create
        /// or CreateWithInitialData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities dcInitializeData);
        
        /// <summary>
        /// Adds an entry to the Capabilities collection under key1. value1 is nullable, so an entry
        /// can be sent with no value, and the contract does not define the result when key1 is
        /// already present.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Capabilities_IntAdd(int nOid, int nParentId, int nServerId, int key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Removes the Capabilities entry by its key1, not by position, unlike the index-based
        /// Remove operations on the sequence lists further down.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Capabilities_IntRemove(int nOid, int nParentId, int nServerId, int key1);
        
        /// <summary>
        /// Empties the identified object's whole Capabilities collection in one call, with only the
        /// triple sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Capabilities_IntClear(int nOid, int nParentId, int nServerId);
    }
    
    /// <summary>
    ///    Business object ElectricalMeasuringCapability
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IElectricalMeasuringCapability")]
    public interface IElectricalMeasuringCapability
    {
        /// <summary>
        /// Within this contract there are no property setters or collection operations, so the only
        /// ways to change values are AssociationChanged_Int and creating a new object with
        /// CreateWithInitialData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged"), System.Obsolete()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability Create();
        
        /// <summary>
        /// The argument is a full ElectricalMeasuringCapability data contract, which is the same
        /// type Reload and Create return, so a reloaded object can serve as the template for a new
        /// one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability dcInitializeData);
    }
    
    /// <summary>
    ///    Business object ElectricalVerificationHandling
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IElectricalVerificationHandling")]
    public interface IElectricalVerificationHandling
    {
        /// <summary>
        /// The returned data contract carries the verification settings that the set_ operations
        /// below change one at a time on the server.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged"), System.Obsolete()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling dcInitializeData);
        
        /// <summary>
        /// Writes a single bool to the identified object; each set_ operation changes one property
        /// and returns nothing, so the caller needs Reload to see the resulting state.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VerifyPeriodically")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerifyPeriodically(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Takes a plain int, and the contract fixes no unit or range for the period.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VerificationPeriod")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerificationPeriod(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets a bool flag on the object; like the other setters it sends no copy of the rest of
        /// the object, so other properties on the server stay as they are.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VerifySequential")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerifySequential(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// This flag and the following reject-bin flag are separate operations, so setting both
        /// takes two round trips, and a failure in the second leaves the first already applied.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DiscardGrayZoneComponents")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DiscardGrayZoneComponents(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DisposeGrayZoneComponentsInRejectBin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DisposeGrayZoneComponentsInRejectBin(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Reads the verification sequence as one string, alongside the operations below that edit
        /// it element by element; the contract does not define the string's format.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_VerificationSequenceString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_VerificationSequenceString(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Writes the verification sequence back as a single string in one call, as an alternative
        /// to the element-wise Add, Remove, Swap and Move operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VerificationSequenceString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerificationSequenceString(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Adds one int value to the sequence and returns nothing; VerificationSequenceAdd2 takes
        /// the same arguments but returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceAdd(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Removes by the position nIndex, so after a removal the positions of later elements that
        /// a client holds may no longer match the server's list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Clears the whole sequence; a later get_VerificationSequenceString call reads it back
        /// after the change.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Exchanges the elements addressed by nKey1 and nKey2. For example, swapping 0 and 2 in
        /// the sequence 5, 7, 9 gives 9, 7, 5 if the keys are positions.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves the element at nKeyFrom to nKeyTo, which changes order without removing and
        /// re-adding the value and so needs only one call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Has its own operation name, VerificationSequenceAdd2, so it can coexist with
        /// VerificationSequenceAdd. Its only difference in signature is the int result returned to
        /// the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int VerificationSequenceAdd2(int nOid, int nParentId, int nServerId, int value);
    }
    
    /// <summary>
    ///    Business object ExternalLink
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IExternalLink")]
    public interface IExternalLink
    {
        /// <summary>
        /// ExternalLink is the smallest editable contract here: the common operations plus two
        /// string setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged"), System.Obsolete()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dcInitializeData);
        
        /// <summary>
        /// Sends a string description for the identified object. This contract has no get_
        /// operations, so values are read only through Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Description")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Description(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Sets the external reference string, and the contract puts no format or length rule on
        /// it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ExternalReference")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ExternalReference(int nOid, int nParentId, int nServerId, string value);
    }
    
    /// <summary>
    /// This contract has no summary, no Create or Reload and no fault contracts. Its two operations
    /// only read a Table for the identified object, and faults they raise are not declared as the
    /// typed interface fault.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IFeederDivision")]
    public interface IFeederDivision
    {
        /// <summary>
        /// Same arguments and return type as get_Table, differing only in the
        /// ReferencePreservingDataContractFormat attribute that the serialization library supplies.
        /// The two operations keep separate explicit names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Carries no serializer attribute, so its Table result uses WCF's default data contract
        /// serialization.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Table")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table(int nOid, int nParentId, int nServerId);
    }
    
    /// <summary>
    ///    Business object FeederInventory
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IFeederInventory")]
    public interface IFeederInventory
    {
        /// <summary>
        /// Takes no arguments like Create, and both return a new FeederInventory data contract; the
        /// contract does not show how their results differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory CreateInitialized();
        
        /// <summary>
        /// Acts on an existing inventory identified by the triple and takes an array of feeder type
        /// identities. Its wire name is the method name, and the contract sets no rule for an empty
        /// array or repeated ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CreateInventories(int nOid, int nParentId, int nServerId, int[] identitiesFeederTypes);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged"), System.Obsolete()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory dcInitializeData);
        
        /// <summary>
        /// The feeder type is nullable, so null can be sent, and the bool result for null is
        /// defined only by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederTypeInInventory(int nOid, int nParentId, int nServerId, System.Nullable<int> ifeederType);
        
        /// <summary>
        /// Adds a nullable int value to the FeederInventoryData list of the identified inventory.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Removes by position nIndex, whereas Swap and Move below address elements by key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Empties the inventory's data list; IsFeederTypeInInventory calls made afterwards run
        /// against the emptied list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Exchanges two elements of the inventory data list addressed by nKey1 and nKey2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves one element from nKeyFrom to nKeyTo in a single call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
    
    /// <summary>
    ///    Business object FeederInventoryData
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IFeederInventoryData")]
    public interface IFeederInventoryData
    {
        /// <summary>
        /// objFeederType is a required int, while nQuantity and bUseAsAlternativeFeederType are
        /// nullable, so a client may send those two as null when creating the object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData CreateInitialized(System.Nullable<int> nQuantity, int objFeederType, System.Nullable<bool> bUseAsAlternativeFeederType);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged"), System.Obsolete()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData dcInitializeData);
        
        /// <summary>
        /// Turns nGroupId into a string for the identified object. No Name is given, so the method
        /// name ToGroupName is the operation name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string ToGroupName(int nOid, int nParentId, int nServerId, int nGroupId);
        
        /// <summary>
        /// Takes a non-nullable int, whereas CreateInitialized accepts a nullable quantity, so this
        /// setter cannot send null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Quantity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Quantity(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The feeder type is nullable here, so a null can be written after creation, even though
        /// CreateInitialized requires a non-null int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FeederType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FeederType(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Writes a plain bool; CreateInitialized accepts the same flag as nullable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseAsAlternativeFeederType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseAsAlternativeFeederType(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Reads back a name string, whereas set_FeederType writes an int identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FeederTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_FeederTypeName(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the group as a string; this contract has no setter for it, and ToGroupName maps
        /// a group id to a name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Group")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Group(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Priority is read-only through this contract: there is no set_Priority and it is not a
        /// CreateInitialized argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Priority")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Priority(int nOid, int nParentId, int nServerId);
    }
}
