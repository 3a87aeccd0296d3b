/*
 * Declares a WCF service contract for browsing a folder tree and looking up identities, either by
 * name within a folder or by a parameter string. Folder values returned by GetRootFolder,
 * GetChildFolders or GetFolder have the same type that GetChildFolders, GetChildIdentities,
 * GetFolder and GetIdentity2 take, so a client can walk the tree step by step. Each operation can
 * report failure as a SiplaceProInterfaceFault.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /// <summary>
    /// SessionMode.Required means the contract can only be exposed on a binding that supports
    /// sessions, and the Namespace string is part of the contract's identity seen by clients.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IIdentityList")]
    public interface IIdentityList : IChannelPing
    {
        [Obsolete]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetRootFolder(FolderType folderType);

        /// <summary>
        /// Obsolete lookup by path and server type; GetIdentity2 instead takes a name and a parent
        /// Folder.
        /// </summary>
        [Obsolete]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity GetIdentity(string strPath, ObjectServerType nOT);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity GetIdentity2(string strName, Folder folder);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Folder> GetChildFolders(Folder folder);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Folder> GetFolders(string strParams);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Identity> GetIdentities(string strParams);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Identity> GetChildIdentities(Folder folder);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetFolder(string strName, Folder parentFolder);
    }
}
