/*
 * Declares a session-bound WCF contract for SupportPinList objects. Clients load them by path or
 * key, create them in a folder with an optional name and user text, or create only an Identity for
 * such a list. They can also delete by Identity and edit three collections on an existing list.
 * Unlike the sub-object contracts, an existing list is addressed by nOid alone. Comments uses int
 * keys and SupportPinPositions uses string keys, while ExternalLinks is edited by position and
 * offers Swap and Move for reordering. Every operation declares SiplaceProInterfaceFault as its
 * fault contract.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// A binding without session support is refused because of SessionMode.Required. The namespace
    /// string fixes the contract's identity on the wire.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "ISupportPinList", SessionMode=global::System.ServiceModel.SessionMode.Required)]
    public interface ISupportPinList
    {
        
        /// <summary>
        /// Load and LoadNi are overloaded on string and int. WCF needs unique operation names per
        /// contract, so the Name values Load, LoadNi, LoadFromId and LoadFromIdNi separate them,
        /// and clients depend on those names.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Load")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList Load(string strPathName);
        
        /// <summary>
        /// Differs from Load(string) only by carrying
        /// ReferencePreservingDataContractFormatAttribute on the operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [global::Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList LoadNi(string strPathName);
        
        /// <summary>
        /// Loads by key; its wire name is LoadFromId although the C# name is Load.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList Load(int nOid);
        
        /// <summary>
        /// Key-based counterpart of LoadNi(string), with the same extra format attribute.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [global::Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList LoadNi(int nOid);
        
        /// <summary>
        /// The three CreateFromFolder variants differ only in whether a name, or a name and a user
        /// text, are sent with the folder key.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList CreateFromFolder(int nFolderId);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinList CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Same three argument shapes as the CreateFromFolder variants, but these return an
        /// Identity rather than a SupportPinList.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// The C# name is Delete but the wire name is DeleteFromIdentity, so clients built from the
        /// service description see the latter. It takes an Identity rather than nOid and is marked
        /// Obsolete.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void Delete(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// Adds value1 under the int key key1 in Comments and returns nothing.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// Removes the Comments entry with key key1.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// Takes the same arguments as CommentsAdd but returns an int, so a caller that needs that
        /// result calls this form.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// SupportPinPositions is keyed by string, and its values are nullable ints, so null is a
        /// legal value for a key.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SupportPinPositionsAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SupportPinPositionsAdd(int nOid, string key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Removes by string key, unlike ExternalLinksRemove, which removes by position.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SupportPinPositionsRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SupportPinPositionsRemove(int nOid, string key1);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="SupportPinPositionsClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SupportPinPositionsClear(int nOid);
        
        /// <summary>
        /// Appends a nullable int to ExternalLinks; no key is given, so the entry's place follows
        /// from the list order.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// nIndex is a position in ExternalLinks, and this contract does not check its range.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Exchanges the ExternalLinks entries at positions nKey1 and nKey2.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves the ExternalLinks entry at nKeyFrom to nKeyTo, changing the order of the list.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
    }
    
}

#pragma warning restore 1591
