/*
 * Declares a session-bound WCF service contract for reading and changing one wafer level package
 * board element. Almost every operation names its target by the same three integers, nOid,
 * nParentId and nServerId, so callers must supply all three on each call. Create and
 * CreateWithInitialData take no such triple and return the element's data contract. Every
 * operation can report failure as a typed SiplaceProInterfaceFault, and SessionMode.Required makes
 * channel creation fail on a binding that cannot keep a session.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects // Do not change!
{
    using System.ServiceModel; // Do not change!

    using Cyretix.As.Oib.SiplacePro.Contracts.Faults; // Do not change!
    using Cyretix.As.Oib.Common.ServiceModel.Attributes; // Do not change!
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects; // Do not change!
    // //////////////////////////////////////////////////////////////////////
    //    Name : IWaferLevelPackageBoardElement
    // //////////////////////////////////////////////////////////////////////
    [ServiceContract( 
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IWaferLevelPackageBoardElement", 
        SessionMode = SessionMode.Required)]
    // Do not change ^ ///////////////////////////////////////// Class header ///////////

    public interface IWaferLevelPackageBoardElement
    {
        /// <summary>
        /// Returns the element's data for the given triple; the explicit Name pins the wire
        /// operation name, so renaming the C# method does not break existing clients.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        WaferLevelPackageBoardElement Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Marked Obsolete, so code compiling against it gets a warning; AssociationChanged_Int
        /// takes the same parameters but with the association id as a plain int.
        /// </summary>
        [System.Obsolete]
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// With no Name given, the wire operation name is the method name itself,
        /// AssociationChanged_Int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments at all and returns the new element as its data contract.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        WaferLevelPackageBoardElement Create();
        
        /// <summary>
        /// Like Create, but sends a filled data object, dcInitializeData, to start from.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        WaferLevelPackageBoardElement CreateWithInitialData(WaferLevelPackageBoardElement dcInitializeData);
        
        /// <summary>
        /// Differs from get_GridBoard in this contract only by the
        /// ReferencePreservingDataContractFormat attribute.
        /// </summary>
        [OperationContract(Name = "get_GridBoardNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridBoard get_GridBoardNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the grid board as a full data object; get_GridBoardRef returns an int rather
        /// than the object.
        /// </summary>
        [OperationContract(Name = "get_GridBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridBoard get_GridBoard(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The value is a nullable int rather than a GridBoard object, so null is a valid argument
        /// on the wire.
        /// </summary>
        [OperationContract(Name = "set_GridBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GridBoard(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Takes a nullable int named nCouplerOid, while get_GridBoardRef reads back a plain int,
        /// so the getter has no null form.
        /// </summary>
        [OperationContract(Name = "set_GridBoardRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GridBoardRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [OperationContract(Name = "get_GridBoardRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_GridBoardRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Orientation is sent as an int, and this contract has no matching getter.
        /// </summary>
        [OperationContract(Name = "set_BoardOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Only setters exist here for ExplicitOffsetX and ExplicitOffsetY; the offset getters in
        /// this contract are get_OffsetX and get_OffsetY.
        /// </summary>
        [OperationContract(Name = "set_ExplicitOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ExplicitOffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name = "set_ExplicitOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ExplicitOffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Molding center offsets are write-only in this contract and are sent as doubles.
        /// </summary>
        [OperationContract(Name = "set_MoldingCenterOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MoldingCenterOffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name = "set_MoldingCenterOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MoldingCenterOffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Numerator and denominator are set separately per axis as doubles, while
        /// get_MoldingFactorX and get_MoldingFactorY return int, so the two parts cannot be read
        /// back through those getters.
        /// </summary>
        [OperationContract(Name = "set_MoldingFactorNumeratorX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MoldingFactorNumeratorX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name = "set_MoldingFactorDenominatorX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MoldingFactorDenominatorX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name = "set_MoldingFactorNumeratorY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MoldingFactorNumeratorY(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name = "set_MoldingFactorDenominatorY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MoldingFactorDenominatorY(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name = "get_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetX(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name = "get_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetY(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name = "get_MoldingFactorX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_MoldingFactorX(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name = "get_MoldingFactorY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_MoldingFactorY(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The MicroMeter variants are the only numerator accessors here with both a getter and a
        /// setter; no denominator counterpart exists.
        /// </summary>
        [OperationContract(Name = "get_MoldingFactorNumeratorXMicroMeter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_MoldingFactorNumeratorXMicroMeter(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name = "set_MoldingFactorNumeratorXMicroMeter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MoldingFactorNumeratorXMicroMeter(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name = "get_MoldingFactorNumeratorYMicroMeter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_MoldingFactorNumeratorYMicroMeter(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name = "set_MoldingFactorNumeratorYMicroMeter")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MoldingFactorNumeratorYMicroMeter(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Returns the assembled PCB count as a string, not as a number.
        /// </summary>
        [OperationContract(Name = "get_AssembledPCBCountString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_AssembledPCBCountString(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Same pairing as get_GridBoardNi: only the ReferencePreservingDataContractFormat
        /// attribute sets it apart from get_Recipe.
        /// </summary>
        [OperationContract(Name = "get_RecipeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Recipe get_RecipeNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name = "get_Recipe")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Recipe get_Recipe(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the recipe link as an int instead of a Recipe data object.
        /// </summary>
        [OperationContract(Name = "get_RecipeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_RecipeRef(int nOid, int nParentId, int nServerId);
    }
}
