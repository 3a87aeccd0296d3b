using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    // Associated Interface: IJob
    [ServiceContract(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IJob", SessionMode=SessionMode.Required)]
    public interface IJob
    {

        // Associated OperationContract: get_AsNamedObjectBaseNi

        [OperationContract(Name="get_AsNamedObjectBaseNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
        

        // Associated OperationContract: get_AsNamedObjectBase

        [OperationContract(Name="get_AsNamedObjectBase")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBase(int nOid);
        

        // Associated OperationContract: Load

        [OperationContract(Name="Load")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job Load(string strPathName);
        

        // Associated OperationContract: LoadNi

        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job LoadNi(string strPathName);
        

        // Associated OperationContract: LoadFromId

        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job Load(int nOid);
        

        // Associated OperationContract: LoadFromIdNi

        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job LoadNi(int nOid);
        

        // Associated OperationContract: CreateFromFolder

        [OperationContract(Name="CreateFromFolder")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job CreateFromFolder(int nFolderId);
        

        // Associated OperationContract: CreateFromFolderWithNameUserText

        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        

        // Associated OperationContract: CreateFromFolderWithName

        [OperationContract(Name="CreateFromFolderWithName")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job CreateFromFolderWithName(int nFolderId, string strName);
        

        // Associated OperationContract: CreateIdentityFromFolder

        [OperationContract(Name="CreateIdentityFromFolder")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        

        // Associated OperationContract: CreateIdentityFromFolderWithNameUserText

        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        

        // Associated OperationContract: CreateIdentityFromFolderWithName

        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        

        // Associated OperationContract: DeleteFromIdentity

        [OperationContract(Name="DeleteFromIdentity")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        

        // Associated OperationContract: get_SetupNi

        [OperationContract(Name="get_SetupNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupNi(int nOid);
        

        // Associated OperationContract: get_Setup

        [OperationContract(Name="get_Setup")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_Setup(int nOid);
        

        // Associated OperationContract: set_Setup

        [OperationContract(Name="set_Setup")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Setup(int nOid, Nullable< int> value);
        

        // Associated OperationContract: set_SetupRef

        [OperationContract(Name="set_SetupRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupRef(int nOid, Nullable< int> nCouplerOid);
        

        // Associated OperationContract: get_SetupRef

        [OperationContract(Name="get_SetupRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_SetupRef(int nOid);
        

        // Associated OperationContract: set_OptimizerID

        [OperationContract(Name="set_OptimizerID")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OptimizerID(int nOid, string value);
        

        // Associated OperationContract: set_OptDate

        [OperationContract(Name="set_OptDate")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OptDate(int nOid, DateTime value);
        

        // Associated OperationContract: get_InventoryNi

        [OperationContract(Name="get_InventoryNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_InventoryNi(int nOid);
        

        // Associated OperationContract: get_Inventory

        [OperationContract(Name="get_Inventory")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_Inventory(int nOid);
        

        // Associated OperationContract: set_Inventory

        [OperationContract(Name="set_Inventory")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Inventory(int nOid, Nullable< int> value);
        

        // Associated OperationContract: set_InventoryRef

        [OperationContract(Name="set_InventoryRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InventoryRef(int nOid, Nullable< int> nCouplerOid);
        

        // Associated OperationContract: get_InventoryRef

        [OperationContract(Name="get_InventoryRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_InventoryRef(int nOid);
        

        // Associated OperationContract: get_RestrictionNi

        [OperationContract(Name="get_RestrictionNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_RestrictionNi(int nOid);
        

        // Associated OperationContract: get_Restriction

        [OperationContract(Name="get_Restriction")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_Restriction(int nOid);
        

        // Associated OperationContract: set_Restriction

        [OperationContract(Name="set_Restriction")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Restriction(int nOid, Nullable< int> value);
        

        // Associated OperationContract: set_RestrictionRef

        [OperationContract(Name="set_RestrictionRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RestrictionRef(int nOid, Nullable< int> nCouplerOid);
        

        // Associated OperationContract: get_RestrictionRef

        [OperationContract(Name="get_RestrictionRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RestrictionRef(int nOid);
        

        // Associated OperationContract: set_LineControlDownloadSettings

        [OperationContract(Name="set_LineControlDownloadSettings")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LineControlDownloadSettings(int nOid, int value);
        

        // Associated OperationContract: get_InitialLineNi

        [OperationContract(Name="get_InitialLineNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLineNi(int nOid);
        

        // Associated OperationContract: get_InitialLine

        [OperationContract(Name="get_InitialLine")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLine(int nOid);
        

        // Associated OperationContract: get_InitialLineRef

        [OperationContract(Name="get_InitialLineRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_InitialLineRef(int nOid);
        

        // Associated OperationContract: get_OptimizedSetupNi

        [OperationContract(Name="get_OptimizedSetupNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_OptimizedSetupNi(int nOid);
        

        // Associated OperationContract: get_OptimizedSetup

        [OperationContract(Name="get_OptimizedSetup")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_OptimizedSetup(int nOid);
        

        // Associated OperationContract: get_OptimizedSetupRef

        [OperationContract(Name="get_OptimizedSetupRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_OptimizedSetupRef(int nOid);
        

        // Associated OperationContract: get_OptimizerNameListNi

        [OperationContract(Name="get_OptimizerNameListNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        ArrayList get_OptimizerNameListNi(int nOid);
        

        // Associated OperationContract: get_OptimizerNameList

        [OperationContract(Name="get_OptimizerNameList")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ArrayList get_OptimizerNameList(int nOid);
        

        // Associated OperationContract: get_SplitTableModeSetting_Int

        [OperationContract(Name="get_SplitTableModeSetting_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_SplitTableModeSetting_Int(int nOid);
        

        // Associated OperationContract: set_SplitTableModeSetting_Int

        [OperationContract(Name="set_SplitTableModeSetting_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SplitTableModeSetting_Int(int nOid, int value);
        

        // Associated OperationContract: get_SplitTableModeSetting

        [OperationContract(Name="get_SplitTableModeSetting")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SplitTableMode get_SplitTableModeSetting(int nOid);
        

        // Associated OperationContract: set_SplitTableModeSetting

        [OperationContract(Name="set_SplitTableModeSetting")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void set_SplitTableModeSetting(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SplitTableMode value);
        

        // Associated OperationContract: RecipesAdd

        [OperationContract(Name="RecipesAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesAdd(int nOid, Nullable< int> value);
        

        // Associated OperationContract: RecipesRemove

        [OperationContract(Name="RecipesRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesRemove(int nOid, int nIndex);
        

        // Associated OperationContract: RecipesClear

        [OperationContract(Name="RecipesClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesClear(int nOid);
        

        // Associated OperationContract: RecipesSwap

        [OperationContract(Name="RecipesSwap")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesSwap(int nOid, int nKey1, int nKey2);
        

        // Associated OperationContract: RecipesMove

        [OperationContract(Name="RecipesMove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesMove(int nOid, int nKeyFrom, int nKeyTo);
        

        // Associated OperationContract: CompMaxSetupCountsAdd

        [OperationContract(Name="CompMaxSetupCountsAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompMaxSetupCountsAdd(int nOid, Nullable< int> key1, Nullable< int> value1);
        

        // Associated OperationContract: CompMaxSetupCountsRemove

        [OperationContract(Name="CompMaxSetupCountsRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompMaxSetupCountsRemove(int nOid, Nullable< int> key1);
        

        // Associated OperationContract: CompMaxSetupCountsClear

        [OperationContract(Name="CompMaxSetupCountsClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompMaxSetupCountsClear(int nOid);
        

        // Associated OperationContract: CommentsAdd

        [OperationContract(Name="CommentsAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        

        // Associated OperationContract: CommentsRemove

        [OperationContract(Name="CommentsRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        

        // Associated OperationContract: CommentsClear

        [OperationContract(Name="CommentsClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        

        // Associated OperationContract: CommentsAdd2

        [OperationContract(Name="CommentsAdd2")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        

        // Associated OperationContract: ExternalLinksAdd

        [OperationContract(Name="ExternalLinksAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, Nullable< int> value);
        

        // Associated OperationContract: ExternalLinksRemove

        [OperationContract(Name="ExternalLinksRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        

        // Associated OperationContract: ExternalLinksClear

        [OperationContract(Name="ExternalLinksClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        

        // Associated OperationContract: ExternalLinksSwap

        [OperationContract(Name="ExternalLinksSwap")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        

        // Associated OperationContract: ExternalLinksMove

        [OperationContract(Name="ExternalLinksMove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
    }
}
