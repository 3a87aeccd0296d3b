/*
 * Declares a session-bound WCF service contract that clients use to load, create, delete and edit
 * a Printer, by path name or by object id. Every operation declares SiplaceProInterfaceFault, so
 * the service can report errors to a client as that typed fault. Many operations come in two
 * forms: an obsolete one taking int ids and a current one, usually suffixed _Long, taking long
 * ids. Per-object operations take the printer id first and the new value after it, so each call
 * names the stored printer it reads or changes.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using CollectionOfPrinter = Dictionary<long, Printer>;

    /// <summary>
    /// Interface to the business object Printer.<p/>
    /// Contains network related setup data of a Printer.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinter")]
    public interface IPrinter : IChannelPing
    {
        #region Methods

        /// <summary>
        /// The explicit Name is required because Load is overloaded below with an int id, and WCF
        /// needs every operation name in a contract to be unique. Without it, building the service
        /// host or client proxy fails.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer Load(string strPathName);
        /// <summary>
        /// Path-based lookup like Load, but exposed under its own wire name LoadNi. Both take the
        /// same strPathName and return the Printer data contract.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer LoadNi(string strPathName);
        /// <summary>
        /// Obsolete int-id lookup. Its wire name LoadFromId differs from the method name, so
        /// clients generated from service metadata see LoadFromId rather than Load.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer Load(int nOid);
        /// <summary>
        /// Current lookup by long id. Ids above Int32.MaxValue (2147483647) fit only here. For
        /// example, id 3000000000 can be passed to Load_Long but not to Load(int).
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer Load_Long(long nOid);
        /// <summary>
        /// Obsolete int-id form of LoadNi. It is renamed LoadFromIdNi on the wire to stay distinct
        /// from LoadNi(string).
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer LoadNi(int nOid);
        /// <summary>
        /// Long-id counterpart of LoadNi(int). New callers should use this one, since the int form
        /// is marked obsolete.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer LoadNi_Long(long nOid);
        /// <summary>
        /// Loads several printers in one round trip instead of one Load call each. The result uses
        /// the CollectionOfPrinter alias, a Dictionary keyed by long, the same type as the ids in
        /// idsOfObjects.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CollectionOfPrinter LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// Obsolete creation taking a ResourceIDs value and an int folder id. No overload clash
        /// exists here; the explicit Name only fixes the wire name.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder"), Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer CreateFromFolder(ResourceIDs resourceId, int nFolderId);
        /// <summary>
        /// Same as CreateFromFolder, but also passes a name and a user text for the new printer in
        /// the same call.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText"), Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer CreateFromFolderWithNameUserText(ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
        [OperationContract(Name = "CreateFromFolderWithName"), Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer CreateFromFolderWithName(ResourceIDs resourceId, int nFolderId, string strName);
        /// <summary>
        /// Counterpart of CreateFromFolder that returns an Identity instead of the full Printer
        /// data. An Identity is also what Delete takes.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder"), Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(ResourceIDs resourceId, int nFolderId);
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText"), Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(ResourceIDs resourceId, int nFolderId, string strName, string strUserText);
        [OperationContract(Name = "CreateIdentityFromFolderWithName"), Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(ResourceIDs resourceId, int nFolderId, string strName);

        /// <summary>
        /// Takes the resource as a plain int instead of ResourceIDs, with an int folder id. With no
        /// Name given, WCF uses the method name as the operation name, which is why each variant
        /// carries its own suffix.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer CreateFromFolder_Int(int resourceId, int nFolderId);
        /// <summary>
        /// Only the folder id widens to long in the _Int_Long variants; the resource id stays an
        /// int in all of them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer CreateFromFolder_Int_Long(int resourceId, long nFolderId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer CreateFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
        /// <summary>
        /// Long-folder-id form of CreateFromFolderWithNameUserText_Int, passing both the name and
        /// the user text.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer CreateFromFolderWithNameUserText_Int_Long(int resourceId, long nFolderId, string strName, string strUserText);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Printer CreateFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Printer CreateFromFolderWithName_Int_Long(int resourceId, long nFolderId, string strName);
        /// <summary>
        /// Int-id form that returns an Identity. It is obsolete in favour of
        /// CreateIdentityFromFolder_Int_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder_Int(int resourceId, int nFolderId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Int_Long(int resourceId, long nFolderId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText_Int(int resourceId, int nFolderId, string strName, string strUserText);
        /// <summary>
        /// Identity-returning creation with a name and user text, taking the resource as int and
        /// the folder id as long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Int_Long(int resourceId, long nFolderId, string strName, string strUserText);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName_Int(int resourceId, int nFolderId, string strName);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Int_Long(int resourceId, long nFolderId, string strName);

        /// <summary>
        /// Deletes by Identity under the wire name DeleteFromIdentity. The Identity comes from one
        /// of the CreateIdentity operations above.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity"), Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Delete(Identity identity);

        /// <summary>
        /// GetIPAddressString and get_IPAddressString share this signature but are exposed under
        /// different wire names. Both read the address text of the printer with id nOid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string GetIPAddressString(int nOid);
        /// <summary>
        /// Long-id read of the IP address text. It has the same signature as
        /// get_IPAddressString_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetIPAddressString_Long(long nOid);
        /// <summary>
        /// Writes the IP address as text for the printer with id nOid. It is obsolete in favour of
        /// PutIPAddressString_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutIPAddressString(int nOid, string newVal);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutIPAddressString_Long(long nOid, string newVal);
        /// <summary>
        /// Writes the IP address from an int value, whereas the String setters take text. Both
        /// forms address the printer by nOid.
        /// </summary>
        [OperationContract(Name = "set_IPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPAddress(int nOid, int value);
        [OperationContract(Name = "set_IPAddress_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddress_Long(long nOid, int value);
        /// <summary>
        /// Boolean flag setter. The int-id form is obsolete in favour of
        /// set_PrinterRecipeDownload_Long.
        /// </summary>
        [OperationContract(Name = "set_PrinterRecipeDownload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrinterRecipeDownload(int nOid, bool value);
        [OperationContract(Name = "set_PrinterRecipeDownload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterRecipeDownload_Long(long nOid, bool value);
        /// <summary>
        /// Boolean flag setter, with a long-id counterpart declared right after it.
        /// </summary>
        [OperationContract(Name = "set_TraceabilitySystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TraceabilitySystem(int nOid, bool value);
        [OperationContract(Name = "set_TraceabilitySystem_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TraceabilitySystem_Long(long nOid, bool value);

        /// <summary>
        /// Declared only with a long id; there is no int-id form of this setter in the contract.
        /// </summary>
        [OperationContract(Name = "set_Is620mmBoardOptionEnabled_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Is620mmBoardOptionEnabled_Long(long nOid, bool value);

        /// <summary>
        /// Like the setter above, this flag setter exists only in the long-id form.
        /// </summary>
        [OperationContract(Name = "set_IsDSMEnabled_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsDSMEnabled_Long(long nOid, bool value);

        [OperationContract(Name = "get_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_IPAddressString(int nOid);
        [OperationContract(Name = "set_IPAddressString")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPAddressString(int nOid, string value);
        /// <summary>
        /// Long-id getter matching get_IPAddressString; it returns the address as a string.
        /// </summary>
        [OperationContract(Name = "get_IPAddressString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_IPAddressString_Long(long nOid);
        [OperationContract(Name = "set_IPAddressString_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPAddressString_Long(long nOid, string value);
        /// <summary>
        /// Sets the IP name as text. Its long-id counterpart is set_IPName_Long.
        /// </summary>
        [OperationContract(Name = "set_IPName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IPName(int nOid, string value);
        [OperationContract(Name = "set_IPName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IPName_Long(long nOid, string value);
        /// <summary>
        /// Returns a non-generic ArrayList, so a client must cast each element. The contract does
        /// not fix the element type.
        /// </summary>
        [OperationContract(Name = "get_SoftwareVersionsNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_SoftwareVersionsNi(int nOid);
        [OperationContract(Name = "get_SoftwareVersions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.ArrayList get_SoftwareVersions(int nOid);
        /// <summary>
        /// Long-id form of get_SoftwareVersionsNi, also returning an ArrayList.
        /// </summary>
        [OperationContract(Name = "get_SoftwareVersionsNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SoftwareVersionsNi_Long(long nOid);
        [OperationContract(Name = "get_SoftwareVersions_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.ArrayList get_SoftwareVersions_Long(long nOid);
        /// <summary>
        /// Writes a single version string, while the matching getters return a whole list.
        /// </summary>
        [OperationContract(Name = "set_SoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SoftwareVersion(int nOid, string value);
        [OperationContract(Name = "set_SoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SoftwareVersion_Long(long nOid, string value);

        /// <summary>
        /// Returns the PrinterType data contract, unlike get_TypeRef, which returns only an id
        /// number.
        /// </summary>
        [OperationContract(Name = "get_TypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterType get_TypeNi(int nOid);
        [OperationContract(Name = "get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterType get_Type(int nOid);
        /// <summary>
        /// Takes a nullable int value. The set_Type_Long form widens both the printer id and this
        /// value to long.
        /// </summary>
        [OperationContract(Name = "set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int? value);
        /// <summary>
        /// Takes a nullable int named nCouplerOid, while get_TypeRef returns a non-nullable int.
        /// </summary>
        [OperationContract(Name = "set_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int? nCouplerOid);
        [OperationContract(Name = "get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid);
        [OperationContract(Name = "get_TypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType get_TypeNi_Long(long nOid);
        [OperationContract(Name = "get_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType get_Type_Long(long nOid);
        /// <summary>
        /// Both the printer id and the nullable value are long here, so type ids above the int
        /// range can be set.
        /// </summary>
        [OperationContract(Name = "set_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long? value);
        /// <summary>
        /// Long-id form of set_TypeRef. The nullable nCouplerOid argument is long as well.
        /// </summary>
        [OperationContract(Name = "set_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long? nCouplerOid);
        /// <summary>
        /// Returns a non-nullable long, matching the widened argument of set_TypeRef_Long.
        /// </summary>
        [OperationContract(Name = "get_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid);
        /// <summary>
        /// Differs from CommentsAdd only by returning a value: int here and long in
        /// CommentsAdd2_Long.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        /// <summary>
        /// The printer id and the return value widen to long, but the comment key key1 stays an
        /// int.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        /// <summary>
        /// Removes a comment by the same int key1 that CommentsAdd takes.
        /// </summary>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        /// <summary>
        /// Long-id add. key1 remains an int, so comment keys keep the same range in both forms.
        /// </summary>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        /// <summary>
        /// Takes only the printer id, with no key, unlike CommentsRemove_Long.
        /// </summary>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        /// <summary>
        /// Takes a nullable int value. Removal, in contrast, is by position nIndex, not by that
        /// value.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        /// <summary>
        /// Swap takes two int keys, and Move takes a source and a target key. Both act on the link
        /// list of the printer with id nOid.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// The printer id and the nullable link value widen to long. Positions in Remove, Swap and
        /// Move stay int.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        /// <summary>
        /// Long-id swap of two links, addressed by int keys nKey1 and nKey2.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        /// <summary>
        /// Long-id move of a link from nKeyFrom to nKeyTo. Both keys remain ints in this form as
        /// well.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        #endregion Methods
    }
}
