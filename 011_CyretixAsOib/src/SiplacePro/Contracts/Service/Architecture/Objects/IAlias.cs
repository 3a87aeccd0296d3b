/*
 * Exposes an alias object over WCF as a session-bound contract whose operations mirror property
 * accessors, such as get_Name and set_Name. Create builds an alias from an optional identity oid,
 * a name and an optional folder oid. Most getters and setters carry no alias id, so they depend on
 * state kept for the current session. set_Name2 and set_Folder2 instead name the identity and the
 * alias in the call. Every operation except get_FolderNi declares SiplaceProInterfaceFault as its
 * typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architectur" +
        "e/Objects/IAlias", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IAlias {
        
        /// <summary>
        /// The explicit Name on each operation fixes its wire name, so renaming the C# method
        /// leaves clients unaffected, while changing Name breaks them. Both oids in Create are
        /// nullable, so a caller can leave the identity or the folder unset and send nil.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias Create(int?nIdentityOid, string strName, int?nFolderOid);
        
        /// <summary>
        /// get_ObjectType and the get_ObjectServerType operation below are marked obsolete, which
        /// only gives a compile-time warning. They remain live operations that clients can still
        /// invoke.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ObjectType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType get_ObjectType();

        [System.ServiceModel.OperationContractAttribute(Name="get_ObjectServerType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_ObjectServerType();
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name(string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Name();
        
        [System.ServiceModel.OperationContractAttribute(Name="get_OID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_OID();
        
        [System.ServiceModel.OperationContractAttribute(Name="get_IsResourceObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsResourceObject();
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Index")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Index();
        
        /// <summary>
        /// The folder oid is nullable, so null can be sent. get_Folder returns a full Folder object
        /// rather than an oid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Folder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Folder(int?nFolderOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Folder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_Folder();
        
        /// <summary>
        /// Unlike get_Folder, this operation declares no fault contract, so a typed
        /// SiplaceProInterfaceFault from the service reaches the client only as a plain
        /// FaultException. It also carries ReferencePreservingDataContractFormatAttribute from the
        /// Common library.
        /// </summary>
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="get_FolderNi")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_FolderNi();
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Identity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity get_Identity();
        
        [System.ServiceModel.OperationContractAttribute(Name="get_FullPath")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_FullPath();
        
        [System.ServiceModel.OperationContractAttribute(Name="get_IsReadOnly")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsReadOnly();
        
        [System.ServiceModel.OperationContractAttribute(Name="get_ObjectTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_ObjectTypeName();
        
        /// <summary>
        /// set_Name2 and set_Folder2 identify the alias by identity oid and alias id in the call
        /// itself, not through session state. Both ids are plain ints, and only the folder oid may
        /// be null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name2(int identityOid, int aliasId, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Folder2")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Folder2(int identityOid, int aliasId, int?nFolderOid);
    }
}
