/*
 * Declares the WCF service contract through which clients load, create and edit cluster jobs
 * remotely, with one call per load, create, property read, property write or collection edit.
 * Apart from the load and create calls, every operation names its target by the integer id nOid,
 * so a client first obtains a job through Load or a Create call and then passes its id to the
 * accessors. Each C# overload gets a distinct wire name through OperationContract.Name, because a
 * WCF contract cannot expose two operations with the same name. Every operation declares
 * SiplaceProInterfaceFault as its fault, and the interface itself requires a session.
 */
using Cyretix.As.Oib.Common.ServiceModel.DataContracts;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Operations.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Operations.Objects;
using Cyretix.Core.Wcf.ServiceModel;
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session, so the
    /// endpoint needs a session-capable binding and each client proxy keeps its calls on one
    /// session channel. The namespace string qualifies the contract's XML names, so changing it
    /// changes the contract identity that existing clients bind to.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IClusterJob",
                    SessionMode = SessionMode.Required)]
    public interface IClusterJob
    {
        /// <summary>
        /// Loads by path name. Clients bind to the wire name Load, so renaming only the C# method
        /// leaves the contract unchanged, while editing Name breaks existing callers.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterJob Load(string strPathName);

        /// <summary>
        /// Has the same argument and result as Load and differs only by the
        /// ReferencePreservingDataContractFormat attribute. Every Ni operation in this contract
        /// pairs with a plain counterpart in the same way.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        ClusterJob LoadNi(string strPathName);

        /// <summary>
        /// This C# overload of Load takes an object id. The wire name LoadFromId keeps it apart
        /// from the string overload, which WCF would otherwise refuse as a duplicate operation
        /// name.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterJob Load(int nOid);

        /// <summary>
        /// Id-based counterpart of LoadNi, renamed LoadFromIdNi on the wire for the same reason as
        /// LoadFromId.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        ClusterJob LoadNi(int nOid);

        /// <summary>
        /// Creation comes in three variants for each return type: folder only, folder plus name,
        /// and folder plus name plus user text. This group returns the full ClusterJob, and the
        /// CreateIdentity group below returns an Identity instead.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterJob CreateFromFolder(int nFolderId);

        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterJob CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterJob CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Takes the same folder id as CreateFromFolder but returns an Identity rather than the
        /// whole ClusterJob object.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);

        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// It is marked Obsolete, so compiling a call to it produces a warning. The contract
        /// declares no other delete operation.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// Property accessors follow one pattern. get_X returns the referenced object, get_XRef
        /// returns an int, and set_X and set_XRef both take the job id plus a Nullable&lt;int&gt;,
        /// so null can be sent as the new value. SetupRef, JobFolder, RecipeFolder, SetupFolder,
        /// TableFolder, Inventory and Restriction each have this same set of five accessors,
        /// including the Ni getter.
        /// </summary>
        [OperationContract(Name = "get_SetupRefNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Setup get_SetupRefNi(int nOid);

        /// <summary>
        /// Plain getter without the reference-preserving attribute. As with every get_ and set_
        /// operation here, the wire name equals the C# name.
        /// </summary>
        [OperationContract(Name = "get_SetupRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_SetupRef(int nOid);

        [OperationContract(Name = "set_SetupRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetupRef(int nOid, Nullable<int> value);

        /// <summary>
        /// The second argument is named nCouplerOid here but has the same type as the value of
        /// set_SetupRef, so on the wire the two setters differ only by operation name.
        /// </summary>
        [OperationContract(Name = "set_SetupRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetupRefRef(int nOid, Nullable<int> nCouplerOid);

        /// <summary>
        /// Returns a plain int rather than Nullable&lt;int&gt;, so this signature cannot report an
        /// absent reference as null.
        /// </summary>
        [OperationContract(Name = "get_SetupRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SetupRefRef(int nOid);

        /// <summary>
        /// OptimizerId and XMLClusterKeyData are write-only in this contract, because no get_
        /// operation is declared for either of them.
        /// </summary>
        [OperationContract(Name = "set_OptimizerId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OptimizerId(int nOid, string value);

        /// <summary>
        /// Takes a Nullable&lt;int&gt; like the reference setters, while set_OptimizerId takes a
        /// string.
        /// </summary>
        [OperationContract(Name = "set_XMLClusterKeyData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_XMLClusterKeyData(int nOid, Nullable<int> value);

        /// <summary>
        /// The JobFolder, RecipeFolder, SetupFolder and TableFolder getters all return Folder, so
        /// clients can tell the four properties apart only by operation name.
        /// </summary>
        [OperationContract(Name = "get_JobFolderNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Folder get_JobFolderNi(int nOid);

        [OperationContract(Name = "get_JobFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder get_JobFolder(int nOid);

        [OperationContract(Name = "set_JobFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_JobFolder(int nOid, Nullable<int> value);

        [OperationContract(Name = "set_JobFolderRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_JobFolderRef(int nOid, Nullable<int> nCouplerOid);

        [OperationContract(Name = "get_JobFolderRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_JobFolderRef(int nOid);

        [OperationContract(Name = "get_RecipeFolderNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Folder get_RecipeFolderNi(int nOid);

        [OperationContract(Name = "get_RecipeFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder get_RecipeFolder(int nOid);

        [OperationContract(Name = "set_RecipeFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RecipeFolder(int nOid, Nullable<int> value);

        [OperationContract(Name = "set_RecipeFolderRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RecipeFolderRef(int nOid, Nullable<int> nCouplerOid);

        [OperationContract(Name = "get_RecipeFolderRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_RecipeFolderRef(int nOid);

        [OperationContract(Name = "get_SetupFolderNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Folder get_SetupFolderNi(int nOid);

        [OperationContract(Name = "get_SetupFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder get_SetupFolder(int nOid);

        [OperationContract(Name = "set_SetupFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetupFolder(int nOid, Nullable<int> value);

        [OperationContract(Name = "set_SetupFolderRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetupFolderRef(int nOid, Nullable<int> nCouplerOid);

        [OperationContract(Name = "get_SetupFolderRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SetupFolderRef(int nOid);

        [OperationContract(Name = "get_TableFolderNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Folder get_TableFolderNi(int nOid);

        [OperationContract(Name = "get_TableFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder get_TableFolder(int nOid);

        [OperationContract(Name = "set_TableFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TableFolder(int nOid, Nullable<int> value);

        [OperationContract(Name = "set_TableFolderRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TableFolderRef(int nOid, Nullable<int> nCouplerOid);

        [OperationContract(Name = "get_TableFolderRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TableFolderRef(int nOid);

        /// <summary>
        /// Inventory uses the same five-accessor pattern as the folder properties, with Inventory
        /// as the object type.
        /// </summary>
        [OperationContract(Name = "get_InventoryNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Inventory get_InventoryNi(int nOid);

        [OperationContract(Name = "get_Inventory")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Inventory get_Inventory(int nOid);

        [OperationContract(Name = "set_Inventory")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Inventory(int nOid, Nullable<int> value);

        [OperationContract(Name = "set_InventoryRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InventoryRef(int nOid, Nullable<int> nCouplerOid);

        [OperationContract(Name = "get_InventoryRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_InventoryRef(int nOid);

        /// <summary>
        /// The Restriction accessors use OptRestrictions as the object type but otherwise follow
        /// the shared pattern.
        /// </summary>
        [OperationContract(Name = "get_RestrictionNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        OptRestrictions get_RestrictionNi(int nOid);

        [OperationContract(Name = "get_Restriction")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        OptRestrictions get_Restriction(int nOid);

        [OperationContract(Name = "set_Restriction")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Restriction(int nOid, Nullable<int> value);

        [OperationContract(Name = "set_RestrictionRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RestrictionRef(int nOid, Nullable<int> nCouplerOid);

        [OperationContract(Name = "get_RestrictionRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_RestrictionRef(int nOid);

        /// <summary>
        /// Writes the setting as an int. No getter for this setting is declared in the contract.
        /// </summary>
        [OperationContract(Name = "set_SplitTableModeSetting_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SplitTableModeSetting_Int(int nOid, int value);

        /// <summary>
        /// It is marked Obsolete, so callers get a compiler warning, and the int form above is the
        /// non-obsolete way to write this setting. The wire operation still exists, so removing it
        /// would break clients already bound to it.
        /// </summary>
        [OperationContract(Name = "set_SplitTableModeSetting")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_SplitTableModeSetting(int nOid, SplitTableMode value);

        /// <summary>
        /// InitialLine is read-only here: the contract declares object and int-reference getters
        /// but no setter.
        /// </summary>
        [OperationContract(Name = "get_InitialLineNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Line get_InitialLineNi(int nOid);

        [OperationContract(Name = "get_InitialLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_InitialLine(int nOid);

        [OperationContract(Name = "get_InitialLineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_InitialLineRef(int nOid);

        /// <summary>
        /// Jobs entries are addressed by position. Add takes a Nullable&lt;int&gt; value, Remove
        /// takes an index, and Swap and Move each take two positions.
        /// </summary>
        [OperationContract(Name = "JobsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void JobsAdd(int nOid, Nullable<int> value);

        [OperationContract(Name = "JobsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void JobsRemove(int nOid, int nIndex);

        /// <summary>
        /// Takes only the job id. Every collection in this contract has a Clear operation of this
        /// shape.
        /// </summary>
        [OperationContract(Name = "JobsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void JobsClear(int nOid);

        [OperationContract(Name = "JobsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void JobsSwap(int nOid, int nKey1, int nKey2);

        [OperationContract(Name = "JobsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void JobsMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Takes the same input as JobsAdd but returns an int, whereas JobsAdd returns nothing.
        /// </summary>
        [OperationContract(Name = "JobsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int JobsAdd2(int nOid, Nullable<int> value);

        /// <summary>
        /// Keyed collection: Add takes a key and a value, Remove takes only the key, and Clear
        /// takes neither. In CompMaxSetupCounts both the key and the value are Nullable&lt;int&gt;.
        /// </summary>
        [OperationContract(Name = "CompMaxSetupCountsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CompMaxSetupCountsAdd(int nOid, Nullable<int> key1, Nullable<int> value1);

        [OperationContract(Name = "CompMaxSetupCountsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CompMaxSetupCountsRemove(int nOid, Nullable<int> key1);

        [OperationContract(Name = "CompMaxSetupCountsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CompMaxSetupCountsClear(int nOid);

        /// <summary>
        /// XMLClusterParams, ClusterRecipes, RecipesInclusive and RecipesExclusive share one shape:
        /// a string key, a Nullable&lt;int&gt; value, and removal by key.
        /// </summary>
        [OperationContract(Name = "XMLClusterParamsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void XMLClusterParamsAdd(int nOid, string key1, Nullable<int> value1);

        [OperationContract(Name = "XMLClusterParamsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void XMLClusterParamsRemove(int nOid, string key1);

        [OperationContract(Name = "XMLClusterParamsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void XMLClusterParamsClear(int nOid);

        [OperationContract(Name = "ClusterRecipesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ClusterRecipesAdd(int nOid, string key1, Nullable<int> value1);

        [OperationContract(Name = "ClusterRecipesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ClusterRecipesRemove(int nOid, string key1);

        [OperationContract(Name = "ClusterRecipesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ClusterRecipesClear(int nOid);

        /// <summary>
        /// RecipesInAllClusters removes by value rather than by key or index, and it has no Swap or
        /// Move operation.
        /// </summary>
        [OperationContract(Name = "RecipesInAllClustersAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RecipesInAllClustersAdd(int nOid, Nullable<int> value);

        [OperationContract(Name = "RecipesInAllClustersRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RecipesInAllClustersRemove(int nOid, Nullable<int> value);

        [OperationContract(Name = "RecipesInAllClustersClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RecipesInAllClustersClear(int nOid);

        [OperationContract(Name = "RecipesInclusiveAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RecipesInclusiveAdd(int nOid, string key1, Nullable<int> value1);

        [OperationContract(Name = "RecipesInclusiveRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RecipesInclusiveRemove(int nOid, string key1);

        [OperationContract(Name = "RecipesInclusiveClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RecipesInclusiveClear(int nOid);

        [OperationContract(Name = "RecipesExclusiveAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RecipesExclusiveAdd(int nOid, string key1, Nullable<int> value1);

        [OperationContract(Name = "RecipesExclusiveRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RecipesExclusiveRemove(int nOid, string key1);

        [OperationContract(Name = "RecipesExclusiveClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RecipesExclusiveClear(int nOid);

        /// <summary>
        /// Comments are keyed by int and hold string values, which is the reverse of the key and
        /// value types in the recipe maps.
        /// </summary>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);

        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);

        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);

        /// <summary>
        /// Takes the same arguments as CommentsAdd but returns an int.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// ExternalLinks mirrors the Jobs operations, with a value-based add, an index-based
        /// remove, and position-based swap and move, but it has no Add2 variant.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, Nullable<int> value);

        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);

        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);

        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Both NamedObjectBase getters are Obsolete. This Ni form keeps the same attribute pairing
        /// as the other Ni operations.
        /// </summary>
        [OperationContract(Name = "get_AsNamedObjectBaseNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        [Obsolete]
        NamedObjectBase get_AsNamedObjectBaseNi(int nOid);

        [OperationContract(Name = "get_AsNamedObjectBase")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        NamedObjectBase get_AsNamedObjectBase(int nOid);
    }
}
