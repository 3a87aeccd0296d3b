using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    // Associated Interface: IInventory
    [ServiceContract(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInventory", SessionMode=SessionMode.Required)]
    public interface IInventory
    {

        // Associated OperationContract: get_AsNamedObjectBaseNi

        [OperationContract(Name="get_AsNamedObjectBaseNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
        

        // Associated OperationContract: get_AsNamedObjectBase

        [OperationContract(Name="get_AsNamedObjectBase")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase get_AsNamedObjectBase(int nOid);
        

        // Associated OperationContract: Load

        [OperationContract(Name="Load")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory Load(string strPathName);
        

        // Associated OperationContract: LoadNi

        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory LoadNi(string strPathName);
        

        // Associated OperationContract: LoadFromId

        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory Load(int nOid);
        

        // Associated OperationContract: LoadFromIdNi

        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory LoadNi(int nOid);
        

        // Associated OperationContract: CreateFromFolder

        [OperationContract(Name="CreateFromFolder")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory CreateFromFolder(int nFolderId);
        

        // Associated OperationContract: CreateFromFolderWithNameUserText

        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        

        // Associated OperationContract: CreateFromFolderWithName

        [OperationContract(Name="CreateFromFolderWithName")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Inventory CreateFromFolderWithName(int nFolderId, string strName);
        

        // Associated OperationContract: CreateIdentityFromFolder

        [OperationContract(Name="CreateIdentityFromFolder")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        

        // Associated OperationContract: CreateIdentityFromFolderWithNameUserText

        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        

        // Associated OperationContract: CreateIdentityFromFolderWithName

        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        

        // Associated OperationContract: DeleteFromIdentity

        [OperationContract(Name="DeleteFromIdentity")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        

        // Associated OperationContract: CommentsAdd

        [OperationContract(Name="CommentsAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        

        // Associated OperationContract: CommentsRemove

        [OperationContract(Name="CommentsRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        

        // Associated OperationContract: CommentsClear

        [OperationContract(Name="CommentsClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        

        // Associated OperationContract: CommentsAdd2

        [OperationContract(Name="CommentsAdd2")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        

        // Associated OperationContract: ExternalLinksAdd

        [OperationContract(Name="ExternalLinksAdd")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, Nullable< int> value);
        

        // Associated OperationContract: ExternalLinksRemove

        [OperationContract(Name="ExternalLinksRemove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        

        // Associated OperationContract: ExternalLinksClear

        [OperationContract(Name="ExternalLinksClear")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        

        // Associated OperationContract: ExternalLinksSwap

        [OperationContract(Name="ExternalLinksSwap")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        

        // Associated OperationContract: ExternalLinksMove

        [OperationContract(Name="ExternalLinksMove")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
    }
}
