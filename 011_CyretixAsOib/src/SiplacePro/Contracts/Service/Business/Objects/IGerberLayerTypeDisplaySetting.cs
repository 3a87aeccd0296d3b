using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// GerberLayerTypeDisplaySetting contract. This file will be changed by generator automatically. Any change may effect automatic code generation.
    /// </summary>
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IGerberLayerTypeDisplaySetting")]
    public interface IGerberLayerTypeDisplaySetting {
        /// <summary>
        /// BusinessObject Load(string strPathName);
        /// </summary>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting Load(string strPathName);
        /// <summary>
        /// BusinessObject? LoadNi(string strPathName);
        /// </summary>
        [OperationContract(Name="LoadNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting LoadNi(string strPathName);
        /// <summary>
        /// BusinessObject LoadFromId(int nOid);
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting Load(int nOid);
        /// <summary>
        /// BusinessObject? LoadFromIdNi(int nOid);
        /// </summary>
        [OperationContract(Name="LoadFromIdNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting LoadNi(int nOid);
        /// <summary>
        /// BusinessObject? CreateFromFolder(int nFolderId);
        /// </summary>
        [OperationContract(Name="CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting CreateFromFolder(int nFolderId);
        /// <summary>
        /// BusinessObject? CreateFromFolder(int nFolderId, string strName, string strUserText);
        /// </summary>
        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        /// <summary>
        /// BusinessObject? CreateFromFolder(int nFolderId, string strName);
        /// </summary>
        [OperationContract(Name="CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GerberLayerTypeDisplaySetting CreateFromFolderWithName(int nFolderId, string strName);
        /// <summary>
        /// Identity? CreateIdentityFromFolder(int nFolderId);
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        /// <summary>
        /// Identity? CreateIdentityFromFolder(int nFolderId, string strName, string strUserText);
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        /// <summary>
        /// Identity? CreateIdentityFromFolder(int nFolderId, string strName);
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        /// <summary>
        /// void DeleteFromIdentity(Identity identity);
        /// </summary>
        [OperationContract(Name="DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        /// <summary>
        /// void set_Color(int nOid, Color value);
        /// </summary>
        [OperationContract(Name="set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color(int nOid, System.Drawing.Color value);
        /// <summary>
        /// void CommentsAdd(int nOid, int key1, string value1);
        /// </summary>
        [OperationContract(Name="CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        /// <summary>
        /// void CommentsRemove(int nOid, int value);
        /// </summary>
        [OperationContract(Name="CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        /// <summary>
        /// void CommentsClear(int nOid);
        /// </summary>
        [OperationContract(Name="CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        /// <summary>
        /// void CommentsAdd(int nOid, int key, string value);
        /// </summary>
        [OperationContract(Name="CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
    }
}
