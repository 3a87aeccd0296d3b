/*
 * Declares five session-bound WCF service contracts that let a client load, create, edit and
 * delete remote business objects: users, user groups, two sets of vacuum-tool data and vacuum-tool
 * types. Every operation lists SiplaceProInterfaceFault as a fault contract, so a service error of
 * that kind reaches the client as FaultException<SiplaceProInterfaceFault> and not as a generic
 * fault. IUser and IVacuumToolType address an object by a single nOid. IUserGroup,
 * IVacuumToolSettings and IVacuumToolSetup address it by the triple nOid, nParentId and nServerId.
 * Because WCF cannot expose properties as operations, each field is read or written by its own
 * get_/set_ call carrying those ids, so a client changes a remote object one call at a time.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse to open an endpoint for this contract on a binding
    /// without sessions, so every binding configured for it must support them. The Namespace string
    /// is part of the wire contract: if it changes, the SOAP action of every operation below
    /// changes too, and existing clients no longer match.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IUser")]
    public interface IUser
    {
        /// <summary>
        /// Name sets the wire operation name apart from the C# name. WCF rejects two operations
        /// with the same name in one contract, so the overloads Load(string) and Load(int) need
        /// different names here ("Load" and "LoadFromId"). Renaming either one breaks clients built
        /// against the old names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User Load(string strPathName);

        /// <summary>
        /// Same parameter and return type as Load(string); the only difference is the extra
        /// ReferencePreservingDataContractFormatAttribute. The two stay separate operations, so a
        /// client chooses the serialization behaviour by choosing the operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "LoadNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User LoadNi(string strPathName);

        /// <summary>
        /// Overload of Load that takes the numeric nOid in place of a path name; the explicit Name
        /// "LoadFromId" is what keeps it distinct on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User Load(int nOid);

        /// <summary>
        /// Counterpart of LoadFromId that carries the extra format attribute, as LoadNi(string)
        /// does for Load(string).
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "LoadFromIdNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User LoadNi(int nOid);

        /// <summary>
        /// The three CreateFromFolder variants differ only in how much they set at creation: folder
        /// id alone, then a name, then a name and user text. Each returns the full User data
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User CreateFromFolder(int nFolderId);

        [System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Unlike the CreateFromFolder family, these three return only an Architecture Identity and
        /// not a User, so a client that needs the user's fields must load it after creation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

        [System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// ObsoleteAttribute only makes C# callers get a compiler warning. It does not take the
        /// operation out of the WCF contract, so "DeleteFromIdentity" is still published and
        /// callable. Its argument is the same Identity type that the CreateIdentity operations
        /// return.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

        /// <summary>
        /// No Name is given, so the wire name is the method name "SaveSettings". The settings body
        /// travels as one string, strXML, paired with an application key strApp for the object
        /// nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool SaveSettings(int nOid, string strApp, string strXML);

        /// <summary>
        /// Takes the same nOid and strApp pair as SaveSettings and returns the settings as a
        /// string. Its wire name is "ReadSettings".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string ReadSettings(int nOid, string strApp);

        /// <summary>
        /// Accessor-style names written as methods, because OperationContractAttribute applies only
        /// to methods. get_UserID and set_UserID form a read/write pair for the same nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "get_UserID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_UserID(int nOid);

        [System.ServiceModel.OperationContractAttribute(Name = "set_UserID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UserID(int nOid, string value);

        /// <summary>
        /// This contract has no matching get_Password. set_FirstName and set_LastName below
        /// likewise have no getters here, so those values can only be read through the User
        /// returned by the load operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "set_Password")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Password(int nOid, string value);

        [System.ServiceModel.OperationContractAttribute(Name = "set_FirstName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FirstName(int nOid, string value);

        [System.ServiceModel.OperationContractAttribute(Name = "set_LastName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_LastName(int nOid, string value);

        /// <summary>
        /// Returns a bool for the user nOid. Apart from get_UserID, it is the only per-field getter
        /// in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "get_CanChangePassword")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_CanChangePassword(int nOid);
    }

    /// <summary>
    /// Apart from the three create operations, every operation here takes nOid, nParentId and
    /// nServerId. All three must identify the same group on every call, because no session-held
    /// object reference is passed between calls.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IUserGroup")]
    public interface IUserGroup
    {
        /// <summary>
        /// One of three ways to create a group. CreateInitialized takes a name and a comment,
        /// Create takes nothing, and CreateWithInitialData takes a whole UserGroup contract as the
        /// starting data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup CreateInitialized(string strName, string strComment);

        /// <summary>
        /// Returns the UserGroup data contract for the given id triple. This is the same addressing
        /// that the setters and user-list operations below expect.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The obsolete form passes the association as an AssociationId. Its marker only warns C#
        /// callers, so "AssociationChanged" stays on the wire next to AssociationChanged_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// With no Name set, the wire name is "AssociationChanged_Int". It takes the same ids as
        /// AssociationChanged, but aid is a plain int and not an AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Takes no arguments and returns a new UserGroup contract, from which the client reads the
        /// ids for later calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup Create();

        /// <summary>
        /// The argument and the return value are both UserGroup data contracts, so one type serves
        /// as both seed and result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup dcInitializeData);

        /// <summary>
        /// set_Comment and set_Name each change one field of the group addressed by the id triple
        /// and return nothing. A client that needs the new state calls Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "set_Comment")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Comment(int nOid, int nParentId, int nServerId, string value);

        [System.ServiceModel.OperationContractAttribute(Name = "set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// value is Nullable&lt;int&gt;, so a client can send null on the wire. What the service
        /// does with null is up to the implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "UsersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UsersAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Removes by the same nullable value that UsersAdd takes, not by position.
        /// ExternalLinksRemove in IVacuumToolType differs, because it takes an int nIndex.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "UsersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UsersRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Takes only the id triple and empties the group's user list in one call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "UsersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UsersClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Same arguments as UsersAdd, but it returns an int. UsersAdd returns void, so only this
        /// form gives the caller a result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "UsersAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int UsersAdd2(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    }

    /// <summary>
    /// Has exactly the same operation names and parameter lists as IVacuumToolSetup. The two differ
    /// only in contract namespace and in the data contract that Reload, Create and
    /// CreateWithInitialData use, so a change to one does not carry over to the other.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVacuumToolSettings")]
    public interface IVacuumToolSettings
    {
        /// <summary>
        /// Returns the VacuumToolSettings contract for the id triple that every later per-object
        /// call in this contract uses.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The obsolete AssociationId form; it stays on the wire next to AssociationChanged_Int, as
        /// it does in IUserGroup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Create returns a new contract with nothing supplied, while CreateWithInitialData seeds
        /// it from a VacuumToolSettings contract passed in.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings Create();

        [System.ServiceModel.OperationContractAttribute(Name = "CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings dcInitializeData);

        /// <summary>
        /// Same parameters and return type as get_Type; the only difference is the extra format
        /// attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "get_TypeNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType get_TypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reads the type as a full VacuumToolType object, while set_Type writes it as a nullable
        /// int. Setting and reading back therefore use different shapes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "get_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType get_Type(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// value is Nullable&lt;int&gt;, so null can be sent. set_TypeRef below takes the same
        /// nullable int under the parameter name nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "set_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        [System.ServiceModel.OperationContractAttribute(Name = "set_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// Returns a non-nullable int even though set_TypeRef accepts null, so whatever the service
        /// holds after a null set has to come back as some int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "get_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
    }

    /// <summary>
    /// Mirror of IVacuumToolSettings under its own namespace, built on the VacuumToolSetup data
    /// contract. Keep the two in step only if clients rely on them matching.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVacuumToolSetup")]
    public interface IVacuumToolSetup
    {
        /// <summary>
        /// Returns the VacuumToolSetup contract for the id triple that the later calls in this
        /// contract address.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup Reload(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name = "AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Non-obsolete association notification with aid as a plain int; its wire name is its
        /// method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name = "Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup Create();

        /// <summary>
        /// Seeds a new VacuumToolSetup from the contract passed in and returns the created
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSetup dcInitializeData);

        /// <summary>
        /// Differs from get_Type below only by the format attribute, as in IVacuumToolSettings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "get_TypeNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType get_TypeNi(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name = "get_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType get_Type(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name = "set_Type")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// Writes the reference as a nullable int named nCouplerOid; get_TypeRef reads it back as a
        /// plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "set_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        [System.ServiceModel.OperationContractAttribute(Name = "get_TypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
    }

    /// <summary>
    /// Follows the same shape as IUser: single-nOid addressing, Load and LoadNi overloads told
    /// apart by explicit wire names, CreateFromFolder and CreateIdentityFromFolder families, and an
    /// obsolete Delete. Field and list edits follow.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVacuumToolType")]
    public interface IVacuumToolType
    {
        /// <summary>
        /// Wire name "Load"; the nOid overload below is published as "LoadFromId" so the two do not
        /// collide.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType Load(string strPathName);

        [System.ServiceModel.OperationContractAttribute(Name = "LoadNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType LoadNi(string strPathName);

        [System.ServiceModel.OperationContractAttribute(Name = "LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType Load(int nOid);

        /// <summary>
        /// Carries the extra format attribute; otherwise it is identical to LoadFromId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "LoadFromIdNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType LoadNi(int nOid);

        /// <summary>
        /// Returns the full VacuumToolType, while the CreateIdentity variants below return only an
        /// Identity.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType CreateFromFolder(int nFolderId);

        [System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType CreateFromFolderWithName(int nFolderId, string strName);

        [System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

        [System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        [System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Marked obsolete for C# callers but still part of the published contract as
        /// "DeleteFromIdentity".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

        /// <summary>
        /// set_SizeX and set_SizeY take a double each and have no getters in this contract. Their
        /// values are read through the loaded VacuumToolType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "set_SizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX(int nOid, double value);

        [System.ServiceModel.OperationContractAttribute(Name = "set_SizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeY(int nOid, double value);

        /// <summary>
        /// Comments form a keyed collection: CommentsAdd takes an int key and a string value, and
        /// CommentsRemove takes only the key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);

        [System.ServiceModel.OperationContractAttribute(Name = "CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// Takes only nOid and empties the whole comment collection.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);

        /// <summary>
        /// Same arguments as CommentsAdd, but it returns an int, as UsersAdd2 does in IUserGroup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// The value added is a nullable int, so null can be sent. Remove, Swap and Move below take
        /// int positions or keys, not this value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);

        /// <summary>
        /// Removes by the int nIndex and not by the value passed to ExternalLinksAdd. The client
        /// must therefore know where an entry sits before removing it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);

        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// Takes two int keys and returns nothing; the link values themselves are never passed
        /// back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// Takes a source key and a target key. Together with Swap, it is the only way this
        /// contract changes the order of the links.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
    }
}
