using System;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// Contract for a restriction set. It is addressed by nOid alone, unlike the rule and
    /// optimizer-data contracts, which need nOid, nParentId and nServerId. SessionMode.Required
    /// ties it to a session-capable binding. Load and LoadNi are C# overloads, and WCF needs
    /// distinct operation names, so their int forms go on the wire as LoadFromId and LoadFromIdNi.
    /// OptRestrictionRulesAdd and ExternalLinksAdd take a Nullable&lt;int&gt;. Remove works by
    /// position, while Swap and Move work by keys. Comments are keyed by an int, and CommentsAdd2
    /// takes the same arguments as CommentsAdd but returns an int.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IOptRestrictions")]
    public interface IOptRestrictions {
        
        /// <summary>
        /// Reference-preserving counterpart of get_AsNamedObjectBase, marked with the same format
        /// attribute as the Ni loaders. Both forms are obsolete, so they warn at compile time but
        /// stay on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AsNamedObjectBaseNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBaseNi(
                    int nOid) ;
        
        /// <summary>
        /// Takes the same nOid as get_AsNamedObjectBaseNi but is sent without the
        /// reference-preserving format.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AsNamedObjectBase")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBase(
                    int nOid);
        
        /// <summary>
        ///Load object by reference string using the current DB
        ///Initial load for business objects without preserved references.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions Load(
                    string strPathName) ;
        
        /// <summary>
        ///Preservation of internal references for Nomad applications
        ///Initial load for business objects with preserved references.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions LoadNi(
                    string strPathName) ;
        
        /// <summary>
        ///Load object by rowid using the current DB
        ///Initial load for business objects without preserved references.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions Load(
                    int nOid) ;
        
        /// <summary>
        ///Preservation of internal references for Nomad applications
        ///Initial load for business objects with preserved references.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions LoadNi(
                    int nOid) ;
        
        /// <summary>
        /// Creates a set in the folder given by nFolderId and returns the full OptRestrictions
        /// data. The WithName and WithNameUserText forms add a name and a user text. The
        /// CreateIdentity forms take the same arguments but return only an Identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions CreateFromFolder(
                    int nFolderId) ;
        
        /// <summary>
        /// Arguments come in the order folder, name, user text. Both texts are strings, so swapping
        /// them still compiles.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions CreateFromFolderWithNameUserText(
                    int nFolderId, 
                    string strName, 
                    string strUserText) ;
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions CreateFromFolderWithName(
                    int nFolderId, 
                    string strName) ;
        
        /// <summary>
        /// Returns an Identity rather than the OptRestrictions data. Identity is also the type the
        /// obsolete Delete takes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(
                    int nFolderId) ;
        
        /// <summary>
        /// Identity-returning counterpart of CreateFromFolderWithNameUserText, with the same
        /// argument order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(
                    int nFolderId, 
                    string strName, 
                    string strUserText) ;
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(
                    int nFolderId, 
                    string strName) ;
        
        /// <summary>
        /// The C# name is Delete, but the wire name is DeleteFromIdentity, which is what clients
        /// built from metadata see. It takes an Identity such as the CreateIdentityFromFolder
        /// operations return. It is the only delete in this contract, and being obsolete it only
        /// warns at compile time.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// Asked per set by nOid alone. The result is a plain bool, so it has no third state for an
        /// unknown answer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_HasConflicts")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_HasConflicts(
                    int nOid) ;
        
        /// <summary>
        ///Adds the _Double value to the _OptRestrictionRules list. The new _OptRestrictionRules item is automatically connected to the root order.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesAdd(
                    int nOid, 
                    Nullable<int> value) ;
        
        /// <summary>
        ///Removes the _Double value from the _OptRestrictionRules list by index.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesRemove(
                    int nOid, 
                    int nIndex) ;
        
        /// <summary>
        ///Clears the _OptRestrictionRules collection.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesClear(
                    int nOid) ;
        
        /// <summary>
        ///Swaps two single values of the _OptRestrictionRules container.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesSwap(
                    int nOid, 
                    int nKey1, 
                    int nKey2) ;
        
        /// <summary>
        ///Moves one single value from one position to another based on the keys.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="OptRestrictionRulesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void OptRestrictionRulesMove(
                    int nOid, 
                    int nKeyFrom, 
                    int nKeyTo) ;
        
        /// <summary>
        ///Added _StringMultiLine item to the _Comments list. The new item is automatically connected to the root order.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1) ;
        
        /// <summary>
        ///Remove one _StringMultiLine value pair from the _Comments list by _StringMultiLine.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(
                    int nOid, 
                    int key1) ;
        
        /// <summary>
        ///Clears the _Comments collection.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear(
                    int nOid) ;
        
        /// <summary>
        ///Added _StringMultiLine item to the _Comments list. The new item is automatically connected to the root order.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(
                    int nOid, 
                    int key1, 
                    string value1) ;
        
        /// <summary>
        ///Adds the _Double value to the _ExternalLinks list. The new _ExternalLinks item is automatically connected to the root order.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(
                    int nOid, 
                    Nullable<int> value) ;
        
        /// <summary>
        ///Removes the _Double value from the _ExternalLinks list by index.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(
                    int nOid, 
                    int nIndex) ;
        
        /// <summary>
        ///Clears the _ExternalLinks collection.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(
                    int nOid) ;
        
        /// <summary>
        ///Swaps two single values of the _ExternalLinks container.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(
                    int nOid, 
                    int nKey1, 
                    int nKey2) ;
        
        /// <summary>
        ///Moves one single value from one position to another based on the keys.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(
                    int nOid, 
                    int nKeyFrom, 
                    int nKeyTo) ;
    }
}
