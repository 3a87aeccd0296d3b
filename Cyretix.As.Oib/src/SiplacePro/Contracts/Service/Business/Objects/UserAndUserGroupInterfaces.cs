/*
 * Declares two session-bound WCF service contracts through which a client loads, creates and edits
 * user objects and user groups held by a remote service. Most operations come in pairs: an
 * obsolete one that takes int ids, and a replacement whose C# name and wire name end in _Long and
 * that takes long ids, so both stay callable on the same contract. Every operation declares
 * SiplaceProInterfaceFault as its fault, so a service error reaches a WCF client as a typed
 * FaultException of that type. Warning 1591, for public members without XML documentation, is
 * switched off here and restored after the namespace.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF throw when a host or channel is opened over a binding that
    /// cannot keep a session, so any endpoint for this contract needs a session-capable binding.
    /// Besides its own members the contract includes those of IChannelPing, which every
    /// implementation and generated proxy must also provide.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IUser", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IUser : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// The Name values fix the operation names on the wire. Renaming a C# method leaves
        /// existing clients working, but changing a Name string breaks every client built against
        /// the old one. WCF rejects two operations with the same name in one contract, which is why
        /// the int overloads of Load and LoadNi carry distinct names such as LoadFromId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User Load(string strPathName);

        /// <summary>
        /// LoadNi takes the same path string and returns the same User type as Load; how the two
        /// differ is decided by the service, not by this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User LoadNi(string strPathName);

        /// <summary>
        /// Load(int) is exposed on the wire as LoadFromId. A call such as Load(5) binds to this
        /// obsolete overload at compile time and raises warning CS0618 in the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User Load(int nOid);

        /// <summary>
        /// The replacement has its own C# name, Load_Long, not a Load overload, so Load(5L) does
        /// not compile: long has no implicit conversion to int and no Load overload takes long. Ids
        /// above int.MaxValue, 2147483647, can only be passed through this and the other _Long
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User Load_Long(long nOid);

        /// <summary>
        /// LoadNi(int) is wired as LoadFromIdNi and pairs with LoadNi_Long in the same way that
        /// Load(int) pairs with Load_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User LoadNi(int nOid);

        /// <summary>
        /// The wire name LoadFromIdNi_Long follows the same scheme as LoadFromId_Long: the int
        /// operation's name with a _Long suffix.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User LoadNi_Long(long nOid);

        /// <summary>
        /// With no Name given, the wire name is the method name, LoadMultiple. Results come back
        /// keyed by id, and a Dictionary holds one entry per key, so a list such as [7, 7, 9]
        /// yields at most two entries. Callers should look results up by key, not by their position
        /// in the list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

        /// <summary>
        /// The CreateFromFolder family each return a User for the folder given by nFolderId. The
        /// longer variants add a name, and then a user text, as extra string arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User CreateFromFolder(int nFolderId);

        /// <summary>
        /// The wire name here is the int operation's name plus _Long. Only nFolderId widens; the
        /// return type stays User.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// The argument order is folder id, then name, then user text, in both this obsolete
        /// operation and its _Long partner.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// This is the long partner of CreateFromFolderWithNameUserText. The two strings keep the
        /// same positions as in the int version.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// This is the name-only variant, without the user text argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// This is the long partner of CreateFromFolderWithName. The wire name follows the same
        /// _Long suffix rule.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// The CreateIdentity family takes the same arguments as the CreateFromFolder operations
        /// above, but returns an Identity data object from the Architecture namespace instead of a
        /// full User.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// Only the folder id widens to long; the return type stays Identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// The name and user text strings sit in the same positions as in
        /// CreateFromFolderWithNameUserText.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// This is the long partner of the operation above, with a matching wire name plus _Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// This is the name-only Identity variant, obsolete in favour of the _Long operation that
        /// follows.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// This is the last of the Identity creation pairs. Like the others, it widens only
        /// nFolderId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// This operation is obsolete without a message and has no _Long partner. It is the only
        /// delete operation declared in this interface, and it picks its target by an Identity
        /// object rather than an id. Its wire name is DeleteFromIdentity, not the C# name Delete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

        /// <summary>
        /// SaveSettings and ReadSettings give no explicit Name, so their wire names equal their
        /// method names. The long versions get distinct wire names only because their C# names end
        /// in _Long. The strApp string is passed to both, and strXML carries the settings text to
        /// save.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool SaveSettings(int nOid, string strApp, string strXML);
        
        /// <summary>
        /// This operation returns bool, like the int version. The contract does not say what a
        /// false result means compared with a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool SaveSettings_Long(long nOid, string strApp, string strXML);

        /// <summary>
        /// ReadSettings takes the same nOid and strApp as SaveSettings, but no XML argument, and
        /// returns a string. How an unknown strApp is reported is left to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string ReadSettings(int nOid, string strApp);

        /// <summary>
        /// This is the long partner of ReadSettings, with the application string unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string ReadSettings_Long(long nOid, string strApp);

        /// <summary>
        /// The get_ and set_ operations are named like property accessors but are ordinary methods.
        /// Each one takes the user id explicitly, so every call names the object it reads or
        /// changes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_UserID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        string get_UserID(int nOid);

        /// <summary>
        /// This returns the same string as the int version, for a long id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_UserID_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_UserID_Long(long nOid);

        /// <summary>
        /// set_UserID takes the new value as its second argument, after the id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UserID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UserID(int nOid, string value);

        /// <summary>
        /// This is the long partner of set_UserID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UserID_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UserID_Long(long nOid, string value);

        /// <summary>
        /// No get_Password is declared in this contract, so a password can be sent through it but
        /// never read back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Password")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Password(int nOid, string value);

        /// <summary>
        /// This is the long partner of set_Password; the value stays a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Password_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Password_Long(long nOid, string value);

        /// <summary>
        /// Only setters are declared for FirstName and LastName here; this contract has no
        /// get_FirstName or get_LastName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FirstName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_FirstName(int nOid, string value);

        /// <summary>
        /// This is the long partner of set_FirstName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FirstName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FirstName_Long(long nOid, string value);

        /// <summary>
        /// set_LastName follows the same id-then-value argument order as the other setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_LastName(int nOid, string value);

        /// <summary>
        /// This is the long partner of set_LastName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_LastName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastName_Long(long nOid, string value);

        /// <summary>
        /// get_CanChangePassword is read-only here; no set_CanChangePassword is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CanChangePassword")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool get_CanChangePassword(int nOid);

        /// <summary>
        /// This is the long partner of get_CanChangePassword, returning bool as before.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CanChangePassword_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_CanChangePassword_Long(long nOid);

        /// <summary>
        /// CommentsAdd2 returns a value, whereas CommentsAdd returns nothing. In the long pair, the
        /// return type widens from int to long while key1 stays int. A caller moving to
        /// CommentsAdd2_Long must therefore widen any variable that receives the result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// Here nOid and the return value are long, but key1 is still int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>
        /// CommentsAdd takes the same arguments as CommentsAdd2 but returns void.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// This is the long partner of CommentsAdd; key1 stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// CommentsRemove selects a comment by key1, the same int key type that the add operations
        /// take.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// This is the long partner of CommentsRemove; only nOid widens.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// CommentsClear takes only the user id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// This is the long partner of CommentsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// The added value is nullable, so a client can send null. Whether the service accepts null
        /// is not set by this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);

        /// <summary>
        /// In the long pair both nOid and the nullable value widen to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// ExternalLinksRemove picks an entry by the position nIndex rather than by value. The
        /// index stays int in the long pair.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// Only nOid widens here; nIndex is still int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// ExternalLinksClear takes only the user id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// This is the long partner of ExternalLinksClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// ExternalLinksSwap takes two int keys, nKey1 and nKey2. The keys stay int in the long
        /// version, as the index does for remove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// This is the long partner of ExternalLinksSwap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// ExternalLinksMove takes a from key and a to key, both int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// This is the last long partner in IUser. Like the others, it widens nOid and nothing
        /// else.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }

    /// <summary>
    /// The namespace literal is split over two lines with +. Both parts are constants, so the
    /// compiler joins them into one string and the split does not change the contract namespace.
    /// Like IUser, this contract requires a session and includes the IChannelPing members.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IUserG" +
        "roup", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IUserGroup : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// CreateInitialized takes a name and a comment and returns a UserGroup. It has no int/long
        /// pair because it takes no id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup CreateInitialized(string strName, string strComment);

        /// <summary>
        /// Unlike IUser, group operations address an object by three ids, nOid, nParentId and
        /// nServerId, passed together on each call that follows. The _Long versions widen all
        /// three.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// All three ids are long here, so a caller must widen each of them, not only nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// This first AssociationChanged takes an AssociationId data type and is obsolete without a
        /// message. AssociationChanged_Int takes the same ids with aid as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// With no Name given, the wire names of this and the next operation equal their method
        /// names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// This widens the three ids to long but leaves aid as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create takes no arguments and returns a UserGroup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup Create();

        /// <summary>
        /// CreateWithInitialData takes a UserGroup data object as its only argument and returns a
        /// UserGroup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup dcInitializeData);

        /// <summary>
        /// set_Name takes the three ids first and the new value last, as set_Comment does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// This is the long partner of set_Name, with all three ids widened.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// set_Comment is addressed in the same way as set_Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Comment")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Comment(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// This is the long partner of set_Comment.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Comment_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Comment_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// UsersAdd2 returns a value where UsersAdd returns nothing. The member value is nullable,
        /// so null can be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UsersAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int UsersAdd2(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Here the return type, the three ids and the nullable member value all widen to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UsersAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long UsersAdd2_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// UsersAdd takes the same arguments as UsersAdd2 but returns void.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UsersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void UsersAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// This is the long partner of UsersAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UsersAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UsersAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// UsersRemove names the member by its nullable value, unlike ExternalLinksRemove in IUser,
        /// which removes by index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UsersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void UsersRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// This is the long partner of UsersRemove, with both the ids and the value widened.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UsersRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UsersRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// UsersClear takes only the three ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UsersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void UsersClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long partner of UsersClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UsersClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UsersClear_Long(long nOid, long nParentId, long nServerId);
    }
}
#pragma warning restore 1591
