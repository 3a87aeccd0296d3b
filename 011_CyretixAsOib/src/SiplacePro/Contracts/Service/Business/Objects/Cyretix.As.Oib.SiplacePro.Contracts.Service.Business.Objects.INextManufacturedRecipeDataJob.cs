namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    
    // Attention: This file might be overwritten the next time an object model reference is updated.
    // So, make changes to a copy of this file and replace this file with the changed copy.
    
    /// <summary>
    /// The NextManufacturedRecipeDataJob type describes the detailed information at a particular State. \n
    /// <br> Request:
    /// <seealso cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedRecipeDataJobRequest" />
    /// </summary>
    [ServiceContract(Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextMan" +
        "ufacturedRecipeDataJob", SessionMode=SessionMode.Required)]
    public interface INextManufacturedRecipeDataJob
    {
        
        /// <summary>
        /// Creates and initializes an instance of class NextManufacturedRecipeDataJob in Object Model.\n
        /// </summary>
        /// <param name="strRecipeDisplayPath">
        /// Display path of the recipe that should be selected for manufacturing a board.\n
        /// </param>
        /// <param name="nReasonForRecipeSelection">
        /// Indicates the reason for the recipe skip. READ ONLY\n
        /// </param>
        /// <param name="strSetupDisplayPath">
        /// Display path of the setup of the recipe.\n
        /// </param>
        /// <returns>
        /// Returns an instance of NextManufacturedRecipeDataJob which matches the request from the
        /// business object model if succeeded
        /// </returns>
        [OperationContract(Name="CreateInitialized")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NextManufacturedRecipeDataJob CreateInitialized(string strRecipeDisplayPath, Nullable<int> nReasonForRecipeSelection, string strSetupDisplayPath);
        
        /// <summary>
        /// Creates an instance of type NextManufacturedRecipeDataJob which represents the server
        /// instance starting from the delta.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns an instance of NextManufacturedRecipeDataJob which matches the request from the
        /// business object model if succeeded
        /// </returns>
        [OperationContract(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NextManufacturedRecipeDataJob Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Notifies the BusinessObject about association changes. This is required in cases when during
        /// an update an association was set by value instead of reference. The remote business object
        /// is then unable to recognize the changed association and has to be informed\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="aid">
        /// one of 2 possible AssociationIds \n
        /// - SIPLACEPROINTERFACE_ASSOCIATIONID_PROCESSDEFINITIONS - SIPLACEPROINTERFACE_ASSOCIATIONID_PROCESSSEQUENCES 
        /// </param>
        [OperationContract()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Auxiliary interface that notifies the BusinessObject about association changes. Change value
        /// of aid enum to simple type Int32 to avoid the enum issue in WCF. This is required in cases
        /// when during an update an association was set by value instead of reference. The remote business
        /// object is then unable to recognize the changed association and has to be informed\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="aid">
        /// one of 2 possible AssociationIds \n
        /// - SIPLACEPROINTERFACE_ASSOCIATIONID_PROCESSDEFINITIONS - SIPLACEPROINTERFACE_ASSOCIATIONID_PROCESSSEQUENCES 
        /// </param>
        [OperationContract()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Creates an instance of type NextManufacturedRecipeDataJob in Object Model and implicitely
        /// calls Initialize.\n
        /// </summary>
        /// <returns>
        /// Returns an instance of NextManufacturedRecipeDataJob which matches the request from the
        /// business object model if succeeded
        /// </returns>
        [OperationContract(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NextManufacturedRecipeDataJob Create();
        
        /// <summary>
        /// Creates an instance of type NextManufacturedRecipeDataJob in Object Model and calls Initialize
        /// with parameters. \n
        /// </summary>
        /// <param name="dcInitializeData">
        /// Descriptor containing initialization data\n
        /// </param>
        /// <returns>
        /// Returns an instance of NextManufacturedRecipeDataJob which matches the request from the
        /// business object model if succeeded
        /// </returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NextManufacturedRecipeDataJob CreateWithInitialData(NextManufacturedRecipeDataJob dcInitializeData);
        
        /// <summary>
        /// Sets value of attribute RecipeDisplayPath\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; display path of the recipe that should be selected for manufacturing a board
        /// </param>
        [OperationContract(Name="set_RecipeDisplayPath")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_RecipeDisplayPath(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Sets value of attribute ReasonForRecipeSelection\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; indicates the reason for the recipe skip; READ ONLY
        /// </param>
        [OperationContract(Name="set_ReasonForRecipeSelection")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ReasonForRecipeSelection(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets value of attribute SetupDisplayPath\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; display path of the setup of the recipe
        /// </param>
        [OperationContract(Name="set_SetupDisplayPath")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SetupDisplayPath(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Adds an item to an array\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; the new value
        /// </param>
        [OperationContract(Name="BoardArrayAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void BoardArrayAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Removes contents of cell in an array at position index\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="nIndex">
        /// key of the new cell 
        /// </param>
        [OperationContract(Name="BoardArrayRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void BoardArrayRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Removes entire array\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        [OperationContract(Name="BoardArrayClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void BoardArrayClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Swaps the cell nKey1 with the cell nKey2 in an array\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="nKey1">
        /// </param>
        /// <param name="nKey2">
        /// </param>
        [OperationContract(Name="BoardArraySwap")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void BoardArraySwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves a value in an array from position nKeyFrom to position nKeyTo, leaving the source
        /// element empty. The range of the array is automatically changed. In the end the array has
        /// no empty cells\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="nKeyFrom">
        /// </param>
        /// <param name="nKeyTo">
        /// </param>
        [OperationContract(Name="BoardArrayMove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void BoardArrayMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Adds an item to an array\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; the new value
        /// </param>
        [OperationContract(Name="Board2ArrayAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void Board2ArrayAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Removes contents of cell in an array at position index\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="nIndex">
        /// key of the new cell 
        /// </param>
        [OperationContract(Name="Board2ArrayRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void Board2ArrayRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Removes entire array\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        [OperationContract(Name="Board2ArrayClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void Board2ArrayClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Swaps the cell nKey1 with the cell nKey2 in an array\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="nKey1">
        /// </param>
        /// <param name="nKey2">
        /// </param>
        [OperationContract(Name="Board2ArraySwap")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void Board2ArraySwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves a value in an array from position nKeyFrom to position nKeyTo, leaving the source
        /// element empty. The range of the array is automatically changed. In the end the array has
        /// no empty cells\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="nKeyFrom">
        /// </param>
        /// <param name="nKeyTo">
        /// </param>
        [OperationContract(Name="Board2ArrayMove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void Board2ArrayMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}
