namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// A ServivceContract for class PlacementList. 
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementList")]
    public interface IPlacementList
    {
        /// <summary>
        /// Service for method Load
        /// </summary>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList Load(string strPathName);


        /// <summary>
        /// Service for method Load
        /// </summary>
        [OperationContract(Name="LoadNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList LoadNi(string strPathName);

        /// <summary>
        /// Service for method Load
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList Load(int nOid);


        /// <summary>
        /// Service for method Load
        /// </summary>
        [OperationContract(Name="LoadFromIdNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList LoadNi(int nOid);

        /// <summary>
        /// Service for method CreateFromFolder
        /// </summary>
        [OperationContract(Name="CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList CreateFromFolder(int nFolderId);


        /// <summary>
        /// Service for method CreateFromFolderWithNameUserText
        /// </summary>
        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);


        /// <summary>
        /// Service for method CreateFromFolderWithName
        /// </summary>
        [OperationContract(Name="CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList CreateFromFolderWithName(int nFolderId, string strName);


        /// <summary>
        /// Service for method CreateIdentityFromFolder
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);


        /// <summary>
        /// Service for method CreateIdentityFromFolderWithNameUserText
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);


        /// <summary>
        /// Service for method CreateIdentityFromFolderWithName
        /// </summary>
        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);


        /// <summary>
        /// Service for method DeleteFromIdentity
        /// </summary>
        [OperationContract(Name="DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// Service for method IsAnyPlacementExclusive
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsAnyPlacementExclusive(int nOid);

        /// <summary>
        /// Service for method FillExclusivePlacementCountFromPlacementList
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void FillExclusivePlacementCountFromPlacementList(int nOid, int nPanelCount, ref int nCount);

        /// <summary>
        /// Service for get_VariantInformation
        /// </summary>
        [OperationContract(Name="get_VariantInformationNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Blob get_VariantInformationNi(int nOid);

        
        /// <summary>
        /// Service for get_VariantInformation
        /// </summary>
        [OperationContract(Name="get_VariantInformation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Blob get_VariantInformation(int nOid);
        /// <summary>
        /// Service for set_VariantInformation
        /// </summary>
        [OperationContract(Name="set_VariantInformation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VariantInformation(int nOid, int? value);

        /// <summary>
        /// Service for set_VariantInformation_Ref
        /// </summary>
        [OperationContract(Name="set_VariantInformationRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VariantInformationRef(int nOid, int? nCouplerOid);
        /// <summary>
        /// Service for get_VariantInformation_Ref
        /// </summary>
        [OperationContract(Name="get_VariantInformationRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_VariantInformationRef(int nOid);


        /// <summary>
        /// Service for get_NumberOfPlacements
        /// </summary>
        [OperationContract(Name="get_NumberOfPlacements")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_NumberOfPlacements(int nOid);

        /// <summary>
        /// Service for get_CurrentBoardSideTemp
        /// </summary>
        [OperationContract(Name="get_CurrentBoardSideTempNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardSide get_CurrentBoardSideTempNi(int nOid);

        
        /// <summary>
        /// Service for get_CurrentBoardSideTemp
        /// </summary>
        [OperationContract(Name="get_CurrentBoardSideTemp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardSide get_CurrentBoardSideTemp(int nOid);
        /// <summary>
        /// Service for set_CurrentBoardSideTemp
        /// </summary>
        [OperationContract(Name="set_CurrentBoardSideTemp")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CurrentBoardSideTemp(int nOid, int? value);

        /// <summary>
        /// Service for set_CurrentBoardSideTemp_Ref
        /// </summary>
        [OperationContract(Name="set_CurrentBoardSideTempRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CurrentBoardSideTempRef(int nOid, int? nCouplerOid);
        /// <summary>
        /// Service for get_CurrentBoardSideTemp_Ref
        /// </summary>
        [OperationContract(Name="get_CurrentBoardSideTempRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_CurrentBoardSideTempRef(int nOid);


        /// <summary>
        /// Service for method ComponentPlacementsAdd
        /// </summary>
        [OperationContract(Name="ComponentPlacementsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementsAdd(int nOid, string key1, int? value1);

        /// <summary>
        /// Service for method ComponentPlacementsRemove
        /// </summary>
        [OperationContract(Name="ComponentPlacementsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementsRemove(int nOid, string key1);

        /// <summary>
        /// Service for method ComponentPlacementsClear
        /// </summary>
        [OperationContract(Name="ComponentPlacementsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementsClear(int nOid);

        /// <summary>
        /// Service for method CommentsAdd
        /// </summary>
        [OperationContract(Name="CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// Service for method CommentsRemove
        /// </summary>
        [OperationContract(Name="CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// Service for method CommentsClear
        /// </summary>
        [OperationContract(Name="CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);

        /// <summary>
        /// Service for method CommentsAdd2
        /// </summary>
        [OperationContract(Name="CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// Service for method PrecedencesAdd
        /// </summary>
        [OperationContract(Name="PrecedencesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrecedencesAdd(int nOid, int? value);

        /// <summary>
        /// Service for method PrecedencesRemove
        /// </summary>
        [OperationContract(Name="PrecedencesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrecedencesRemove(int nOid, int nIndex);

        /// <summary>
        /// Service for method PrecedencesClear
        /// </summary>
        [OperationContract(Name="PrecedencesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrecedencesClear(int nOid);

        /// <summary>
        /// Service for method PrecedencesSwap
        /// </summary>
        [OperationContract(Name="PrecedencesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrecedencesSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// Service for method PrecedencesMove
        /// </summary>
        [OperationContract(Name="PrecedencesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrecedencesMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Service for method ExternalLinksAdd
        /// </summary>
        [OperationContract(Name="ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>
        /// Service for method ExternalLinksRemove
        /// </summary>
        [OperationContract(Name="ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// Service for method ExternalLinksClear
        /// </summary>
        [OperationContract(Name="ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// Service for method ExternalLinksSwap
        /// </summary>
        [OperationContract(Name="ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// Service for method ExternalLinksMove
        /// </summary>
        [OperationContract(Name="ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

    }
}
