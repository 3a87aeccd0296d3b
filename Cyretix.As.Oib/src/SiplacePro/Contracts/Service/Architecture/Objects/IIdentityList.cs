using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /////////////////////////////////////////////////////////////////////////////
    // IIdentityList
    /////////////////////////////////////////////////////////////////////////////
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IIdentityList")]

    public interface IIdentityList : IChannelPing
    {
        // GetRootFolder
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Folder GetRootFolder(FolderType folderType);
        
        // GetIdentity
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity GetIdentity(string strPath, ObjectServerType nOT);
        
        // GetIdentity2
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity GetIdentity2(string strName, Folder folder);
        
        // GetChildFolders
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder> GetChildFolders(Folder folder);

        // GetFolders
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Folder> GetFolders(string strParams);
        
        // GetIdentities
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Identity> GetIdentities(string strParams);
        
        // GetChildIdentities
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Identity> GetChildIdentities(Folder folder);
        
        // GetFolder
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetFolder(string strName, Folder parentFolder);
    }
}
