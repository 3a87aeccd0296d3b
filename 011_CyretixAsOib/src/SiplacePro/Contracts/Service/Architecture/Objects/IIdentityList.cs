/*
 * Declares a session-bound WCF contract for browsing the folder tree and finding Identity objects.
 * An identity can be found from a root folder by folder type, by walking a Folder's child folders
 * and child identities, by name within a parent folder, or through a query string. Folder objects
 * returned by one call are passed back as arguments to the next. For example, a Folder from
 * GetRootFolder can go to GetChildFolders, and each resulting Folder can go to GetChildIdentities.
 * Every operation declares SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /// <summary>
    /// Defines service to Query IdentityList
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Obje" +
        "cts/IIdentityList", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IIdentityList
    {
        
        /// <summary>
        /// Entry point into the tree, keyed by the FolderType enum. It is marked obsolete, which
        /// only causes a compile-time warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder GetRootFolder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.FolderType folderType);
        
        /// <summary>
        /// Obsolete lookup by a path string plus an ObjectServerType. GetIdentity2 looks up by a
        /// name inside a given Folder instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity GetIdentity(string strPath, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType nOT);
        
        /// <summary>
        /// Looks up an identity by strName within folder, taking the Folder object as returned by
        /// the other operations of this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity GetIdentity2(string strName, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder folder);
        
        /// <summary>
        /// Returns the folders directly under folder as a list. Calling it again on each returned
        /// Folder walks the tree one level at a time.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder> GetChildFolders(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder folder);
        
        /// <summary>
        /// Folder query driven by strParams. The format of that string is not defined by this
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder> GetFolders(string strParams);
        
        /// <summary>
        /// Identity query driven by strParams, returning a list of matching Identity objects; the
        /// string format is likewise not defined here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> GetIdentities(string strParams);
        
        /// <summary>
        /// Returns the identities held in folder, the counterpart of GetChildFolders for the
        /// objects at that level.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> GetChildIdentities(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder folder);
        
        /// <summary>
        /// Finds one child folder by strName under parentFolder, a single-step alternative to
        /// scanning the list from GetChildFolders.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder GetFolder(string strName, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder parentFolder);
    }
}
