/*
 * Declares four WCF service contracts through which a client works on server-held business
 * objects: electrical verification handling, external links, feeder divisions and feeder
 * inventories. Each contract requires a session, so calls on one channel share server-side session
 * state, and the contracts can't be used over a binding without session support. Apart from the
 * create calls, every operation names its target by an object id, a parent id and a server id.
 * Each comes as a pair: an obsolete int form and a long form, whose explicit Name carries a _Long
 * suffix because a WCF contract can't expose two operations under one wire name. For example, an
 * object id of 3,000,000,000 is above int.MaxValue (2,147,483,647), so only the long forms can
 * reach it, while list indexes and keys stay int in both forms. Three contracts inherit
 * IChannelPing and declare SiplaceProInterfaceFault on each operation; IFeederDivision does
 * neither, so its table getters promise no typed fault detail.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// Service interface (ElectricalVerificationHandling).
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IElectricalVerificationHandling")]
    public interface IElectricalVerificationHandling : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        // 
        // Add default methods of base type
        // 
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling Reload(int nOid, int nParentId, int nServerId);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message, and with no long counterpart that takes an AssociationId, so
        /// callers move to AssociationChanged_Int or AssociationChanged_Int_Long below, which pass
        /// the association as a plain int. Attribute order has no effect in C#, so Obsolete
        /// standing before OperationContract changes nothing. This operation keeps the wire name
        /// AssociationChanged through its explicit Name. The two int-taking variants set no Name
        /// and are exposed under their method names, which keeps all three distinct on the wire.
        /// Renaming any of them breaks clients built against the current contract.
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        //Additional overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no object id, parent id or server id, so it is the one operation here that doesn't
        /// need an existing object's identifying triple. Anything later calls such as Reload_Long
        /// or the setters need must come from the returned data contract. With no id to widen, it
        /// has no int and long pair. Like the other operations in this contract, it lets a client
        /// catch failures as a typed SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling Create();
        
        /// <summary>
        /// Takes a data contract of the same type it returns, so a caller can fill it in and send
        /// it in one call instead of calling Create and then the setters one by one. The signature
        /// alone doesn't fix which of the supplied fields end up on the new object. Its explicit
        /// Name keeps it apart from Create on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalVerificationHandling dcInitializeData);
        
        // 
        // Add object specific method declarations.
        // 
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="set_VerifyPeriodically")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_VerifyPeriodically(int nOid, int nParentId, int nServerId, bool value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="set_VerifyPeriodically_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerifyPeriodically_Long(long nOid, long nParentId, long nServerId, bool value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="set_VerificationPeriod")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_VerificationPeriod(int nOid, int nParentId, int nServerId, int value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="set_VerificationPeriod_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerificationPeriod_Long(long nOid, long nParentId, long nServerId, int value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="set_VerifySequential")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_VerifySequential(int nOid, int nParentId, int nServerId, bool value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="set_VerifySequential_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerifySequential_Long(long nOid, long nParentId, long nServerId, bool value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="set_DiscardGrayZoneComponents")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_DiscardGrayZoneComponents(int nOid, int nParentId, int nServerId, bool value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="set_DiscardGrayZoneComponents_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DiscardGrayZoneComponents_Long(long nOid, long nParentId, long nServerId, bool value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="set_DisposeGrayZoneComponentsInRejectBin")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_DisposeGrayZoneComponentsInRejectBin(int nOid, int nParentId, int nServerId, bool value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="set_DisposeGrayZoneComponentsInRejectBin_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DisposeGrayZoneComponentsInRejectBin_Long(long nOid, long nParentId, long nServerId, bool value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="get_VerificationSequenceString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_VerificationSequenceString(int nOid, int nParentId, int nServerId);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="get_VerificationSequenceString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_VerificationSequenceString_Long(long nOid, long nParentId, long nServerId);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="set_VerificationSequenceString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_VerificationSequenceString(int nOid, int nParentId, int nServerId, string value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="set_VerificationSequenceString_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerificationSequenceString_Long(long nOid, long nParentId, long nServerId, string value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int VerificationSequenceAdd2(int nOid, int nParentId, int nServerId, int value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long VerificationSequenceAdd2_Long(long nOid, long nParentId, long nServerId, int value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationSequenceAdd(int nOid, int nParentId, int nServerId, int value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceAdd_Long(long nOid, long nParentId, long nServerId, int value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationSequenceRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationSequenceClear(int nOid, int nParentId, int nServerId);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceClear_Long(long nOid, long nParentId, long nServerId);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationSequenceSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationSequenceMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="VerificationSequenceMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationSequenceMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
    
    
    /// <summary>
    /// Service interface (ExternalLink).
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IExternalLink")]
    public interface IExternalLink : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        // 
        // Add default methods of base type
        // 
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink Reload(int nOid, int nParentId, int nServerId);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Same obsolete, message-less shape as in the verification contract, with the same wire
        /// name AssociationChanged. It doesn't clash with that contract because WCF builds each
        /// default action from the contract namespace, the contract name and the operation name.
        /// Each contract here carries its own namespace URI, assembled from two string literals at
        /// compile time. Changing that URI or this Name alters the action and breaks existing
        /// clients.
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        //Additional overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Returns a new ExternalLink data contract without taking an identifying triple. Editing
        /// the object afterwards uses set_Description_Long and set_ExternalReference_Long, the only
        /// per-object changes this contract declares, each called with the object's triple. The
        /// contract declares no getter for either value, so reading them back goes through
        /// Reload_Long, which returns the whole data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink Create();
        
        /// <summary>
        /// Lets a caller supply the initial ExternalLink data in one call. Setting both description
        /// and external reference on a new object takes one call here, against three for Create
        /// followed by the two _Long setters, each a separate round trip within the session.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dcInitializeData);
        
        // 
        // Add object specific method declarations.
        // 
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="set_Description")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Description(int nOid, int nParentId, int nServerId, string value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="set_Description_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Description_Long(long nOid, long nParentId, long nServerId, string value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="set_ExternalReference")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ExternalReference(int nOid, int nParentId, int nServerId, string value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="set_ExternalReference_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ExternalReference_Long(long nOid, long nParentId, long nServerId, string value);
    }
    
    
    /// <summary>
    /// Service interface (FeederDivision).
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IFeederDivision")]
    public interface IFeederDivision {
        
        // 
        // Add object specific method declarations.
        // 
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="get_TableNi")]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi(int nOid, int nParentId, int nServerId);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="get_TableNi_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi_Long(long nOid, long nParentId, long nServerId);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="get_Table")]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table(int nOid, int nParentId, int nServerId);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="get_Table_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table_Long(long nOid, long nParentId, long nServerId);
    }
    
    
    /// <summary>
    /// Service interface (FeederInventory).
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IFeederInventory")]
    public interface IFeederInventory : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        // 
        // Add object specific instantiation methods.
        // 
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory CreateInitialized();
        
        // 
        // Add object specific method declarations.
        // 
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void CreateInventories(int nOid, int nParentId, int nServerId, int[] identitiesFeederTypes);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CreateInventories_Long(long nOid, long nParentId, long nServerId, long[] identitiesFeederTypes);
        
        // 
        // Add default methods of base type
        // 
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory Reload(int nOid, int nParentId, int nServerId);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// In this contract the default methods come after CreateInitialized and CreateInventories.
        /// Declaration order in an interface affects neither the wire names nor dispatch, so moving
        /// these declarations is harmless as long as names and attributes stay the same. As in the
        /// other contracts, this form takes an AssociationId, has no message and no long
        /// counterpart, and the int-based AssociationChanged_Int_Long below is the one taking long
        /// ids.
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        //Additional overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Parameterless and returning a FeederInventory, just like CreateInitialized above. The
        /// two signatures are identical, so nothing in this contract distinguishes their results;
        /// only the server's behaviour separates them. CreateInventories_Long then works on an
        /// existing inventory named by its triple and takes a long[] of identities. The obsolete
        /// form takes int[], so an identity above int.MaxValue can only be sent through the long
        /// form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory Create();
        
        /// <summary>
        /// Sends a filled-in FeederInventory and returns one of the same type, under a wire name
        /// distinct from Create and CreateInitialized. In the operations below,
        /// IsFeederTypeInInventory and FeederInventoryDataAdd take a nullable id, so callers can
        /// send null there. The remove, swap and move calls address entries by int index or key
        /// even in their _Long forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventory dcInitializeData);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool IsFeederTypeInInventory(int nOid, int nParentId, int nServerId, System.Nullable<int> ifeederType);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederTypeInInventory_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> ifeederType);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void FeederInventoryDataAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void FeederInventoryDataRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void FeederInventoryDataClear(int nOid, int nParentId, int nServerId);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataClear_Long(long nOid, long nParentId, long nServerId);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void FeederInventoryDataSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        //Overloads: OID of type int
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void FeederInventoryDataMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        //Overloads: OID of type long
        [System.ServiceModel.OperationContractAttribute(Name="FeederInventoryDataMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void FeederInventoryDataMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
