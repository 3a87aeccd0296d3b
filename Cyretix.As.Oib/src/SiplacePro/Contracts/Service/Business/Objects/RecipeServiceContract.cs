#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// The service contract interface for the class 'Recipe'.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Obje" +
        "cts/IRecipe", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IRecipe : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// IRecipe inherits IChannelPing, so any implementation must also implement that
        /// interface's members. This operation is Obsolete with no message and has no long-OID twin
        /// in this contract, so callers get a bare build warning and no named replacement. The
        /// explicit Name fixes the wire operation name apart from the C# method name: renaming the
        /// method leaves clients working, while changing the Name string breaks them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AsNamedObjectBase")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBase(int nOid);
        
        /// <summary>
        /// Ni variant of the operation above with its own wire name. Its signature is identical to
        /// get_AsNamedObjectBase, so the two differ only in what the service does with the request,
        /// which this contract does not express.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AsNamedObjectBaseNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
        
        /// <summary>
        /// First of the int/long pairs. The int form stays callable but is flagged Obsolete with a
        /// message steering callers to the long overload, here get_LotSize_Long. An int OID can
        /// carry ids only up to 2,147,483,647, while the long form reaches
        /// 9,223,372,036,854,775,807.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LotSize")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LotSize(int nOid);
        
        /// <summary>
        /// Long-OID twin; the _Long suffix in the Name keeps the wire name distinct from
        /// get_LotSize. Only the id widens: the lot size itself still comes back as an int in both
        /// forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LotSize_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_LotSize_Long(long nOid);
        
        /// <summary>
        /// Returns a PrinterBoard data contract. PrinterBoard has a plain, an Ni and a Ref getter,
        /// each with int and long forms, and the PrinterBoard2 family below mirrors that set of six
        /// operations exactly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoard")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoard(int nOid);
        
        /// <summary>
        /// Long form of the PrinterBoard getter. Clients built against the int operation keep
        /// working because both wire names exist side by side in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoard_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoard_Long(long nOid);
        
        /// <summary>
        /// Second-board counterpart of get_PrinterBoard, returning the same PrinterBoard data
        /// contract type under its own wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoard2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoard2(int nOid);
        
        /// <summary>
        /// Long-OID form of the second-board getter; both the PrinterBoard2 getters and setters
        /// follow the same int-to-long migration as the first board.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoard2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoard2_Long(long nOid);
        
        /// <summary>
        /// Ni variant for the second board. As with the other Ni pairs, the signature matches the
        /// plain getter, so only the wire name selects the behaviour.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoard2Ni")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoard2Ni(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoard2Ni_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoard2Ni_Long(long nOid);
        
        /// <summary>
        /// Ref getters return an id rather than a data contract. The int form returns an int, so it
        /// can only report a referenced id that fits in 32 bits; the long form below returns a
        /// long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoard2Ref")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PrinterBoard2Ref(int nOid);
        
        /// <summary>
        /// Returns a long, which matches the Nullable&lt;long&gt; argument of
        /// set_PrinterBoard2Ref_Long, so a value read here can be passed back to that setter
        /// without conversion.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoard2Ref_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_PrinterBoard2Ref_Long(long nOid);
        
        /// <summary>
        /// Ni getter for the first printer board, parallel to get_PrinterBoard2Ni above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoardNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoardNi(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoardNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoardNi_Long(long nOid);
        
        /// <summary>
        /// Int-returning Ref getter for the first printer board; same 32-bit limit on the returned
        /// id as get_PrinterBoard2Ref.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoardRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PrinterBoardRef(int nOid);
        
        /// <summary>
        /// Long-returning Ref getter, the form to use when ids may exceed the int range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoardRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_PrinterBoardRef_Long(long nOid);
        
        /// <summary>
        /// PrinterSetup follows the plain / Ni / Ref getter pattern of PrinterBoard, but there is
        /// only one instance of it, with no PrinterSetup2 family in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterSetup")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup get_PrinterSetup(int nOid);
        
        /// <summary>
        /// Long form of the PrinterSetup getter, returning a PrinterSetup data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterSetup_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup get_PrinterSetup_Long(long nOid);
        
        /// <summary>
        /// Ni variant for PrinterSetup, same signature as the plain getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterSetupNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup get_PrinterSetupNi(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterSetupNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup get_PrinterSetupNi_Long(long nOid);
        
        /// <summary>
        /// Int-returning Ref getter for PrinterSetup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterSetupRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PrinterSetupRef(int nOid);
        
        /// <summary>
        /// Long-returning Ref getter for PrinterSetup; pairs with set_PrinterSetupRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterSetupRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_PrinterSetupRef_Long(long nOid);
        
        /// <summary>
        /// Returns an OptimizationLinks data contract. The id parameter is named nRecipeOid here
        /// rather than nOid; only the name differs, since parameter names do not form part of the
        /// operation's wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GetNormalizedBoardContent")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks GetNormalizedBoardContent(int nRecipeOid);
        
        /// <summary>
        /// Long form of GetNormalizedBoardContent, returning the same OptimizationLinks type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GetNormalizedBoardContent_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks GetNormalizedBoardContent_Long(long nRecipeOid);
        
        /// <summary>
        /// Returns a Recipe as the reply's return value and an OptimizationLinks through the out
        /// parameter; WCF carries out parameters back in the same reply message, so both arrive in
        /// one round trip. It exists only in long-OID form and carries no FaultContract attribute,
        /// so the typed interface fault is not listed in this operation's metadata.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadAndGetNormalizedBoardData")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe LoadAndGetNormalizedBoardData(long nOid, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks optimizationLinks);
        
        /// <summary>
        /// Setters take the object id first and the new value second. IsOneWay is not set, so these
        /// void operations are still request-reply: the client blocks until the service answers and
        /// receives any declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LotSize")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LotSize(int nOid, int value);
        
        /// <summary>
        /// Long-OID setter for the lot size; the value stays an int in both forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LotSize_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LotSize_Long(long nOid, int value);
        
        /// <summary>
        /// The new value is a nullable int id, so a caller may send null. This contract does not
        /// say what null means, so that is decided by the implementing service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoard")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterBoard(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// The long form widens both the recipe OID and the nullable value to long, matching the id
        /// width returned by the long Ref getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoard_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterBoard_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Second-board setter, parallel to set_PrinterBoard with the same nullable int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoard2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterBoard2(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form for the second board; both arguments are 64-bit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoard2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterBoard2_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Ref setters take the new target id under the name nCouplerOid. Their shape matches the
        /// plain setters exactly, so only the wire name tells set_PrinterBoard2 and
        /// set_PrinterBoard2Ref apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoard2Ref")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterBoard2Ref(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long-OID Ref setter for the second board; takes a Nullable&lt;long&gt; target id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoard2Ref_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterBoard2Ref_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Ref setter for the first board, int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoardRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterBoardRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Ref setter for the first board, long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoardRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterBoardRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// The side is sent as a raw int, and the contract expresses no range for it, so any int
        /// passes at the contract level and validation, if any, happens in the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoardSide_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterBoardSide_Int(int nOid, int value);
        
        /// <summary>
        /// Long-OID form; the side value remains an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoardSide_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterBoardSide_Int_Long(long nOid, int value);
        
        /// <summary>
        /// Side setter for the second board, same raw-int argument as the first.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoardSide2_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterBoardSide2_Int(int nOid, int value);
        
        /// <summary>
        /// Long-OID form of the second-board side setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoardSide2_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterBoardSide2_Int_Long(long nOid, int value);
        
        /// <summary>
        /// PrinterSetup setter taking a nullable int id, like set_PrinterBoard.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterSetup")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterSetup(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of the PrinterSetup setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterSetup_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterSetup_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Ref setter for PrinterSetup, int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterSetupRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterSetupRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Ref setter for PrinterSetup, long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterSetupRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterSetupRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Loads by a path name string rather than an id, so there is no int/long pair here. The C#
        /// overload Load(int) further down shares the method name and is kept apart on the wire by
        /// its Name LoadFromId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe Load(string strPathName);
        
        /// <summary>
        /// LoadNi(string) pairs with the LoadNi(int) overload in the same way, whose wire name is
        /// LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe LoadNi(string strPathName);
        
        /// <summary>
        /// C# overload of Load taking an int id. Without the distinct Name, the contract would hold
        /// two operations called Load and WCF would reject the contract when the service or proxy
        /// is built.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe Load(int nOid);
        
        /// <summary>
        /// The long form is a separately named method, Load_Long, exposed as LoadFromId_Long, so
        /// the C# name and the wire name differ here; clients using generated proxies see the wire
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe Load_Long(long nOid);
        
        /// <summary>
        /// Ni overload taking an int id, exposed as LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe LoadNi(int nOid);
        
        /// <summary>
        /// Long-OID Ni load, exposed as LoadFromIdNi_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe LoadNi_Long(long nOid);

        /// <summary>
        /// Batch load: takes a list of ids and returns a dictionary keyed by long. No Name is
        /// given, so the wire name is the method name. A Dictionary cannot hold duplicate keys, so
        /// repeated ids in the list can yield at most one entry each; the contract does not state
        /// how ids with no recipe are reported.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

        /// <summary>
        /// Creates a Recipe in the folder given by id and returns it. The overloads below add a
        /// name and then a name plus user text, each under its own wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// Long-OID form of folder creation; only the folder id widens.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Creation with both name and user text, int folder id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Long folder-id form of creation with name and user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Creation with a name only, int folder id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Long folder-id form of creation with a name only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Identity-returning counterparts of the CreateFromFolder family: same argument variants,
        /// but the reply is an Identity data contract instead of a full Recipe.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// Long folder-id form returning an Identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Identity creation with name and user text, int folder id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Long folder-id form of identity creation with name and user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Identity creation with a name only, int folder id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Long folder-id form of identity creation with a name only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// Deletes by an Identity data contract rather than by OID, exposed as DeleteFromIdentity.
        /// It is Obsolete with no message, and no other delete operation appears in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

        /// <summary>
        /// Takes an id and a comparison value nCompare and returns a bool. No Name is set, so the
        /// wire name is the method name, which works because the int and long forms have distinct
        /// method names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool DoesPCBCountMatch(int nOid, int nCompare);
        
        /// <summary>
        /// Long-OID form; nCompare stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool DoesPCBCountMatch_Long(long nOid, int nCompare);

        /// <summary>
        /// Exists only in long-OID form, so there is no int operation to move away from.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool HasOptimizationResults_Long(long nOid);
        
        /// <summary>
        /// Returns a double; the contract fixes no unit for the value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetProductionTime(int nOid);
        
        /// <summary>
        /// Long-OID form of GetProductionTime.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetProductionTime_Long(long nOid);
        
        /// <summary>
        /// Returns a double; as with production time, no unit is stated in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetPlacementRate(int nOid);
        
        /// <summary>
        /// Long-OID form of GetPlacementRate.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetPlacementRate_Long(long nOid);
        
        /// <summary>
        /// Returns nothing directly: pdX, pdY, pdZ and pbReturn all travel back as out parameters
        /// in the reply, and bRightSideFixed is the only input besides the id. pbReturn is a
        /// separate bool result alongside the three doubles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetPCBOffsetToPlacementNest(int nOid, bool bRightSideFixed, out double pdX, out double pdY, out double pdZ, out bool pbReturn);

        /// <summary>
        /// Long-OID form with the same four out parameters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetPCBOffsetToPlacementNest_Long(long nOid, bool bRightSideFixed, out double pdX, out double pdY, out double pdZ, out bool pbReturn);

        /// <summary>
        /// Takes two independent bools after the id; the contract does not describe what happens
        /// when both are false.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllFixed(int nOid, bool bSetFeedersFixed, bool bSetComponentsFixed);
        
        /// <summary>
        /// Long-OID form of SetAllFixed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetAllFixed_Long(long nOid, bool bSetFeedersFixed, bool bSetComponentsFixed);
        
        /// <summary>
        /// Counterpart of SetAllFixed with the same argument shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllUnFixed(int nOid, bool bSetFeedersUnFixed, bool bSetComponentsUnFixed);
        
        /// <summary>
        /// Long-OID form of SetAllUnFixed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetAllUnFixed_Long(long nOid, bool bSetFeedersUnFixed, bool bSetComponentsUnFixed);
        
        /// <summary>
        /// Returns a double with no unit stated; its length counterpart follows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetCombinedBoardWidth(int nOid);
        
        /// <summary>
        /// Long-OID form of GetCombinedBoardWidth.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetCombinedBoardWidth_Long(long nOid);
        
        /// <summary>
        /// Length counterpart of GetCombinedBoardWidth, same shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetCombinedBoardLength(int nOid);
        
        /// <summary>
        /// Long-OID form of GetCombinedBoardLength.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetCombinedBoardLength_Long(long nOid);
        
        /// <summary>
        /// Takes one count as int and returns another as int; the parameter carries an l prefix
        /// although its type is int. This and the operation below run in opposite directions
        /// between boards and assembled PCBs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CalculateLotsizeAssembledPCBsFromBoard(int nOid, int lLotsizeBoards);
        
        /// <summary>
        /// Long-OID form; both counts stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CalculateLotsizeAssembledPCBsFromBoard_Long(long nOid, int lLotsizeBoards);
        
        /// <summary>
        /// Reverse direction of CalculateLotsizeAssembledPCBsFromBoard, with the same int-in,
        /// int-out shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CalculateLotsizeBoardFromAssembledPCBs(int nOid, int lLotsizeAssembledPCBs);
        
        /// <summary>
        /// Long-OID form of the reverse calculation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CalculateLotsizeBoardFromAssembledPCBs_Long(long nOid, int lLotsizeAssembledPCBs);
        
        /// <summary>
        /// ConveyorLane can be set as a raw int through the _Int operations, which have a long
        /// twin, or as the ConveyorLaneType enum, which exists only with an int OID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLane_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLane_Int(int nOid, int value);
        
        /// <summary>
        /// Long-OID form of the raw-int ConveyorLane setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLane_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorLane_Int_Long(long nOid, int value);
        
        /// <summary>
        /// Enum-typed setter. The DataContractSerializer sends enum values by member name, so a
        /// value the receiving side's enum does not define fails serialization, whereas the _Int
        /// form passes any number.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLane(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType value);

        /// <summary>
        /// Takes an int value; the contract states no unit for the cycle time.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeCycleTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RecipeCycleTime(int nOid, int value);
        
        /// <summary>
        /// Long-OID form; the value stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeCycleTime_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RecipeCycleTime_Long(long nOid, int value);

        /// <summary>
        /// Bool setter for trace generation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GenerateTraceInformation")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_GenerateTraceInformation(int nOid, bool value);
        
        /// <summary>
        /// Long-OID form of the trace setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_GenerateTraceInformation_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_GenerateTraceInformation_Long(long nOid, bool value);

        /// <summary>
        /// Takes a double; the contract puts no bounds on it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AverageUtilization")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AverageUtilization(int nOid, double value);
        
        /// <summary>
        /// Long-OID form of the utilization setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_AverageUtilization_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AverageUtilization_Long(long nOid, double value);

        /// <summary>
        /// SplitTableModeSetting follows the ConveyorLane pattern: raw-int setters with int and
        /// long forms, plus an enum-typed setter only for an int OID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SplitTableModeSetting_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting_Int(int nOid, int value);
        
        /// <summary>
        /// Long-OID raw-int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SplitTableModeSetting_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SplitTableModeSetting_Int_Long(long nOid, int value);
        
        /// <summary>
        /// Enum-typed form; carries the same by-name serialization rule as set_ConveyorLane.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SplitTableModeSetting")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SplitTableMode value);

        /// <summary>
        /// SpecialHandling exists only as raw-int setters, with no enum form in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SpecialHandling_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SpecialHandling_Int(int nOid, int value);
        
        /// <summary>
        /// Long-OID form of the SpecialHandling setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SpecialHandling_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SpecialHandling_Int_Long(long nOid, int value);
        
        /// <summary>
        /// FractionNumber and FractionCount are set by separate calls, and the contract links them
        /// in no way; each call sends one int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FractionNumber")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FractionNumber(int nOid, int value);
        
        /// <summary>
        /// Long-OID form of set_FractionNumber.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FractionNumber_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FractionNumber_Long(long nOid, int value);
        
        /// <summary>
        /// Setter for the fraction count, independent of set_FractionNumber.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FractionCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FractionCount(int nOid, int value);
        
        /// <summary>
        /// Long-OID form of set_FractionCount.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FractionCount_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FractionCount_Long(long nOid, int value);
        
        /// <summary>
        /// Bool setter applying to all conveyor lanes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CheckIntegrityForAllConveyorLanes")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CheckIntegrityForAllConveyorLanes(int nOid, bool value);
        
        /// <summary>
        /// Long-OID form of the conveyor-lane integrity setter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CheckIntegrityForAllConveyorLanes_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CheckIntegrityForAllConveyorLanes_Long(long nOid, bool value);
        
        /// <summary>
        /// The Name string must stay character-for-character as written, since clients match
        /// operations by it. The mode is sent as a raw int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardElement2OptimzationMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardElement2OptimzationMode_Int(int nOid, int value);
        
        /// <summary>
        /// Long-OID form, wire name built from the same string plus _Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardElement2OptimzationMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardElement2OptimzationMode_Int_Long(long nOid, int value);
        
        /// <summary>
        /// QuantityUnlimited has both a getter and a setter in int and long forms. Member order in
        /// the interface has no effect on the contract, so the int pair preceding the long pair
        /// here changes nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_QuantityUnlimited")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_QuantityUnlimited(int nOid);
        
        /// <summary>
        /// Int-OID setter for QuantityUnlimited.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_QuantityUnlimited")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_QuantityUnlimited(int nOid, bool value);
        
        /// <summary>
        /// Long-OID getter for QuantityUnlimited.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_QuantityUnlimited_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_QuantityUnlimited_Long(long nOid);
        
        /// <summary>
        /// Long-OID setter for QuantityUnlimited.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_QuantityUnlimited_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_QuantityUnlimited_Long(long nOid, bool value);
        
        /// <summary>
        /// ConveyorLane2 is readable as a raw int or as the ConveyorLaneType enum. Both enum
        /// getters are Obsolete, so get_ConveyorLane2_Int_Long is the only form here not flagged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConveyorLane2_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConveyorLane2_Int(int nOid);
        
        /// <summary>
        /// The one ConveyorLane2 getter without an Obsolete attribute: long OID in, raw int out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConveyorLane2_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ConveyorLane2_Int_Long(long nOid);
        
        /// <summary>
        /// Enum-typed getter with an int OID, flagged Obsolete with the usual long-OID message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConveyorLane2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType get_ConveyorLane2(int nOid);

        /// <summary>
        /// Although it already takes a long OID, it is marked Obsolete with no message, so callers
        /// are left with the _Int_Long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConveyorLane2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType get_ConveyorLane2_Long(long nOid);
        
        /// <summary>
        /// LotSizeBoards has an int and a long getter and setter, all taking or returning the count
        /// as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LotSizeBoards")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LotSizeBoards(int nOid);
        
        /// <summary>
        /// Int-OID setter for LotSizeBoards.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LotSizeBoards")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LotSizeBoards(int nOid, int value);
        
        /// <summary>
        /// Long-OID getter for LotSizeBoards.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LotSizeBoards_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_LotSizeBoards_Long(long nOid);
        
        /// <summary>
        /// Long-OID setter for LotSizeBoards.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LotSizeBoards_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LotSizeBoards_Long(long nOid, int value);
        
        /// <summary>
        /// LotSizeAssembledPCBs follows the same four-operation pattern as LotSizeBoards.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LotSizeAssembledPCBs")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LotSizeAssembledPCBs(int nOid);
        
        /// <summary>
        /// Int-OID setter for LotSizeAssembledPCBs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LotSizeAssembledPCBs")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LotSizeAssembledPCBs(int nOid, int value);
        
        /// <summary>
        /// Long-OID getter for LotSizeAssembledPCBs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LotSizeAssembledPCBs_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_LotSizeAssembledPCBs_Long(long nOid);
        
        /// <summary>
        /// Long-OID setter for LotSizeAssembledPCBs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LotSizeAssembledPCBs_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LotSizeAssembledPCBs_Long(long nOid, int value);

        /// <summary>
        /// Read-only bool; no set_IsMatchingPanelCount exists in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsMatchingPanelCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsMatchingPanelCount(int nOid);
        
        /// <summary>
        /// Long-OID form of get_IsMatchingPanelCount.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsMatchingPanelCount_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsMatchingPanelCount_Long(long nOid);
        
        /// <summary>
        /// Another read-only bool with no setter here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsAnyPanelCountZero")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsAnyPanelCountZero(int nOid);
        
        /// <summary>
        /// Long-OID form of get_IsAnyPanelCountZero.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsAnyPanelCountZero_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsAnyPanelCountZero_Long(long nOid);

        /// <summary>
        /// Bool setter with no matching getter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_EnableProxyMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EnableProxyMode(int nOid, bool value);
        
        /// <summary>
        /// Long-OID form of set_EnableProxyMode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_EnableProxyMode_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_EnableProxyMode_Long(long nOid, bool value);
        
        /// <summary>
        /// String getter available only in long-OID form; the contract says nothing about whether
        /// the result can be null or empty.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterProgramProductName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_PrinterProgramProductName_Long(long nOid);
        
        /// <summary>
        /// Second-instance counterpart returning a string, also long-OID only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterProgramProductName2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_PrinterProgramProductName2_Long(long nOid);

        /// <summary>
        /// Line has a full property family: Ni and plain getters returning a Line data contract, a
        /// plain and a Ref setter, and a Ref getter, each in int and long forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LineNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_LineNi(int nOid);
        
        /// <summary>
        /// Plain Line getter, int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Line")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_Line(int nOid);
        
        /// <summary>
        /// Sets the line by a nullable int id; what null means is left to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Line")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Line(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Ref setter for Line; same shape as set_Line, told apart only by wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LineRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns the referenced line id as an int, capped at the 32-bit range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LineRef(int nOid);
        
        /// <summary>
        /// Long-OID Ni getter for Line.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LineNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_LineNi_Long(long nOid);
        
        /// <summary>
        /// Long-OID plain getter for Line.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Line_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_Line_Long(long nOid);
        
        /// <summary>
        /// Long-OID setter taking a Nullable&lt;long&gt; id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Line_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Line_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Long-OID Ref setter for Line.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LineRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a long id, matching the argument type of set_LineRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_LineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_LineRef_Long(long nOid);

        /// <summary>
        /// Setup mirrors the Line family operation for operation, returning a Setup data contract
        /// from its getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupNi(int nOid);
        
        /// <summary>
        /// Plain Setup getter, int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Setup")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_Setup(int nOid);
        
        /// <summary>
        /// Sets the setup by a nullable int id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Setup")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Setup(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Ref setter for Setup, int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Int-returning Ref getter for Setup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SetupRef(int nOid);
        
        /// <summary>
        /// Long-OID Ni getter for Setup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupNi_Long(long nOid);
        
        /// <summary>
        /// Long-OID plain getter for Setup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Setup_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_Setup_Long(long nOid);
        
        /// <summary>
        /// Long-OID setter for Setup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Setup_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Setup_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Long-OID Ref setter for Setup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Long-returning Ref getter for Setup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_SetupRef_Long(long nOid);

        /// <summary>
        /// CommentsAdd2 returns a value while CommentsAdd returns void; both take an int key and a
        /// string value. Its int-OID form returns int and its long form returns long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// Long-OID form; the return widens to long while the key stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Void variant of the add; takes the same key and value as CommentsAdd2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// Removes by int key; the contract does not say what happens for a key that is not
        /// present.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// Clears all comments for the given id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// Long-OID form of CommentsAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Long-OID form of CommentsRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// Long-OID form of CommentsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// BoardElements is edited through five operations: Add takes a nullable id, Remove an
        /// index, Clear nothing, Swap two keys and Move a from and a to key. Remove names its
        /// argument an index while Swap and Move name theirs keys; the contract does not say
        /// whether they count the same way.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardElementsAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Removes by int position; the range of valid indexes is not stated in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardElementsRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Empties the BoardElements list for the given id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardElementsClear(int nOid);
        
        /// <summary>
        /// Swaps two entries given by int keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardElementsSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves one entry from nKeyFrom to nKeyTo.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardElementsMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Long-OID add; the element id widens to Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardElementsAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// In the long forms only the object ids widen: Remove, Swap and Move still take int
        /// positions or keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardElementsRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Long-OID form of BoardElementsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardElementsClear_Long(long nOid);
        
        /// <summary>
        /// Long-OID swap with int keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardElementsSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Long-OID move with int keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardElementsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardElementsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Board2Elements repeats the BoardElements set of operations for the second board, with
        /// identical signatures and wire names prefixed Board2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ElementsAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Int-OID remove by index for the second board.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ElementsRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Int-OID clear for the second board.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ElementsClear(int nOid);
        
        /// <summary>
        /// Int-OID swap for the second board.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ElementsSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Int-OID move for the second board.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ElementsMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Long-OID add for the second board, nullable long element id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ElementsAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Long-OID remove; the index stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ElementsRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Long-OID clear for the second board.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ElementsClear_Long(long nOid);
        
        /// <summary>
        /// Long-OID swap for the second board.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ElementsSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Long-OID move for the second board.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Board2ElementsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ElementsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// WaferLevelPackageBoardElements repeats the same add/remove/clear/swap/move set, again
        /// with int-OID forms marked Obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void WaferLevelPackageBoardElementsAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Int-OID remove by index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void WaferLevelPackageBoardElementsRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Int-OID clear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void WaferLevelPackageBoardElementsClear(int nOid);
        
        /// <summary>
        /// Int-OID swap by two keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void WaferLevelPackageBoardElementsSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Int-OID move from one key to another.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void WaferLevelPackageBoardElementsMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Long-OID add with a nullable long element id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Long-OID remove; index stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Long-OID clear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsClear_Long(long nOid);
        
        /// <summary>
        /// Long-OID swap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Long-OID move.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="WaferLevelPackageBoardElementsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// ExternalLinks is the last list with the same five edit operations; the added value is a
        /// nullable int id in this int-OID form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Int-OID remove by index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Int-OID clear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Int-OID swap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Int-OID move.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Long-OID add with a nullable long id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Long-OID remove; index stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Long-OID clear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// Long-OID swap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Long-OID move; the last operation before the interface and namespace close and the
        /// doc-comment warning is turned back on.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
#pragma warning restore 1591
