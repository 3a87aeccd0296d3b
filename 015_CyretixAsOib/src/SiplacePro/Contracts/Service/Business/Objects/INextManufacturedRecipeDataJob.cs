namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;

    /// <summary>
    /// It is recommended to use the newly added methods which uses OID of 64-bit Integer instead of 32-bit Integer.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedRecipeDataJob", SessionMode=SessionMode.Required)]
    public interface INextManufacturedRecipeDataJob : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedRecipeDataJob"/> with the given values.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob CreateInitialized(string strRecipeDisplayPath, int? nReasonForRecipeSelection, string strSetupDisplayPath);
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedRecipeDataJob"/> with the given OID to reload data 
        /// or to change values.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedRecipeDataJob"/> with the given OID to reload data 
        /// or to change values.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Called by the business object to notify connected clients about a change of one or more associations.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Called by the business object to notify connected clients about a change of one or more associations.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Called by the business object to notify connected clients about a change of one or more associations.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedRecipeDataJob"/> without the client session. It is
        /// not reusable to reload instances and instance data cannot be saved.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob Create();
        
        /// <summary>
        /// Creates an in-memory instance of <see cref="NextManufacturedRecipeDataJob"/> without the client session with 
        /// initial values.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJob dcInitializeData);
        
        /// <summary>
        /// Remote setter for property RecipeDisplayPath. Sets the attribute/association at the server.
        /// </summary>
        [OperationContract(Name="set_RecipeDisplayPath")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RecipeDisplayPath(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Remote setter for property RecipeDisplayPath. Sets the attribute/association at the server.
        /// </summary>
        [OperationContract(Name="set_RecipeDisplayPath_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RecipeDisplayPath_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Remote setter for property ReasonForRecipeSelection. Sets the attribute/association at the server.
        /// </summary>
        [OperationContract(Name="set_ReasonForRecipeSelection")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ReasonForRecipeSelection(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Remote setter for property ReasonForRecipeSelection. Sets the attribute/association at the server.
        /// </summary>
        [OperationContract(Name="set_ReasonForRecipeSelection_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ReasonForRecipeSelection_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Remote setter for property SetupDisplayPath. Sets the attribute/association at the server.
        /// </summary>
        [OperationContract(Name="set_SetupDisplayPath")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupDisplayPath(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Remote setter for property SetupDisplayPath. Sets the attribute/association at the server.
        /// </summary>
        [OperationContract(Name="set_SetupDisplayPath_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupDisplayPath_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Remote method which is called to Add a value to the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArrayAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardArrayAdd(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// Remote method which is called to Remove a value from the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArrayRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardArrayRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Remote method which is called to Clear the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArrayClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardArrayClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Remote method which is called to Swap a value in the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArraySwap")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardArraySwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Remote method which is called to Move a value in the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArrayMove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardArrayMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Remote method which is called to Add a value to the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArrayAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardArrayAdd_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// Remote method which is called to Remove a value from the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArrayRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardArrayRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Remote method which is called to Clear the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArrayClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardArrayClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Remote method which is called to Swap a value in the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArraySwap_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardArraySwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Remote method which is called to Move a value in the associated collection BoardArray at the server.
        /// </summary>
        [OperationContract(Name="BoardArrayMove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardArrayMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Remote method which is called to Add a value to the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArrayAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ArrayAdd(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// Remote method which is called to Remove a value from the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArrayRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ArrayRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Remote method which is called to Clear the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArrayClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ArrayClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Remote method which is called to Swap a value in the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArraySwap")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ArraySwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Remote method which is called to Move a value in the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArrayMove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Board2ArrayMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Remote method which is called to Add a value to the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArrayAdd_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ArrayAdd_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// Remote method which is called to Remove a value from the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArrayRemove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ArrayRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Remote method which is called to Clear the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArrayClear_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ArrayClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Remote method which is called to Swap a value in the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArraySwap_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ArraySwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Remote method which is called to Move a value in the associated collection Board2Array at the server.
        /// </summary>
        [OperationContract(Name="Board2ArrayMove_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Board2ArrayMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
