/*
 * Declares four WCF service contracts through which remote clients load, create and edit printer
 * verification lists, privileges and two kinds of ProFlow object. Each operation takes or returns
 * data contract types from the Data namespaces. Every contract requires a session and inherits the
 * operations of IChannelPing, so all calls made through one proxy travel over one session-capable
 * channel. The verification list is addressed by a single OID, while the other objects are
 * addressed by an OID, parent id and server id together. Many operations come in two forms, an
 * obsolete one with int ids and one with long ids under a distinct wire name, and every operation
 * may return SiplaceProInterfaceFault as a typed fault.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the host or channel opens, any binding that
    /// cannot carry a session. The Namespace string, the contract name and each operation name
    /// together form the action URIs. Changing any of them breaks clients built against the current
    /// values.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPri" +
        "ntAdapterVerificationList")]
    public interface IPrinterVerificationList : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        /// <summary>
        /// Name sets the operation name on the wire, and WCF needs each name to be unique within a
        /// contract. That is why the C# overloads of Load and LoadNi below each carry their own
        /// Name. This form looks a list up by the path string strPathName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList Load(string strPathName);
        
        /// <summary>
        /// Takes the same path string and returns the same type as Load. This contract does not fix
        /// how the two differ; that is up to the service implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList LoadNi(string strPathName);
        
        /// <summary>
        /// In C# this overloads Load(string), but on the wire it is LoadFromId. Obsolete only
        /// raises compiler warnings for callers. The operation stays in the contract and remains
        /// callable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList Load(int nOid);
        
        /// <summary>
        /// Replaces LoadFromId for long ids. The C# name takes a _Long suffix instead of
        /// overloading Load(int), so an int argument cannot silently pick this form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList Load_Long(long nOid);
        
        /// <summary>
        /// Int-id form of LoadNi, sent on the wire as LoadFromIdNi. It is kept for existing
        /// callers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList LoadNi(int nOid);
        
        /// <summary>
        /// Long-id replacement for LoadFromIdNi. Like Load_Long, it uses a suffixed C# name rather
        /// than an overload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList LoadNi_Long(long nOid);
        
        /// <summary>
        /// No Name is given, so the wire name is the method name. Several lists come back in one
        /// call as a dictionary keyed by long. This contract does not say whether requested ids
        /// that are unknown or repeated appear in the result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// Obsolete int-folder form of CreateFromFolder_Long. It returns the whole list object,
        /// unlike the CreateIdentityFromFolder family further down, which returns only an Identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// Long-folder form. This is the plainest of the folder-based creates and takes no name or
        /// user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Adds a name and a user text to the folder-based create. Together with CreateFromFolder
        /// and CreateFromFolderWithName, this gives three argument sets, each in an int and a
        /// long-id form: six create operations in all.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList CreateFromFolderWithNameUserText(
                    int nFolderId, 
                    string strName, 
                    string strUserText);
        
        /// <summary>
        /// Long-folder form with name and user text. Both strings are passed through unchanged, so
        /// any handling of null or empty values is left to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList CreateFromFolderWithNameUserText_Long(
                    long nFolderId, 
                    string strName, 
                    string strUserText);
        
        /// <summary>
        /// Obsolete int-folder form that takes only a name and no user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Long-folder form that takes only a name. It sits between CreateFromFolder_Long and the
        /// user-text variant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterVerificationList CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Mirrors CreateFromFolder with the same arguments, but returns an Identity from the
        /// Architecture data namespace instead of a PrinterVerificationList. Identity is also the
        /// argument type of Delete below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// Long-folder form of the identity-returning create.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Obsolete int-folder form of the identity create with name and user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(
                    int nFolderId, 
                    string strName, 
                    string strUserText);
        
        /// <summary>
        /// Long-folder form of the identity create with name and user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(
                    long nFolderId, 
                    string strName, 
                    string strUserText);
        
        /// <summary>
        /// Obsolete int-folder form of the identity create with a name only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Long-folder form of the identity create with a name only. It completes the six
        /// identity-returning creates, which match the six list-returning ones.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Sent on the wire as DeleteFromIdentity and marked obsolete without a message. This
        /// contract declares no other delete operation, so removing it would leave clients of this
        /// interface no way to delete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// Addresses the stored list by nOid and carries a single string value instead of a whole
        /// PrinterVerificationList. Only a long-id form of this operation exists.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastUpdateInDoraVersion_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastUpdateInDoraVersion_Long(long nOid, string value);
        
        /// <summary>
        /// Same arguments as VerificationItemsAdd_Long, but it returns a long. The value is
        /// Nullable&lt;long&gt;, so a client can send null, and the meaning of null is decided by
        /// the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationItemsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long VerificationItemsAdd2_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Void form of the item add. Use it when the long that VerificationItemsAdd2_Long returns
        /// is not needed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationItemsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationItemsAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Takes an int nIndex, unlike the Nullable&lt;long&gt; value that the add operations take.
        /// A caller therefore addresses the item by this int and not by the value it added.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationItemsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationItemsRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Takes only nOid and no index or value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationItemsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationItemsClear_Long(long nOid);
        
        /// <summary>
        /// Takes two int keys of the same kind as Remove's index. This contract does not state
        /// their base, or what happens when the two keys are equal or out of range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationItemsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationItemsSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves the entry at nKeyFrom to nKeyTo within the list of nOid. Like Swap, it relies on
        /// the service to check the range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="VerificationItemsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationItemsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Comments use an int key and a string value, unlike verification items and external
        /// links, which take a Nullable&lt;long&gt; value. Add2 returns a long, while
        /// CommentsAdd_Long returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Void form of the comment add, with the same key and value arguments as
        /// CommentsAdd2_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Removes by the int key1 used when the comment was added. Comments have no Swap or Move
        /// operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// Takes only nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// External links follow the verification-item pattern: a Nullable&lt;long&gt; value, then
        /// Remove, Clear, Swap and Move by int. Unlike verification items, they have no Add2
        /// variant that returns a long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Removes by int nIndex, as VerificationItemsRemove_Long does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Takes only nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// Exchanges the external links at the two int keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves an external link from nKeyFrom to nKeyTo. This is the last operation of the
        /// verification list contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
    
    /// <summary>
    /// Every operation that names an existing privilege takes nOid, nParentId and nServerId
    /// together. The int-id forms are obsolete and have long-id counterparts, and the long forms
    /// carry a _Long suffix.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, 
                 Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPri" +
                 "vilege")]
    public interface IPrivilege : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        /// <summary>
        /// Obsolete with no message. It takes a type name string and a Nullable PrivilegeType, so a
        /// caller can leave the type out, and it returns a new Privilege.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege CreateInitialized(string strTypeName, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PrivilegeType> objType);
        
        /// <summary>
        /// Returns a Privilege data contract for the int id triple. Sent on the wire as Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of Reload, taking all three ids as long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes an AssociationId value directly. The _Int forms below take aid as a plain int
        /// instead, and AssociationChanged_Int_Long is the only form that accepts long object ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so the wire name is AssociationChanged_Int. Its distinct C# name
        /// already keeps it apart from AssociationChanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long object ids combined with an int aid. This is the one association operation that is
        /// not marked obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and returns a new Privilege. CreateWithInitialData differs by sending
        /// a full Privilege data contract along.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege Create();
        
        /// <summary>
        /// Sends a complete Privilege as dcInitializeData and returns a Privilege.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege dcInitializeData);
        
        /// <summary>
        /// Read-only query that returns a bool for the int id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsObjectTypePrivilege")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsObjectTypePrivilege(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of the same query.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsObjectTypePrivilege_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsObjectTypePrivilege_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sends a single string for the privilege at the int id triple instead of a whole
        /// Privilege.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeName(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Long-id form of set_TypeName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TypeName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TypeName_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Takes the type as an int instead of a PrivilegeType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The only long-id way to set the type. It takes the type as an int, since no long-id
        /// operation here accepts PrivilegeType directly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Takes a PrivilegeType value directly, but only with int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PrivilegeType value);
        
        /// <summary>
        /// The security entry key is a Nullable&lt;int&gt; and the value an int, and the operation
        /// returns an int. The long form below widens both the key and the return value to long but
        /// keeps value1 as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="SecurityAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int SecurityAdd2(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, int value1);
        
        /// <summary>
        /// Long-id form of SecurityAdd2, returning a long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="SecurityAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long SecurityAdd2_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, int value1);
        
        /// <summary>
        /// Void form of the int-id security add.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="SecurityAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SecurityAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, int value1);
        
        /// <summary>
        /// Removes by the nullable key1 and takes no value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="SecurityRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SecurityRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
        
        /// <summary>
        /// Takes only the id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="SecurityClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SecurityClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Void long-id security add. The key is Nullable&lt;long&gt; and the value stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="SecurityAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SecurityAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, int value1);
        
        /// <summary>
        /// Long-id remove by the nullable long key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="SecurityRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SecurityRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1);
        
        /// <summary>
        /// Long-id clear that takes only the id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="SecurityClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SecurityClear_Long(long nOid, long nParentId, long nServerId);
    }
    
    /// <summary>
    /// Declares the same operation set as IProFlowClassic but with ProFlowAtx data. That set is the
    /// part of IPrivilege covering reload, association change and create, without its setters or
    /// security operations.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, 
                 Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPro" +
                 "FlowAtx")]
    public interface IProFlowAtx : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        /// <summary>
        /// Obsolete int-id reload that returns a ProFlowAtx.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowAtx Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id reload, taking the three ids as long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowAtx Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes AssociationId directly and is obsolete with no message, as the same operation in
        /// IPrivilege is.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Int aid with int ids. Its wire name comes from the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long ids with an int aid. This is the non-obsolete association operation for this
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and returns a new ProFlowAtx.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowAtx Create();
        
        /// <summary>
        /// Sends a full ProFlowAtx as dcInitializeData and returns a ProFlowAtx.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowAtx CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowAtx dcInitializeData);
    }
    
    /// <summary>
    /// Same operations as IProFlowAtx, with ProFlowClassic data and its own namespace. A change to
    /// one of these two contracts has a matching spot in the other.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, 
                 Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPro" +
                 "FlowClassic")]
    public interface IProFlowClassic : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        /// <summary>
        /// Obsolete int-id reload that returns a ProFlowClassic.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowClassic Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id reload, taking the three ids as long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowClassic Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes AssociationId directly and is obsolete with no message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Int aid with int ids. Its wire name is AssociationChanged_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long ids with an int aid. This is the non-obsolete association operation here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and returns a new ProFlowClassic.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowClassic Create();
        
        /// <summary>
        /// Sends a full ProFlowClassic as dcInitializeData and returns a ProFlowClassic.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowClassic CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowClassic dcInitializeData);
    }
}
