#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// SessionMode.Required makes the host refuse a binding that cannot carry sessions. Changing
    /// the namespace literal changes the contract's identity on the wire, and existing clients stop
    /// matching it.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinter")]
    public interface IPrinter {
        
        /// <summary>
        /// Loads by a path string; LoadNi takes the same argument and differs only by the
        /// ReferencePreservingDataContractFormatAttribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer Load(string strPathName);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer LoadNi(string strPathName);
        
        /// <summary>
        /// C# allows Load(string) and Load(int) as overloads, but WCF requires operation names to
        /// be unique within a contract and throws when building the description. Name LoadFromId
        /// gives the int overload its own wire name, as LoadFromIdNi does for LoadNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer Load(int nOid);
        
        /// <summary>
        /// Same as Load(int) apart from the ReferencePreservingDataContractFormatAttribute,
        /// mirroring the LoadNi(string) pairing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer LoadNi(int nOid);
        
        /// <summary>
        /// The Obsolete creation calls take a ResourceIDs value and give callers a compile warning.
        /// Each has an _Int twin below that takes resourceId as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer CreateFromFolder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId);
        
        /// <summary>
        /// Three levels exist for each creation family: folder only, folder plus name, and folder
        /// plus name and user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer CreateFromFolderWithNameUserText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer CreateFromFolderWithName(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName);
        
        /// <summary>
        /// The Identity variants return an Architecture Identity instead of Printer data; Delete
        /// accepts that type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName);
        
        /// <summary>
        /// The _Int operations carry no Name, so their wire names are the method names, suffix
        /// included.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer CreateFromFolder_Int(int resourceId, int nFolderId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer CreateFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer CreateFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Int(int resourceId, int nFolderId);
        
        /// <summary>
        /// Same argument order as the Printer-returning CreateFromFolderWithNameUserText_Int, but
        /// returns an Identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
        
        /// <summary>
        /// Exposed on the wire as DeleteFromIdentity and marked Obsolete. It takes an Identity
        /// rather than an nOid, unlike the other per-printer calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// GetIPAddressString and PutIPAddressString have no Name, so they appear under these
        /// method names. They sit beside get_IPAddressString and set_IPAddressString, which have
        /// identical signatures under different wire names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetIPAddressString(int nOid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutIPAddressString(int nOid, string newVal);
        
        /// <summary>
        /// set_IPName and set_IPAddress have no getters in this contract. The address is sent as an
        /// int here, but as a string through the IPAddressString setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IPName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IPName(int nOid, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_IPAddress")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IPAddress(int nOid, int value);
        
        /// <summary>
        /// The recipe download setting is a plain bool, with no getter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterRecipeDownload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterRecipeDownload(int nOid, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_IPAddressString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_IPAddressString(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_IPAddressString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IPAddressString(int nOid, string value);
        
        /// <summary>
        /// Returns a non-generic ArrayList, whose elements are typed as object in the data
        /// contract. The serializer must therefore be able to resolve each element's runtime type.
        /// This Ni form differs from get_SoftwareVersions only by the
        /// ReferencePreservingDataContractFormatAttribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SoftwareVersionsNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SoftwareVersionsNi(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_SoftwareVersions")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SoftwareVersions(int nOid);
        
        /// <summary>
        /// Takes a single string, although the getters return a whole list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SoftwareVersion")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SoftwareVersion(int nOid, string value);
        
        /// <summary>
        /// Returns the printer's type as PrinterType data; get_Type is the same call without the
        /// ReferencePreservingDataContractFormatAttribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType get_TypeNi(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterType get_Type(int nOid);
        
        /// <summary>
        /// Both setters accept Nullable&lt;int&gt;, while get_TypeRef returns a plain int, so the
        /// read side has no null marker.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type(int nOid, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TypeRef(int nOid, System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid);
        
        /// <summary>
        /// Comments are keyed by int key1. CommentsAdd returns nothing, while CommentsAdd2 takes
        /// the same arguments and returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// CommentsClear takes only nOid, so it applies to every comment of that printer at once.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// ExternalLinksAdd takes a nullable value and no key. ExternalLinksRemove takes an nIndex,
        /// while Swap and Move take pairs of keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Swaps the entries named by nKey1 and nKey2; both keys address the same printer's link
        /// collection through nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves an entry from nKeyFrom to nKeyTo; like every operation here, a failure comes back
        /// as SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
    }
}
