/*
 * Declares a WCF service contract through which a client loads, creates, deletes and edits printer
 * objects held by the service, each addressed by a numeric object id. Calls travel over a
 * session-bound channel, so a client opens one proxy and issues these operations on it in turn;
 * the contract itself sets no required order between operations. Most operations come in pairs: an
 * older form keyed by an int id and marked obsolete, and a newer form with a _Long suffix keyed by
 * a long id. Each form has its own wire name so both can coexist. Every operation declared here
 * reports service-side failure through the same declared fault type.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required makes WCF refuse to open any endpoint whose binding cannot carry a
    /// session, so the host must use a sessionful binding. The Namespace string, together with each
    /// operation name below, forms the wire identity of the operations; changing either breaks
    /// clients built against the current contract. Operations of the inherited interface are
    /// exposed on the same sessionful channel.
    /// </summary>
    [ServiceContract(Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinter", SessionMode = SessionMode.Required)]
    public interface IPrinter : IChannelPing
    {
        // Methods
        [OperationContract(Name="Load"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer Load(string strPathName);
        /// <summary>
        /// Takes the same path argument as Load but is a separate wire operation named LoadNi, so a
        /// client must pick the one it means by name.
        /// </summary>
        [OperationContract(Name="LoadNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer LoadNi(string strPathName);
        /// <summary>
        /// Obsolete only raises compile-time warnings for C# callers; the operation stays in the
        /// contract and remains callable on the wire. An int id caps out at 2,147,483,647, so any
        /// object with a larger id can only be reached through Load_Long below.
        /// </summary>
        [OperationContract(Name="LoadFromId"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer Load(int nOid);
        [OperationContract(Name="LoadFromId_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer Load_Long(long nOid);
        [OperationContract(Name="LoadFromIdNi"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer LoadNi(int nOid);
        [OperationContract(Name="LoadFromIdNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer LoadNi_Long(long nOid);
        /// <summary>
        /// Returns the printers in a dictionary keyed by long id, so a client matches each result
        /// to its request by key rather than by position in the input list. Because dictionary keys
        /// are unique, an id repeated in the input maps to at most one entry.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, Printer> LoadMultiple(List<long> idsOfObjects);
        /// <summary>
        /// The creation operations that take ResourceIDs are obsolete with no message. The _Int
        /// forms further down take the resource as a plain int instead, and only their _Int_Long
        /// forms widen the folder id to long.
        /// </summary>
        [OperationContract(Name="CreateFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        Printer CreateFromFolder(ResourceIDs resourceId, int nFolderId);
        [OperationContract(Name="CreateFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        Printer CreateFromFolderWithNameUserText(ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
        [OperationContract(Name="CreateFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        Printer CreateFromFolderWithName(ResourceIDs resourceId, int nFolderId, string strName);
        /// <summary>
        /// The CreateIdentity operations take the same arguments as the matching Create operations
        /// but return an Identity instead of a full Printer.
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        Identity CreateIdentityFromFolder(ResourceIDs resourceId, int nFolderId);
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        Identity CreateIdentityFromFolderWithNameUserText(ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
        [OperationContract(Name="CreateIdentityFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        Identity CreateIdentityFromFolderWithName(ResourceIDs resourceId, int nFolderId, string strName);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer CreateFromFolder_Int(int resourceId, int nFolderId);
        /// <summary>
        /// In the _Int_Long forms only the folder id widens to long; resourceId stays an int in
        /// both forms, so its range is unchanged.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer CreateFromFolder_Int_Long(int resourceId, long nFolderId);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer CreateFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer CreateFromFolderWithNameUserText_Int_Long(int resourceId, long nFolderId, string strName, string strUserText);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer CreateFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer CreateFromFolderWithName_Int_Long(int resourceId, long nFolderId, string strName);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder_Int(int resourceId, int nFolderId);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Int_Long(int resourceId, long nFolderId);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Int_Long(int resourceId, long nFolderId, string strName, string strUserText);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Int_Long(int resourceId, long nFolderId, string strName);
        /// <summary>
        /// Delete has no int or long variant; it takes an Identity, the type the CreateIdentity
        /// operations return, and is marked obsolete without a message.
        /// </summary>
        [OperationContract(Name="DeleteFromIdentity"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void Delete(Identity identity);
        /// <summary>
        /// GetIPAddressString and get_IPAddressString below share argument and return types but are
        /// distinct wire operations. PutIPAddressString and set_IPAddressString are in the same
        /// position, so a client can reach the string value through either pair.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string GetIPAddressString(int nOid);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetIPAddressString_Long(long nOid);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutIPAddressString(int nOid, string newVal);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutIPAddressString_Long(long nOid, string newVal);
        /// <summary>
        /// Both forms take the address value as an int; only the object id widens in the _Long
        /// variant. The string-valued operations are the alternative for callers holding the
        /// address as text.
        /// </summary>
        [OperationContract(Name="set_IPAddress"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPAddress(int nOid, int value);
        [OperationContract(Name="set_IPAddress_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddress_Long(long nOid, int value);
        /// <summary>
        /// These bool setters follow the same int/long pairing, with the value parameter unchanged
        /// between the two forms.
        /// </summary>
        [OperationContract(Name="set_PrinterRecipeDownload"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterRecipeDownload(int nOid, bool value);
        [OperationContract(Name="set_PrinterRecipeDownload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterRecipeDownload_Long(long nOid, bool value);
        [OperationContract(Name="set_TraceabilitySystem"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TraceabilitySystem(int nOid, bool value);
        [OperationContract(Name="set_TraceabilitySystem_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TraceabilitySystem_Long(long nOid, bool value);
        [OperationContract(Name="get_IPAddressString"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_IPAddressString(int nOid);
        [OperationContract(Name="get_IPAddressString_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_IPAddressString_Long(long nOid);
        [OperationContract(Name="set_IPAddressString"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPAddressString(int nOid, string value);
        [OperationContract(Name="set_IPAddressString_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddressString_Long(long nOid, string value);
        [OperationContract(Name="set_IPName"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPName(int nOid, string value);
        [OperationContract(Name="set_IPName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPName_Long(long nOid, string value);
        /// <summary>
        /// The non-generic ArrayList declares no element type in the contract, so whatever element
        /// types the service places in it must be known to the serializer on both sides. Otherwise
        /// the reply fails to serialize or deserialize.
        /// </summary>
        [OperationContract(Name="get_SoftwareVersionsNi"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_SoftwareVersionsNi(int nOid);
        [OperationContract(Name="get_SoftwareVersionsNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SoftwareVersionsNi_Long(long nOid);
        [OperationContract(Name="get_SoftwareVersions"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_SoftwareVersions(int nOid);
        [OperationContract(Name="get_SoftwareVersions_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SoftwareVersions_Long(long nOid);
        /// <summary>
        /// Takes a single string, while the get_SoftwareVersions operations above return a list;
        /// the contract itself does not tie the two together.
        /// </summary>
        [OperationContract(Name="set_SoftwareVersion"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SoftwareVersion(int nOid, string value);
        [OperationContract(Name="set_SoftwareVersion_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftwareVersion_Long(long nOid, string value);
        /// <summary>
        /// The type can be read through get_TypeNi or get_Type, two separately named wire
        /// operations with identical signatures.
        /// </summary>
        [OperationContract(Name="get_TypeNi"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterType get_TypeNi(int nOid);
        [OperationContract(Name="get_TypeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType get_TypeNi_Long(long nOid);
        [OperationContract(Name="get_Type"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterType get_Type(int nOid);
        [OperationContract(Name="get_Type_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType get_Type_Long(long nOid);
        /// <summary>
        /// The value is nullable, so a client may send null. Unlike most value parameters in this
        /// contract, it widens from int? to long? in the _Long form along with the object id.
        /// </summary>
        [OperationContract(Name="set_Type"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int? value);
        [OperationContract(Name="set_Type_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long? value);
        /// <summary>
        /// Has the same shape as set_Type, with the nullable id parameter named nCouplerOid.
        /// get_TypeRef below returns a non-nullable int or long, so a null written here cannot be
        /// read back as null through that operation.
        /// </summary>
        [OperationContract(Name="set_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int? nCouplerOid);
        [OperationContract(Name="set_TypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long? nCouplerOid);
        [OperationContract(Name="get_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid);
        [OperationContract(Name="get_TypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid);
        /// <summary>
        /// CommentsAdd2 returns a value while CommentsAdd returns nothing. In the _Long form the
        /// return widens to long with the object id, but key1 stays an int in both forms.
        /// </summary>
        [OperationContract(Name="CommentsAdd2"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        [OperationContract(Name="CommentsAdd2_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        [OperationContract(Name="CommentsAdd"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        [OperationContract(Name="CommentsAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        /// <summary>
        /// Removal is by the same int key1 used when adding; the key does not widen in the _Long
        /// form.
        /// </summary>
        [OperationContract(Name="CommentsRemove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        [OperationContract(Name="CommentsRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        [OperationContract(Name="CommentsClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        [OperationContract(Name="CommentsClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        /// <summary>
        /// The added value is nullable, so null is a legal argument, and it widens to long? in the
        /// _Long form.
        /// </summary>
        [OperationContract(Name="ExternalLinksAdd"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);
        [OperationContract(Name="ExternalLinksAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);
        /// <summary>
        /// Remove, Swap and Move address links by int index or key even in their _Long forms; only
        /// nOid widens, so link positions keep the int range.
        /// </summary>
        [OperationContract(Name="ExternalLinksRemove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        [OperationContract(Name="ExternalLinksRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        [OperationContract(Name="ExternalLinksClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        [OperationContract(Name="ExternalLinksClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        [OperationContract(Name="ExternalLinksSwap"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        [OperationContract(Name="ExternalLinksSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        /// <summary>
        /// Move names its two int keys from and to, so argument order matters here, unlike Swap,
        /// whose two keys play the same role.
        /// </summary>
        [OperationContract(Name="ExternalLinksMove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// Any operation added after this one needs a Name unique among all operations of the
        /// contract, including inherited ones, or WCF rejects the contract when the channel or host
        /// is built.
        /// </summary>
        [OperationContract(Name="ExternalLinksMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
