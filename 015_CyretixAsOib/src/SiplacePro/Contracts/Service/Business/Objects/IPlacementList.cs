namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using global::Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>Public interface for the PlacementList Business Object service.</summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementList")]
    public interface IPlacementList : IChannelPing
    {
        /// <summary>Loads a PlacementList object created out of the specified filename.</summary>
        /// <param name="strPathName">Fully qualified name of file from which the object should be created.</param>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PlacementList Load(string strPathName);

        /// <summary>Loads a PlacementList object created out of the specified filename without registering it automatically.</summary>
        /// <param name="strPathName">Fully qualified name of file from which the object should be created.</param>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PlacementList LoadNi(string strPathName);

        /// <summary>Loads a PlacementList object with specified object ID.</summary>
        /// <param name="nOid">Persistent object identifier of the object to be loaded.</param>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacementList Load(int nOid);

        /// <summary>Loads a PlacementList object with specified object ID.</summary>
        /// <param name="nOid">Persistent object identifier of the object to be loaded.</param>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PlacementList Load_Long(long nOid);

        /// <summary>Loads a PlacementList object with specified object ID without registering it automatically.
        /// </summary>
        /// <param name="nOid">Persistent object identifier of the object to be loaded.</param>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacementList LoadNi(int nOid);

        /// <summary>Loads a PlacementList object with specified object ID without registering it automatically.
        /// </summary>
        /// <param name="nOid">Persistent object identifier of the object to be loaded.</param>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PlacementList LoadNi_Long(long nOid);

        /// <summary>Load multiple PlacementList objects with specified object IDs.</summary>
        /// <param name="idsOfObjects">A list of persistent object identifiers of the objects to be loaded.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, PlacementList> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

        /// <summary>Creates a new PlacementList object based on all board sides ordered by master board sides
        /// first.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacementList CreateFromFolder(int nFolderId);

        /// <summary>Creates a new PlacementList object based on all board sides ordered by master board sides
        /// first.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PlacementList CreateFromFolder_Long(long nFolderId);

        /// <summary>Creates a new PlacementList object based on all board sides ordered by master board sides
        /// first as part of a new identity.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        /// <param name="strName">The name of identity which contains the PlacementList.</param>
        /// <param name="strUserText">The user text of identity which contains the PlacementList.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacementList CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>Creates a new PlacementList object based on all board sides ordered by master board sides
        /// first as part of a new identity.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        /// <param name="strName">The name of identity which contains the PlacementList.</param>
        /// <param name="strUserText">The user text of identity which contains the PlacementList.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PlacementList CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>Creates a new PlacementList object based on all board sides ordered by master board sides
        /// first as part of a new identity.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        /// <param name="strName">The name of identity which contains the PlacementList.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacementList CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>Creates a new PlacementList object based on all board sides ordered by master board sides
        /// first as part of a new identity.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        /// <param name="strName">The name of identity which contains the PlacementList.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PlacementList CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>Creates a new Identity with an PlacementList based on all board sides ordered by master
        /// board sides first.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>Creates a new Identity with an PlacementList based on all board sides ordered by master
        /// board sides first.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>Creates a new Identity with an PlacementList based on all board sides ordered by master
        /// board sides first.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        /// <param name="strName">Name of the new Identity.</param>
        /// <param name="strUserText">User text of the new Identity.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>Creates a new Identity with an PlacementList based on all board sides ordered by master
        /// board sides first.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        /// <param name="strName">Name of the new Identity.</param>
        /// <param name="strUserText">User text of the new Identity.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>Creates a new Identity with an PlacementList based on all board sides ordered by master
        /// board sides first.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        /// <param name="strName">Name of the new Identity.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>Creates a new Identity with an PlacementList based on all board sides ordered by master
        /// board sides first.</summary>
        /// <param name="nFolderId">Persistent object identifier of the folder on which the new object should be
        /// based.</param>
        /// <param name="strName">Name of the new Identity.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>Delete this object with all its resources.</summary>
        /// <param name="identity">The Identity which should be deleted.</param>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Identity identity);

        /// <summary>Checks whether a placement list is using any exclusive placements.</summary>
        /// <param name="nOid">Persistent object identifier of the object to be checked.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsAnyPlacementExclusive(int nOid);

        /// <summary>Checks whether a placement list is using any exclusive placements.</summary>
        /// <param name="nOid">Persistent object identifier of the object to be checked.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool IsAnyPlacementExclusive_Long(long nOid);

        /// <summary>Fill count with the number of placements that can be exclusive.</summary>
        /// <param name="nOid">Persistent object identifier of the object to be checked.</param>
        /// <param name="nPanelCount">Number of panels considered.</param>
        /// <param name="nCount">The calculated count.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void FillExclusivePlacementCountFromPlacementList(int nOid, int nPanelCount, ref int nCount);

        /// <summary>Fill count with the number of placements that can be exclusive.</summary>
        /// <param name="nOid">Persistent object identifier of the object to be checked.</param>
        /// <param name="nPanelCount">Number of panels considered.</param>
        /// <param name="nCount">The calculated count.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void FillExclusivePlacementCountFromPlacementList_Long(long nOid, int nPanelCount, ref int nCount);

        /// <summary>Gets variant information from PlacementList without registering it.</summary>
        /// <param name="nOid">The OID of the PlacementList object.</param>
        /// <returns>The variant information.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformationNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Blob get_VariantInformationNi(int nOid);

        /// <summary>Gets variant information from PlacementList.</summary>
        /// <param name="nOid">The OID of the PlacementList object.</param>
        /// <returns>The variant information BLOB, containing a TreeNode structure of the XmlDocument.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformation")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Blob get_VariantInformation(int nOid);

        /// <summary>Sets the variant information.</summary>
        /// <param name="nOid">The OID of the placement list.</param>
        /// <param name="value">The new value.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_VariantInformation")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VariantInformation(int nOid, Nullable<int> value);

        /// <summary>Sets the variant information to a referenced variant information without copying the BLOB.</summary>
        /// <param name="nOid">The OID of the placement list.</param>
        /// <param name="nCouplerOid">The OID of the variant information.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_VariantInformationRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_VariantInformationRef(int nOid, Nullable<int> nCouplerOid);

        /// <summary>Gets the OID of the variant information by which this object points to.</summary>
        /// <param name="nOid">The OID of the placement list.</param>
        /// <returns>The OID of the variant information. If this object doesn't point to a variant information, it will return zero.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformationRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_VariantInformationRef(int nOid);

        /// <summary>Gets variant information from PlacementList without registering it.</summary>
        /// <param name="nOid">The OID of the PlacementList object.</param>
        /// <returns>The variant information.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformationNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Blob get_VariantInformationNi_Long(long nOid);

        /// <summary>Gets variant information from PlacementList.</summary>
        /// <param name="nOid">The OID of the PlacementList object.</param>
        /// <returns>The variant information BLOB, containing a TreeNode structure of the XmlDocument.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformation_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Blob get_VariantInformation_Long(long nOid);

        /// <summary>Sets the variant information.</summary>
        /// <param name="nOid">The OID of the placement list.</param>
        /// <param name="value">The new variant information BLOB, containing a TreeNode structure of the XmlDocument.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_VariantInformation_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_VariantInformation_Long(long nOid, Nullable<long> value);

        /// <summary>Sets the variant information to a referenced variant information without copying the BLOB.</summary>
        /// <param name="nOid">The OID of the placement list.</param>
        /// <param name="nCouplerOid">The OID of the variant information.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_VariantInformationRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_VariantInformationRef_Long(long nOid, Nullable<long> nCouplerOid);

        /// <summary>Gets the OID of the variant information by which this object points to.</summary>
        /// <param name="nOid">The OID of the placement list.</param>
        /// <returns>The OID of the variant information. If this object doesn't point to a variant information, it returns zero.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_VariantInformationRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long get_VariantInformationRef_Long(long nOid);

        /// <summary>Gets the number of placements.</summary>
        /// <param name="nOid">The OID of the placement list.</param>
        /// <returns>The number of placements.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_NumberOfPlacements")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_NumberOfPlacements(int nOid);

        /// <summary>Gets the number of placements.</summary>
        /// <param name="nOid">The OID of the placement list.</param>
        /// <returns>The number of placements.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_NumberOfPlacements_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_NumberOfPlacements_Long(long nOid);

        /// <summary>Gets current board side temp.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <returns>The new board side temp.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTempNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BoardSide get_CurrentBoardSideTempNi(int nOid);

        /// <summary>Gets current board side.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <returns>The new board side.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTemp")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BoardSide get_CurrentBoardSideTemp(int nOid);

        /// <summary>Sets current board side.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <param name="value">The new value.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CurrentBoardSideTemp")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CurrentBoardSideTemp(int nOid, Nullable<int> value);

        /// <summary>Sets multiple branches current board sides.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <param name="nCouplerOid">The OID of the board sides container.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CurrentBoardSideTempRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CurrentBoardSideTempRef(int nOid, Nullable<int> nCouplerOid);

        /// <summary>Gets the OID of the BoardSidesContainer by which this object points to.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <returns>The OID of the BoardSidesContainer. If this object doesn't point to a BoardSidesContainer, it will return zero.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTempRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CurrentBoardSideTempRef(int nOid);

        /// <summary>Gets current board side temp.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <returns>The new board side temp.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTempNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BoardSide get_CurrentBoardSideTempNi_Long(long nOid);

        /// <summary>Gets current board side.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <returns>The new board side.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTemp_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BoardSide get_CurrentBoardSideTemp_Long(long nOid);

        /// <summary>Sets current board side.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <param name="value">The new value.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CurrentBoardSideTemp_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_CurrentBoardSideTemp_Long(long nOid, Nullable<long> value);

        /// <summary>Sets multiple branches current board sides.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <param name="nCouplerOid">The OID of the board sides container.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CurrentBoardSideTempRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_CurrentBoardSideTempRef_Long(long nOid, Nullable<long> nCouplerOid);

        /// <summary>Gets the OID of the BoardSidesContainer by which this object points to.</summary>
        /// <param name="nOid">The OID of the board set.</param>
        /// <returns>The OID of the BoardSidesContainer. If this object doesn't point to a BoardSidesContainer, it returns zero.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentBoardSideTempRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long get_CurrentBoardSideTempRef_Long(long nOid);

        /// <summary>Adds a number of components combined with a value.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify the value.</param>
        /// <param name="value1">The new value to be preset.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementsAdd(int nOid, string key1, Nullable<int> value1);

        /// <summary>Removes a mapping from a number of components.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify which component-value mapping shall be deleted.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementsRemove(int nOid, string key1);

        /// <summary>Clears the object from components.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementsClear(int nOid);

        /// <summary>Adds a number of components combined with a value.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify the value.</param>
        /// <param name="value1">The new value to be preset.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementsAdd_Long(long nOid, string key1, Nullable<long> value1);

        /// <summary>Removes a mapping from a number of components.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify which component-value mapping shall be deleted.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementsRemove_Long(long nOid, string key1);

        /// <summary>Clears the object from components.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementsClear_Long(long nOid);

        /// <summary>Adds a number of comments combined with a value.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify the value.</param>
        /// <param name="value1">The new value to be preset.</param>
        /// <returns>The current count of comments.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>Adds a number of comments combined with a value.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify the value.</param>
        /// <param name="value1">The new value to be preset.</param>
        /// <returns>The current count of comments.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>Adds a number of comments combined with a value.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify the value.</param>
        /// <param name="value1">The new value to be preset.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>Removes a mapping from a number of comments.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify which comment-value mapping shall be deleted.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>Clears the object from comments.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>Adds a number of comments combined with a value.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify the value.</param>
        /// <param name="value1">The new value to be preset.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>Removes a mapping from a number of comments.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        /// <param name="key1">The key to identify which comment-value mapping shall be deleted.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>Clears the object from comments.</summary>
        /// <param name="nOid">The OID of the component placement list.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>Adds a Precedence to an existing list of Precedences.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="value">The new value.</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesAdd(int nOid, Nullable<int> value);

        /// <summary>Removes a Precedence from a list of Precedences.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nIndex">The position of the element which to remove.</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesRemove(int nOid, int nIndex);

        /// <summary>Removes all elements from the list of Precedences.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesClear(int nOid);

        /// <summary>Swap the positions of two Precedences.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKey1">The position of the first element to be swapped.</param>
        /// <param name="nKey2">The position of the second element to be swapped.</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesSwap(int nOid, int nKey1, int nKey2);

        /// <summary>Moves a Precedence from one position to another position.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKeyFrom">The position from the element to be moved.</param>
        /// <param name="nKeyTo">The position to where the element shall be moved.</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrecedencesMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>Adds a Precedence to an existing list of Precedences.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="value">The new value.</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PrecedencesAdd_Long(long nOid, Nullable<long> value);

        /// <summary>Removes a Precedence from a list of Precedences.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nIndex">The position of the element which to remove.</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PrecedencesRemove_Long(long nOid, int nIndex);

        /// <summary>Removes all elements from the list of Precedences.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PrecedencesClear_Long(long nOid);

        /// <summary>Swap the positions of two Precedences.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKey1">The position of the first element to be swapped.</param>
        /// <param name="nKey2">The position of the second element to be swapped.</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PrecedencesSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>Moves a Precedence from one position to another position.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKeyFrom">The position from the element to be moved.</param>
        /// <param name="nKeyTo">The position to where the element shall be moved.</param>
        [System.ServiceModel.OperationContractAttribute(Name="PrecedencesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PrecedencesMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>Adds an ExternalLink.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="value">The ExternalLink which shall be added to the PlacementList.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, Nullable<int> value);

        /// <summary>Removes an ExternalLink.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nIndex">The position of the ExternalLink to be removed.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>Removes all ExternalLinks from the list of ExternalLinks.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>Swap the positions of two ExternalLinks.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKey1">The position of the first ExternalLink to be swapped.</param>
        /// <param name="nKey2">The position of the second ExternalLink to be swapped.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>Moves an ExternalLink from one position to another position.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKeyFrom">The position from the ExternalLink to be moved.</param>
        /// <param name="nKeyTo">The position to where the ExternalLink shall be moved.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>Adds an ExternalLink.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="value">The ExternalLink which shall be added to the PlacementList.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, Nullable<long> value);

        /// <summary>Removes an ExternalLink.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nIndex">The position of the ExternalLink to be removed.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>Removes all ExternalLinks from the list of ExternalLinks.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>Swap the positions of two ExternalLinks.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKey1">The position of the first ExternalLink to be swapped.</param>
        /// <param name="nKey2">The position of the second ExternalLink to be swapped.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>Moves an ExternalLink from one position to another position.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKeyFrom">The position from the ExternalLink to be moved.</param>
        /// <param name="nKeyTo">The position to where the ExternalLink shall be moved.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>Adds a ComponentPlacementPair.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="value">The ComponentPlacementPair which shall be added to the PlacementList.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsAdd(int nOid, Nullable<int> value);

        /// <summary>Removes a ComponentPlacementPair.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nIndex">The position of the ComponentPlacementPair to be removed.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsRemove(int nOid, int nIndex);

        /// <summary>Removes all ComponentPlacementPairs from the list of ComponentPlacementPairs.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsClear(int nOid);

        /// <summary>Swap the positions of two ComponentPlacementPairs.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKey1">The position of the first ComponentPlacementPair to be swapped.</param>
        /// <param name="nKey2">The position of the second ComponentPlacementPair to be swapped.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsSwap(int nOid, int nKey1, int nKey2);

        /// <summary>Moves a ComponentPlacementPair from one position to another position.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKeyFrom">The position from the ComponentPlacementPair to be moved.</param>
        /// <param name="nKeyTo">The position to where the ComponentPlacementPair shall be moved.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ComponentPlacementPairsMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>Adds a ComponentPlacementPair.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="value">The ComponentPlacementPair which shall be added to the PlacementList.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementPairsAdd_Long(long nOid, Nullable<long> value);

        /// <summary>Removes a ComponentPlacementPair.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nIndex">The position of the ComponentPlacementPair to be removed.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementPairsRemove_Long(long nOid, int nIndex);

        /// <summary>Removes all ComponentPlacementPairs from the list of ComponentPlacementPairs.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementPairsClear_Long(long nOid);

        /// <summary>Swap the positions of two ComponentPlacementPairs.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKey1">The position of the first ComponentPlacementPair to be swapped.</param>
        /// <param name="nKey2">The position of the second ComponentPlacementPair to be swapped.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementPairsSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>Moves a ComponentPlacementPair from one position to another position.</summary>
        /// <param name="nOid">The OID of the PlacementList</param>
        /// <param name="nKeyFrom">The position from the ComponentPlacementPair to be moved.</param>
        /// <param name="nKeyTo">The position to where the ComponentPlacementPair shall be moved.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ComponentPlacementPairsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ComponentPlacementPairsMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
