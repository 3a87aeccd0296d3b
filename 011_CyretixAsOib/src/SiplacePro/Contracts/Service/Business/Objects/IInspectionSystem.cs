/*
 * Exposes inspection systems as a sessionful WCF service. Callers fetch a whole InspectionSystem
 * data contract by path or numeric id, create new ones (or only their Identity) inside a folder,
 * and then read or change single properties by passing the object's numeric id to each accessor.
 * Every operation declares SiplaceProInterfaceFault as its fault contract, so service-side errors
 * reach clients as typed faults of that class. Each operation ending in Ni mirrors a plain
 * operation with the same parameters and return type, and differs from it only by the
 * ReferencePreservingDataContractFormat attribute. Folder creation comes in an obsolete group
 * taking ResourceIDs and an _Int group taking a plain int.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session, so this
    /// contract can only be hosted and consumed over a session-capable binding.
    /// </summary>
    [ServiceContract(Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInspectionSystem", SessionMode=SessionMode.Required)]
    public  interface IInspectionSystem {
        
        /// <summary>
        /// Both Load overloads share one C# name, and WCF needs each operation name in a contract
        /// to be unique. The explicit Names Load and LoadFromId keep them apart on the wire, so
        /// renaming either one breaks existing clients.
        /// </summary>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem Load(string strPathName);
        
        /// <summary>
        /// Takes the same input and gives the same result type as Load(string); only the attribute
        /// differs, so callers choose between the two by the serialization behaviour they need.
        /// </summary>
        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem LoadNi(string strPathName);
        
        /// <summary>
        /// Looks the object up by numeric id instead of by path; clients call it by the wire name
        /// LoadFromId, not Load.
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem Load(int nOid);
        
        /// <summary>
        /// Id-based twin of LoadNi, published as LoadFromIdNi.
        /// </summary>
        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem LoadNi(int nOid);
        
        /// <summary>
        ///Obsolete, use CreateFromFolder_Int</summary>
        [OperationContract(Name="CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem CreateFromFolder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId);
        
        /// <summary>
        ///Obsolete, use CreateFromFolderWithNameUserText_Int</summary>
        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem CreateFromFolderWithNameUserText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
        
        /// <summary>
        ///Obsolete, use CreateFromFolderWithName_Int</summary>
        [OperationContract(Name="CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem CreateFromFolderWithName(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName);
        
        /// <summary>
        ///Obsolete, use CreateIdentityFromFolder_Int</summary>
        [OperationContract(Name="CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId);
        
        /// <summary>
        ///Obsolete, use CreateIdentityFromFolderWithNameUserText_Int</summary>
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
        
        /// <summary>
        ///Obsolete, use CreateIdentityFromFolderWithName_Int</summary>
        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, int nFolderId, string strName);
        
        /// <summary>
        /// Without a Name argument the wire name defaults to the method name, so the _Int suffix is
        /// part of the public operation name. The resource id is an int here, where the obsolete
        /// CreateFromFolder took ResourceIDs; nFolderId picks the target folder.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem CreateFromFolder_Int(int resourceId, int nFolderId);
        
        /// <summary>
        /// Same as CreateFromFolder_Int, but also passes the new object's name and user text.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem CreateFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem CreateFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
        
        /// <summary>
        /// Returns only the Identity of the created object rather than the full InspectionSystem
        /// data contract; the WithName and WithNameUserText forms below add the same extra
        /// arguments as above.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Int(int resourceId, int nFolderId);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
        
        /// <summary>
        /// Published as DeleteFromIdentity and addressed by an Identity object rather than a
        /// numeric id; it is marked obsolete without a summary naming another operation.
        /// </summary>
        [OperationContract(Name="DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// GetIPAddressString and get_IPAddressString, like PutIPAddressString and
        /// set_IPAddressString, are separate operations with identical parameters, so a client may
        /// call either name.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetIPAddressString(int nOid);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutIPAddressString(int nOid, string newVal);
        
        /// <summary>
        /// The get_/set_ operations work like property accessors: nOid selects the inspection
        /// system and value carries the new property value.
        /// </summary>
        [OperationContract(Name="set_IPName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPName(int nOid, string value);
        
        /// <summary>
        /// Takes the address as an int, whereas set_IPAddressString takes it as text.
        /// </summary>
        [OperationContract(Name="set_IPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddress(int nOid, int value);
        
        [OperationContract(Name="get_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_IPAddressString(int nOid);
        
        [OperationContract(Name="set_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddressString(int nOid, string value);
        
        /// <summary>
        /// Returns a non-generic ArrayList, so the contract does not fix the element type of the
        /// software version list.
        /// </summary>
        [OperationContract(Name="get_SoftwareVersionsNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        System.Collections.ArrayList get_SoftwareVersionsNi(int nOid);
        
        [OperationContract(Name="get_SoftwareVersions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SoftwareVersions(int nOid);
        
        /// <summary>
        /// Sets a single string value, while both getters return a whole list.
        /// </summary>
        [OperationContract(Name="set_SoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftwareVersion(int nOid, string value);
        
        [OperationContract(Name="get_TypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType get_TypeNi(int nOid);
        
        [OperationContract(Name="get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType get_Type(int nOid);
        
        /// <summary>
        /// The value is Nullable&lt;int&gt;, so null is a valid argument on the wire alongside an
        /// id.
        /// </summary>
        [OperationContract(Name="set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// nCouplerOid is nullable like set_Type's value, while get_TypeRef hands the reference
        /// back as a plain int.
        /// </summary>
        [OperationContract(Name="set_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef(int nOid, System.Nullable<int> nCouplerOid);
        
        [OperationContract(Name="get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid);
        
        /// <summary>
        /// Comments are keyed by key1 with value1 as their text; CommentsAdd2 takes the same
        /// arguments but also returns an int to the caller.
        /// </summary>
        [OperationContract(Name="CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        
        [OperationContract(Name="CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        
        [OperationContract(Name="CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        
        [OperationContract(Name="CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// External link entries are passed as nullable ints; ExternalLinksRemove goes by nIndex,
        /// while ExternalLinksSwap and ExternalLinksMove each take two keys naming the positions
        /// involved.
        /// </summary>
        [OperationContract(Name="ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        [OperationContract(Name="ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        [OperationContract(Name="ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        
        [OperationContract(Name="ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        [OperationContract(Name="ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
    }
}
