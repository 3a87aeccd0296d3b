/*
 * Declares the session-based WCF service contract through which clients load, create, delete and
 * edit cluster jobs held by a remote service; operations that act on an existing object take its
 * identifier as their first argument. Most operations come as a pair: an obsolete form taking int
 * identifiers and a form whose wire name ends in _Long that takes long identifiers, so values
 * above int.MaxValue (2,147,483,647) can be addressed. Single values and references are read and
 * written through get_/set_ operations, and collection members through Add, Remove, Clear, Swap
 * and Move operations. Every operation declared here lists SiplaceProInterfaceFault as its typed
 * fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// SessionMode.Required makes WCF refuse to open the service or a client channel on a binding
    /// without session support, so endpoints must use a sessionful binding. The two namespace
    /// literals are joined at compile time; that namespace, the contract name and each operation's
    /// Name together form the default SOAP action, so renaming any of them breaks clients built
    /// against the current values. Operations of the inherited IChannelPing interface become part
    /// of this same contract and session.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IClusterJob")]
    public interface IClusterJob : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Addresses the cluster job by a path string instead of a numeric identifier; the explicit
        /// Name pins the wire name so the C# overloads of Load can be told apart on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob Load(string strPathName);
        
        /// <summary>
        /// Path-based counterpart of Load with the Ni suffix; it takes the same string argument and
        /// returns the same ClusterJob data type, and its wire name is pinned just like Load's.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob LoadNi(string strPathName);
        
        /// <summary>
        /// A C# overload of Load(string); WCF rejects a contract in which two operations share a
        /// name, so this one must keep a distinct wire name (LoadFromId) or the service fails to
        /// open. Because it is marked obsolete without the error flag, callers compile with warning
        /// CS0618 rather than an error, and the operation stays on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob Load(int nOid);
        
        /// <summary>
        /// Uses a separate C# name, so it does not clash with either Load overload; a long
        /// identifier such as 3,000,000,000 fits here but would overflow the int parameter of the
        /// obsolete LoadFromId form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob Load_Long(long nOid);
        
        /// <summary>
        /// Obsolete int form of the identifier-based Ni load; its wire name LoadFromIdNi keeps it
        /// apart from the path-based LoadNi, which has the same C# name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob LoadNi(int nOid);
        
        /// <summary>
        /// Preferred long form of the identifier-based Ni load; like the other _Long members it
        /// widens only the identifier, and the returned ClusterJob type is unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob LoadNi_Long(long nOid);
        
        /// <summary>
        /// No Name is given, so the wire name defaults to the method name; renaming the C# method
        /// therefore changes the SOAP action too. Identifiers go in as a list of long and results
        /// come back as a dictionary keyed by long, serialized as key/value pairs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// Creates a cluster job from a folder identified by nFolderId and returns the resulting
        /// ClusterJob data object; the int parameter limits the folder identifier to 2,147,483,647.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolder(int nFolderId);
        
        /// <summary>
        /// Long-identifier form of CreateFromFolder; only nFolderId widens, and the return type is
        /// the same ClusterJob data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Variant that also passes a name and a user text; both strings are reference types, so
        /// null is representable on the wire and its handling is left to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Long-identifier form of the name-and-user-text creation; argument order matches the int
        /// form, so callers switching over change only the type of the first argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Creation variant taking a name but no user text; its own wire name keeps it distinct
        /// from the other creation overloads that share no C# name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Long-identifier form of the name-only creation; it returns the full ClusterJob data
        /// object, unlike the CreateIdentity operations below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Returns an Identity instead of a ClusterJob; Identity is also the parameter type of the
        /// Delete operation in this contract, so a result from here can be passed to it directly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        /// Long-identifier form of CreateIdentityFromFolder; the folder identifier widens while the
        /// Identity result type stays the same.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// Identity-returning creation that also takes a name and user text; parameter order
        /// matches CreateFromFolderWithNameUserText, so the two differ only in what they return.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Long-identifier form of the identity-returning creation with name and user text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        /// <summary>
        /// Identity-returning creation with a name only; the wire name must stay distinct from
        /// CreateFromFolderWithName because both live in one contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Long-identifier form of the identity-returning creation with a name only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// Its C# name is Delete but its wire name is DeleteFromIdentity, so clients generated from
        /// metadata see the latter. It returns nothing, so a caller learns of failure only through
        /// a fault or a communication exception.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"We discourage the usage of this method, plese prefer the new overloaded method which uses OID of type long. Reason: There was a spelling error in the name of method. We removed the incorrectly named method. If you want to delete the Cluster Job using identity then use the new overloaded method i.e Delete(string PID).")]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// Reads the Setup referenced by the object named by nOid, returned as a Setup data object;
        /// this Ni variant and get_SetupRef share the same parameter and return types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRefNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupRefNi(int nOid);
        
        /// <summary>
        /// Long-identifier form of get_SetupRefNi; an identifier such as 3,000,000,000 can only be
        /// sent through this form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRefNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupRefNi_Long(long nOid);
        
        /// <summary>
        /// Obsolete int form of the Setup reader; the get_ prefix mimics a property accessor, but
        /// on the wire it is an ordinary operation taking the owning object's identifier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupRef(int nOid);
        
        /// <summary>
        /// Long-identifier form of get_SetupRef, returning the same Setup data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupRef_Long(long nOid);
        
        /// <summary>
        /// Writes the Setup reference of object nOid; the value is a nullable int, so null can be
        /// sent, and both the target and the referenced identifier are limited to int range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupRef(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Both the target identifier and the nullable value widen to long here, so a referenced
        /// Setup beyond int range can be assigned only through this form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupRef_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Same shape as set_SetupRef but the second argument is named nCouplerOid; it is also
        /// nullable and int-limited.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupRefRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form of set_SetupRefRef, with both nOid and nCouplerOid widened to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupRefRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a non-nullable int, so no null can come back from this reader even though the
        /// matching setter accepts null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRefRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SetupRefRef(int nOid);
        
        /// <summary>
        /// Long form of get_SetupRefRef; the return widens with the argument, so results above
        /// 2,147,483,647 stay representable.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRefRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_SetupRefRef_Long(long nOid);
        
        /// <summary>
        /// Writes a string value for object nOid; as a reference type the string may be null on the
        /// wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OptimizerId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptimizerId(int nOid, string value);
        
        /// <summary>
        /// Long-identifier form of set_OptimizerId; only nOid widens, the string value is
        /// unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OptimizerId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OptimizerId_Long(long nOid, string value);
        
        /// <summary>
        /// Despite the XML in its name, the value is a nullable int, not text; null is
        /// representable on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_XMLClusterKeyData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_XMLClusterKeyData(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of set_XMLClusterKeyData; here the value widens to a nullable long as well as
        /// the identifier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_XMLClusterKeyData_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_XMLClusterKeyData_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Starts a group of job-folder operations that repeat the same pattern used for the Setup
        /// reference: Ni and plain readers returning a Folder, a nullable setter, a Ref setter
        /// taking nCouplerOid, and a Ref reader returning a plain number, each in int and long
        /// form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_JobFolderNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_JobFolderNi(int nOid);
        
        /// <summary>
        /// Long form of get_JobFolderNi, returning the same Folder data type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_JobFolderNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_JobFolderNi_Long(long nOid);
        
        /// <summary>
        /// Obsolete int reader for the job folder; it returns the Folder data object, not its
        /// identifier, which get_JobFolderRef returns instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_JobFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_JobFolder(int nOid);
        
        /// <summary>
        /// Long form of get_JobFolder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_JobFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_JobFolder_Long(long nOid);
        
        /// <summary>
        /// Assigns the job folder by identifier; the nullable int lets null be sent, and the value
        /// is capped at int range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_JobFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_JobFolder(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of set_JobFolder, widening both the target and the folder identifier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_JobFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_JobFolder_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Ref-style setter for the job folder; its second argument is nCouplerOid rather than
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_JobFolderRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_JobFolderRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form of set_JobFolderRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_JobFolderRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_JobFolderRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns the job folder reference as a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_JobFolderRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_JobFolderRef(int nOid);
        
        /// <summary>
        /// Long form of get_JobFolderRef; its long return keeps identifiers above int.MaxValue
        /// intact.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_JobFolderRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_JobFolderRef_Long(long nOid);
        
        /// <summary>
        /// Recipe-folder group, the same eight-operation shape as the job-folder group above; each
        /// obsolete int member has a _Long partner that widens the identifiers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeFolderNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_RecipeFolderNi(int nOid);
        
        /// <summary>
        /// Long form of get_RecipeFolderNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeFolderNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_RecipeFolderNi_Long(long nOid);
        
        /// <summary>
        /// Reads the recipe folder as a Folder data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_RecipeFolder(int nOid);
        
        /// <summary>
        /// Long form of get_RecipeFolder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_RecipeFolder_Long(long nOid);
        
        /// <summary>
        /// Assigns the recipe folder; null is representable through the nullable int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RecipeFolder(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of set_RecipeFolder; both arguments widen to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RecipeFolder_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Ref-style setter for the recipe folder taking nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeFolderRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RecipeFolderRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form of set_RecipeFolderRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeFolderRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RecipeFolderRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Recipe folder reference as a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeFolderRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RecipeFolderRef(int nOid);
        
        /// <summary>
        /// Long form of get_RecipeFolderRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeFolderRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_RecipeFolderRef_Long(long nOid);
        
        /// <summary>
        /// Setup-folder group with the same shape as the job and recipe folder groups.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupFolderNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_SetupFolderNi(int nOid);
        
        /// <summary>
        /// Long form of get_SetupFolderNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupFolderNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_SetupFolderNi_Long(long nOid);
        
        /// <summary>
        /// Reads the setup folder as a Folder data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_SetupFolder(int nOid);
        
        /// <summary>
        /// Long form of get_SetupFolder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_SetupFolder_Long(long nOid);
        
        /// <summary>
        /// Assigns the setup folder through a nullable int identifier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupFolder(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of set_SetupFolder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupFolder_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Ref-style setter for the setup folder taking nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupFolderRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SetupFolderRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form of set_SetupFolderRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupFolderRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupFolderRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Setup folder reference as a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupFolderRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SetupFolderRef(int nOid);
        
        /// <summary>
        /// Long form of get_SetupFolderRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupFolderRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_SetupFolderRef_Long(long nOid);
        
        /// <summary>
        /// Table-folder group, again the same shape as the other folder groups; keeping the wire
        /// names in this get_/set_ form matters because clients bind to them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableFolderNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_TableFolderNi(int nOid);
        
        /// <summary>
        /// Long form of get_TableFolderNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableFolderNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_TableFolderNi_Long(long nOid);
        
        /// <summary>
        /// Reads the table folder as a Folder data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_TableFolder(int nOid);
        
        /// <summary>
        /// Long form of get_TableFolder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_TableFolder_Long(long nOid);
        
        /// <summary>
        /// Assigns the table folder through a nullable int identifier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TableFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TableFolder(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of set_TableFolder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TableFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TableFolder_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Ref-style setter for the table folder taking nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TableFolderRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TableFolderRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form of set_TableFolderRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TableFolderRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TableFolderRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Table folder reference as a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableFolderRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TableFolderRef(int nOid);
        
        /// <summary>
        /// Long form of get_TableFolderRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableFolderRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_TableFolderRef_Long(long nOid);
        
        /// <summary>
        /// Inventory group in the same reader/setter/Ref shape as the folder groups, but the
        /// readers return an Inventory data object instead of a Folder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InventoryNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_InventoryNi(int nOid);
        
        /// <summary>
        /// Long form of get_InventoryNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InventoryNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_InventoryNi_Long(long nOid);
        
        /// <summary>
        /// Reads the Inventory of object nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Inventory")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_Inventory(int nOid);
        
        /// <summary>
        /// Long form of get_Inventory.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Inventory_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory get_Inventory_Long(long nOid);
        
        /// <summary>
        /// Assigns the inventory through a nullable int identifier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Inventory")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Inventory(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of set_Inventory.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Inventory_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Inventory_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Ref-style inventory setter taking nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InventoryRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InventoryRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form of set_InventoryRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_InventoryRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InventoryRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Inventory reference as a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InventoryRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InventoryRef(int nOid);
        
        /// <summary>
        /// Long form of get_InventoryRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InventoryRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InventoryRef_Long(long nOid);
        
        /// <summary>
        /// Restriction group in the same shape; its readers return an OptRestrictions data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_RestrictionNi(int nOid);
        
        /// <summary>
        /// Long form of get_RestrictionNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_RestrictionNi_Long(long nOid);
        
        /// <summary>
        /// Reads the OptRestrictions of object nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Restriction")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_Restriction(int nOid);
        
        /// <summary>
        /// Long form of get_Restriction.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Restriction_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions get_Restriction_Long(long nOid);
        
        /// <summary>
        /// Assigns the restriction through a nullable int identifier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Restriction")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Restriction(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of set_Restriction.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Restriction_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Restriction_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Ref-style restriction setter taking nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RestrictionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RestrictionRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Long form of set_RestrictionRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RestrictionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RestrictionRef_Long(long nOid, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Restriction reference as a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RestrictionRef(int nOid);
        
        /// <summary>
        /// Long form of get_RestrictionRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_RestrictionRef_Long(long nOid);
        
        /// <summary>
        /// Passes the split table mode as a plain int rather than the SplitTableMode type, so the
        /// caller supplies the numeric value directly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SplitTableModeSetting_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting_Int(int nOid, int value);
        
        /// <summary>
        /// Only nOid widens to long here; the mode value stays an int, exactly as in
        /// set_SplitTableModeSetting_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SplitTableModeSetting_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SplitTableModeSetting_Int_Long(long nOid, int value);
        
        /// <summary>
        /// Takes the mode as the SplitTableMode type and an int nOid; its wire name differs from
        /// the _Int form, so both can sit in the contract even though both take int as the first
        /// argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SplitTableModeSetting")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SplitTableModeSetting(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SplitTableMode value);
        
        /// <summary>
        /// Reads the initial Line of object nOid; this group consists of readers only, an Ni
        /// reader, a plain reader and a Ref reader, each in int and long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InitialLineNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLineNi(int nOid);
        
        /// <summary>
        /// Long form of get_InitialLineNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InitialLineNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLineNi_Long(long nOid);
        
        /// <summary>
        /// Reads the initial line as a Line data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InitialLine")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLine(int nOid);
        
        /// <summary>
        /// Long form of get_InitialLine.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InitialLine_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_InitialLine_Long(long nOid);
        
        /// <summary>
        /// Initial line reference as a non-nullable int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InitialLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_InitialLineRef(int nOid);
        
        /// <summary>
        /// Long form of get_InitialLineRef.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_InitialLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_InitialLineRef_Long(long nOid);
        
        /// <summary>
        /// Appends a nullable int value to the job list of object nOid and, unlike JobsAdd, returns
        /// an int to the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int JobsAdd2(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of JobsAdd2; the returned number widens to long along with the identifiers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long JobsAdd2_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Same append as JobsAdd2 but returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of JobsAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void JobsAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Removes a job entry by its int position nIndex, not by value; this differs from the
        /// RecipesInAllClusters removal, which takes a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Only nOid widens here; nIndex stays an int in the long form too.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void JobsRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Clears the whole job list of object nOid; it takes no further argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsClear(int nOid);
        
        /// <summary>
        /// Long form of JobsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void JobsClear_Long(long nOid);
        
        /// <summary>
        /// Exchanges two job entries given as int positions nKey1 and nKey2.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Long form of JobsSwap; the two positions stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void JobsSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves a job entry from position nKeyFrom to nKeyTo.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void JobsMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Long form of JobsMove; positions stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="JobsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void JobsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Map-style member: an entry is added under key1 with value1, both nullable ints, so
        /// either may be sent as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CompMaxSetupCountsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsAdd(int nOid, System.Nullable<int> key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Long form of CompMaxSetupCountsAdd; key and value widen to nullable long along with
        /// nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CompMaxSetupCountsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompMaxSetupCountsAdd_Long(long nOid, System.Nullable<long> key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Removes an entry by its nullable key rather than by position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CompMaxSetupCountsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsRemove(int nOid, System.Nullable<int> key1);
        
        /// <summary>
        /// Long form of CompMaxSetupCountsRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CompMaxSetupCountsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompMaxSetupCountsRemove_Long(long nOid, System.Nullable<long> key1);
        
        /// <summary>
        /// Clears every entry of the map for object nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CompMaxSetupCountsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CompMaxSetupCountsClear(int nOid);
        
        /// <summary>
        /// Long form of CompMaxSetupCountsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CompMaxSetupCountsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CompMaxSetupCountsClear_Long(long nOid);
        
        /// <summary>
        /// Map-style member keyed by a string; the value is a nullable int, so a number rather than
        /// text is stored under each key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="XMLClusterParamsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void XMLClusterParamsAdd(int nOid, string key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Long form of XMLClusterParamsAdd; the string key is unchanged and the value widens to a
        /// nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="XMLClusterParamsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void XMLClusterParamsAdd_Long(long nOid, string key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Removes an entry by its string key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="XMLClusterParamsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void XMLClusterParamsRemove(int nOid, string key1);
        
        /// <summary>
        /// Long form of XMLClusterParamsRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="XMLClusterParamsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void XMLClusterParamsRemove_Long(long nOid, string key1);
        
        /// <summary>
        /// Clears the whole string-keyed map of object nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="XMLClusterParamsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void XMLClusterParamsClear(int nOid);
        
        /// <summary>
        /// Long form of XMLClusterParamsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="XMLClusterParamsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void XMLClusterParamsClear_Long(long nOid);
        
        /// <summary>
        /// Same string-key, nullable-number shape as XMLClusterParamsAdd, applied to the cluster
        /// recipes member.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClusterRecipesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ClusterRecipesAdd(int nOid, string key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Long form of ClusterRecipesAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClusterRecipesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ClusterRecipesAdd_Long(long nOid, string key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Removes a cluster recipe entry by its string key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClusterRecipesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ClusterRecipesRemove(int nOid, string key1);
        
        /// <summary>
        /// Long form of ClusterRecipesRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClusterRecipesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ClusterRecipesRemove_Long(long nOid, string key1);
        
        /// <summary>
        /// Clears all cluster recipe entries of object nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClusterRecipesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ClusterRecipesClear(int nOid);
        
        /// <summary>
        /// Long form of ClusterRecipesClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ClusterRecipesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ClusterRecipesClear_Long(long nOid);
        
        /// <summary>
        /// Set-style member: Add takes only a nullable value with no key or position.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInAllClustersAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInAllClustersAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of RecipesInAllClustersAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInAllClustersAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesInAllClustersAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Removes by the value itself, the same nullable int given to Add, rather than by index or
        /// key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInAllClustersRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInAllClustersRemove(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of RecipesInAllClustersRemove; the value to remove widens to a nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInAllClustersRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesInAllClustersRemove_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Clears all entries of this member.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInAllClustersClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInAllClustersClear(int nOid);
        
        /// <summary>
        /// Long form of RecipesInAllClustersClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInAllClustersClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesInAllClustersClear_Long(long nOid);
        
        /// <summary>
        /// String-keyed member with nullable numeric values, the same shape as ClusterRecipes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInclusiveAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInclusiveAdd(int nOid, string key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Long form of RecipesInclusiveAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInclusiveAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesInclusiveAdd_Long(long nOid, string key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Removes an inclusive entry by its string key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInclusiveRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInclusiveRemove(int nOid, string key1);
        
        /// <summary>
        /// Long form of RecipesInclusiveRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInclusiveRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesInclusiveRemove_Long(long nOid, string key1);
        
        /// <summary>
        /// Clears all inclusive entries.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInclusiveClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesInclusiveClear(int nOid);
        
        /// <summary>
        /// Long form of RecipesInclusiveClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesInclusiveClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesInclusiveClear_Long(long nOid);
        
        /// <summary>
        /// String-keyed member with nullable numeric values, mirroring RecipesInclusive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesExclusiveAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesExclusiveAdd(int nOid, string key1, System.Nullable<int> value1);
        
        /// <summary>
        /// Long form of RecipesExclusiveAdd.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesExclusiveAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesExclusiveAdd_Long(long nOid, string key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Removes an exclusive entry by its string key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesExclusiveRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesExclusiveRemove(int nOid, string key1);
        
        /// <summary>
        /// Long form of RecipesExclusiveRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesExclusiveRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesExclusiveRemove_Long(long nOid, string key1);
        
        /// <summary>
        /// Clears all exclusive entries.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesExclusiveClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipesExclusiveClear(int nOid);
        
        /// <summary>
        /// Long form of RecipesExclusiveClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RecipesExclusiveClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RecipesExclusiveClear_Long(long nOid);
        
        /// <summary>
        /// Map-style member with an int key and a string value, the reverse of the string-keyed
        /// recipe members; unlike CommentsAdd it returns an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// The long form widens nOid and the returned number to long, but key1 stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Same add as CommentsAdd2 without a return value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        
        /// <summary>
        /// Long form of CommentsAdd; key1 stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// Removes a comment by its int key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        
        /// <summary>
        /// Long form of CommentsRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        /// <summary>
        /// Clears all comments of object nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// Long form of CommentsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// List-style member with the same Add, Remove-by-index, Clear, Swap and Move set as the
        /// job list; Add takes a nullable int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        
        /// <summary>
        /// Long form of ExternalLinksAdd; the value widens to a nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);
        
        /// <summary>
        /// Removes an external link by its int position nIndex.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        /// <summary>
        /// Long form of ExternalLinksRemove; nIndex stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        /// <summary>
        /// Clears all external links of object nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Long form of ExternalLinksClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// Exchanges two external links given as int positions.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Long form of ExternalLinksSwap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves an external link from position nKeyFrom to nKeyTo.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Long form of ExternalLinksMove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Returns the object as a NamedObjectBase data object; it takes only an int nOid, so
        /// identifiers above 2,147,483,647 cannot be passed to it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AsNamedObjectBaseNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("We discourage the usage of this method, please do not use this mehod. Reason: Unwise-design to have this method on from-class-to-base-class conversion only, let alone that this was not widely used at all. To get the base-class you can use straight-forward methods exported by the base-class interface.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
        
        /// <summary>
        /// Same int-only signature and NamedObjectBase result as get_AsNamedObjectBaseNi, under its
        /// own wire name so both can coexist in the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AsNamedObjectBase")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("We discourage the usage of this method, please do not use this mehod. Reason: Unwise-design to have this method on from-class-to-base-class conversion only, let alone that this was not widely used at all. To get the base-class you can use straight-forward methods exported by the base-class interface.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBase(int nOid);
    }
}
