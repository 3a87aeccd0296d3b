/*
 * Declares the session-based WCF contract for alias objects, including the inherited ChannelPing.
 * Create, set_Name2 and set_Folder2 each come in an int-OID form marked obsolete and a long-OID
 * form published under a _Long operation name. The accessor-style get_ and set_ operations, which
 * take no alias argument, are all obsolete. In contrast, set_Name2 and set_Folder2 name the
 * identity and alias in the call. Every operation except get_FolderNi declares
 * SiplaceProInterfaceFault as its typed fault.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /// <summary>
    /// SessionMode.Required makes the host reject bindings without session support. The
    /// accessor-style operations below carry no alias identifier, so a single call does not choose
    /// which alias it acts on.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
                       Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IAlias"
                    )]
    public interface IAlias : IChannelPing
    {
        /// <summary>
        /// Create is refactored from ICreate.
        /// As spp2.0 fully supports API BigOID, this new version of Create implements the signature of Cretae with BigOID but still keeps the same name to the .NET and backwards compatibility with SPP 5.3
        /// New version of Create (using BigOIDS)  is named Create_Long.
        /// This OLD version of Create is already mark with an obsolete attribute.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Alias Create(Nullable<int> nIdentityOid, String strName, Nullable<int> nFolderOid);

        /// <summary>
        /// Create is refactored from ICreate.
        /// Below is the new Create now using Big OIDs
        /// </summary>
        [OperationContract(Name = "Create_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Alias Create_Long(Nullable<long> nIdentityOid, String strName, Nullable<long> nFolderOid);

        /// <summary>
        /// Explicit operation names fix each call's wire name and keep the int and long overloads
        /// apart, since WCF requires operation names to be unique within a contract. The get_ and
        /// set_ names mirror property accessors but are ordinary operations. Obsolete without a
        /// message only raises a compiler warning at call sites.
        /// </summary>
        [OperationContract(Name = "get_ObjectType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ObjectType get_ObjectType();
        [OperationContract(Name = "get_ObjectServerType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ObjectServerType get_ObjectServerType();
        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_Name(String value);
        [OperationContract(Name = "get_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        String get_Name();
        [OperationContract(Name = "get_OID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        int get_OID();
        [OperationContract(Name = "get_IsResourceObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Boolean get_IsResourceObject();
        [OperationContract(Name = "get_Index")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        int get_Index();
        /// <summary>
        /// The folder OID is nullable, so a call may carry no folder value at all.
        /// </summary>
        [OperationContract(Name = "set_Folder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_Folder(Nullable<int> nFolderOid);
        [OperationContract(Name = "get_Folder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Folder get_Folder();
        /// <summary>
        /// Unlike its neighbours, get_FolderNi declares no FaultContract. A
        /// SiplaceProInterfaceFault raised by it therefore does not reach clients as a typed
        /// FaultException&lt;SiplaceProInterfaceFault&gt;.
        /// </summary>
        [OperationContract(Name = "get_FolderNi")]
        [Obsolete]
        Folder get_FolderNi();
        [OperationContract(Name = "get_Identity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity get_Identity();
        [OperationContract(Name = "get_FullPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        String get_FullPath();
        [OperationContract(Name = "get_IsReadOnly")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Boolean get_IsReadOnly();
        [OperationContract(Name = "get_ObjectTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        string get_ObjectTypeName();

        /// <summary>
        /// set_Name2 and set_Folder2 take the identity OID and alias id as arguments, unlike
        /// set_Name and set_Folder. The int forms stop at 2147483647, so an id such as 3000000000
        /// fits only the long parameters of set_Name2_Long and set_Folder2_Long.
        /// </summary>
        [OperationContract(Name = "set_Name2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name2(int identityOid, int aliasId, String value);
        [OperationContract(Name = "set_Name2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name2_Long(long identityOid, long aliasId, String value);
        
        [OperationContract(Name = "set_Folder2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Folder2(int identityOid, int aliasId, Nullable<int> nFolderOid);
        [OperationContract(Name = "set_Folder2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Folder2_Long(long identityOid, long aliasId, Nullable<long> nFolderOid);
    }
}
