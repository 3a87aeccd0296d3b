namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.Collections.Generic;
    using System.Drawing;
    using Faults;
    using SiplacePro.Contracts.Data.Architecture.Objects;
    using SiplacePro.Contracts.Data.Business.Objects;
    using SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.ServiceModel;

    /// <summary>
    /// The service interface that has to be implemented by all services representing the
    /// <see cref="GridBoard" /> data object.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.interfacebus.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGridBoard")]
    public interface IGridBoard : IChannelPing
    {
        /// <summary>
        /// Load.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridBoard Load(string strPathName);

        /// <summary>
        /// LoadNi.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridBoard LoadNi(string strPathName);

        /// <summary>
        /// LoadFromId.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GridBoard Load(int nOid);

        /// <summary>
        /// LoadFromId_Long.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridBoard Load_Long(long nOid);

        /// <summary>
        /// LoadFromIdNi.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GridBoard LoadNi(int nOid);

        /// <summary>
        /// LoadFromIdNi_Long.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridBoard LoadNi_Long(long nOid);

        /// <summary>
        /// LoadMultiple.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, GridBoard> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// CreateFromFolder.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GridBoard CreateFromFolder(int nFolderId);

        /// <summary>
        /// CreateFromFolder_Long.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridBoard CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// CreateFromFolderWithNameUserText.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GridBoard CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// CreateFromFolderWithNameUserText_Long.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridBoard CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// CreateFromFolderWithName.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GridBoard CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// CreateFromFolderWithName_Long.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GridBoard CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// CreateIdentityFromFolder.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// CreateIdentityFromFolder_Long.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// CreateIdentityFromFolderWithNameUserText.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// CreateIdentityFromFolderWithNameUserText_Long.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// CreateIdentityFromFolderWithName.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// CreateIdentityFromFolderWithName_Long.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// DeleteFromIdentity.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// CalculateCountOfRepresentativePanels.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CalculateCountOfRepresentativePanels(int nOid);

        /// <summary>
        /// CalculateCountOfRepresentativePanels_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CalculateCountOfRepresentativePanels_Long(long nOid);

        /// <summary>
        /// GetExclusivePlacementsCount.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetExclusivePlacementsCount(int nOid);

        /// <summary>
        /// GetExclusivePlacementsCount_Long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetExclusivePlacementsCount_Long(long nOid);

        /// <summary>
        /// set_Length.
        /// </summary>
        [OperationContract(Name = "set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, double value);

        /// <summary>
        /// set_Length_Long.
        /// </summary>
        [OperationContract(Name = "set_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, double value);

        /// <summary>
        /// set_Width.
        /// </summary>
        [OperationContract(Name = "set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(int nOid, double value);

        /// <summary>
        /// set_Width_Long.
        /// </summary>
        [OperationContract(Name = "set_Width_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, double value);

        /// <summary>
        /// set_Height.
        /// </summary>
        [OperationContract(Name = "set_Height")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Height(int nOid, double value);

        /// <summary>
        /// set_Height_Long.
        /// </summary>
        [OperationContract(Name = "set_Height_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Height_Long(long nOid, double value);

        /// <summary>
        /// set_RequiresTraceInformation.
        /// </summary>
        [OperationContract(Name = "set_RequiresTraceInformation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RequiresTraceInformation(int nOid, bool value);

        /// <summary>
        /// set_RequiresTraceInformation_Long.
        /// </summary>
        [OperationContract(Name = "set_RequiresTraceInformation_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiresTraceInformation_Long(long nOid, bool value);

        /// <summary>
        /// set_RequiresPCBBarcodeForTraceability.
        /// </summary>
        [OperationContract(Name = "set_RequiresPCBBarcodeForTraceability")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RequiresPCBBarcodeForTraceability(int nOid, bool value);

        /// <summary>
        /// set_RequiresPCBBarcodeForTraceability_Long.
        /// </summary>
        [OperationContract(Name = "set_RequiresPCBBarcodeForTraceability_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiresPCBBarcodeForTraceability_Long(long nOid, bool value);

        /// <summary>
        /// set_Color.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(int nOid, Color value);

        /// <summary>
        /// set_Color_Long.
        /// </summary>
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(long nOid, Color value);

        /// <summary>
        /// set_Transparent.
        /// </summary>
        [OperationContract(Name = "set_Transparent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Transparent(int nOid, bool value);

        /// <summary>
        /// set_Transparent_Long.
        /// </summary>
        [OperationContract(Name = "set_Transparent_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Transparent_Long(long nOid, bool value);

        /// <summary>
        /// set_DefaultBoardOrientation_Int.
        /// </summary>
        [OperationContract(Name = "set_DefaultBoardOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultBoardOrientation_Int(int nOid, int value);

        /// <summary>
        /// set_DefaultBoardOrientation_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_DefaultBoardOrientation_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultBoardOrientation_Int_Long(long nOid, int value);

        /// <summary>
        /// set_TransparencyLevel.
        /// </summary>
        [OperationContract(Name = "set_TransparencyLevel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TransparencyLevel(int nOid, int value);

        /// <summary>
        /// set_TransparencyLevel_Long.
        /// </summary>
        [OperationContract(Name = "set_TransparencyLevel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TransparencyLevel_Long(long nOid, int value);

        /// <summary>
        /// set_CorrectionMethod_Int.
        /// </summary>
        [OperationContract(Name = "set_CorrectionMethod_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CorrectionMethod_Int(int nOid, int value);

        /// <summary>
        /// set_CorrectionMethod_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_CorrectionMethod_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CorrectionMethod_Int_Long(long nOid, int value);

        /// <summary>
        /// set_OffsetZeroPointX.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointX(int nOid, double value);

        /// <summary>
        /// set_OffsetZeroPointX_Long.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long(long nOid, double value);

        /// <summary>
        /// set_OffsetZeroPointY.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointY(int nOid, double value);

        /// <summary>
        /// set_OffsetZeroPointY_Long.
        /// </summary>
        [OperationContract(Name = "set_OffsetZeroPointY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long(long nOid, double value);

        /// <summary>
        /// set_EnforcedFiducialCount_Int.
        /// </summary>
        [OperationContract(Name = "set_EnforcedFiducialCount_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EnforcedFiducialCount_Int(int nOid, int value);

        /// <summary>
        /// set_EnforcedFiducialCount_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_EnforcedFiducialCount_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnforcedFiducialCount_Int_Long(long nOid, int value);

        /// <summary>
        /// set_UseExtendedFiducialSet.
        /// </summary>
        [OperationContract(Name = "set_UseExtendedFiducialSet")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseExtendedFiducialSet(int nOid, bool value);

        /// <summary>
        /// set_UseExtendedFiducialSet_Long.
        /// </summary>
        [OperationContract(Name = "set_UseExtendedFiducialSet_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseExtendedFiducialSet_Long(long nOid, bool value);

        /// <summary>
        /// set_BoardWeightClass_Int.
        /// </summary>
        [OperationContract(Name = "set_BoardWeightClass_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardWeightClass_Int(int nOid, int value);

        /// <summary>
        /// set_BoardWeightClass_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_BoardWeightClass_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardWeightClass_Int_Long(long nOid, int value);

        /// <summary>
        /// set_FiducialMeasurementExpirationTime.
        /// </summary>
        [OperationContract(Name = "set_FiducialMeasurementExpirationTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialMeasurementExpirationTime(int nOid, int value);

        /// <summary>
        /// set_FiducialMeasurementExpirationTime_Long.
        /// </summary>
        [OperationContract(Name = "set_FiducialMeasurementExpirationTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialMeasurementExpirationTime_Long(long nOid, int value);

        /// <summary>
        /// set_EnforceMeasureOfHeightMeasurementPoints.
        /// </summary>
        [OperationContract(Name = "set_EnforceMeasureOfHeightMeasurementPoints")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EnforceMeasureOfHeightMeasurementPoints(int nOid, bool value);

        /// <summary>
        /// set_EnforceMeasureOfHeightMeasurementPoints_Long.
        /// </summary>
        [OperationContract(Name = "set_EnforceMeasureOfHeightMeasurementPoints_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnforceMeasureOfHeightMeasurementPoints_Long(long nOid, bool value);

        /// <summary>
        /// set_DualGantryAlignmentPositionCorrectionMode_Int.
        /// </summary>
        [OperationContract(Name = "set_DualGantryAlignmentPositionCorrectionMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DualGantryAlignmentPositionCorrectionMode_Int(int nOid, int value);

        /// <summary>
        /// set_DualGantryAlignmentPositionCorrectionMode_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_DualGantryAlignmentPositionCorrectionMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DualGantryAlignmentPositionCorrectionMode_Int_Long(long nOid, int value);

        /// <summary>
        /// get_BarcodeFiducialNi.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducialNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement get_BarcodeFiducialNi(int nOid);

        /// <summary>
        /// get_BarcodeFiducialNi_Long.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducialNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement get_BarcodeFiducialNi_Long(long nOid);

        /// <summary>
        /// get_BarcodeFiducial.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement get_BarcodeFiducial(int nOid);

        /// <summary>
        /// get_BarcodeFiducial_Long.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement get_BarcodeFiducial_Long(long nOid);

        /// <summary>
        /// set_BarcodeFiducial.
        /// </summary>
        [OperationContract(Name = "set_BarcodeFiducial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducial(int nOid, int? value);

        /// <summary>
        /// set_BarcodeFiducial_Long.
        /// </summary>
        [OperationContract(Name = "set_BarcodeFiducial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducial_Long(long nOid, long? value);

        /// <summary>
        /// set_BarcodeFiducialRef.
        /// </summary>
        [OperationContract(Name = "set_BarcodeFiducialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeFiducialRef(int nOid, int? nCouplerOid);

        /// <summary>
        /// set_BarcodeFiducialRef_Long.
        /// </summary>
        [OperationContract(Name = "set_BarcodeFiducialRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialRef_Long(long nOid, long? nCouplerOid);

        /// <summary>
        /// get_BarcodeFiducialRef.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BarcodeFiducialRef(int nOid);

        /// <summary>
        /// get_BarcodeFiducialRef_Long.
        /// </summary>
        [OperationContract(Name = "get_BarcodeFiducialRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_BarcodeFiducialRef_Long(long nOid);

        /// <summary>
        /// set_UsePlacementsAsFiducials.
        /// </summary>
        [OperationContract(Name = "set_UsePlacementsAsFiducials")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UsePlacementsAsFiducials(int nOid, bool value);

        /// <summary>
        /// set_UsePlacementsAsFiducials_Long.
        /// </summary>
        [OperationContract(Name = "set_UsePlacementsAsFiducials_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UsePlacementsAsFiducials_Long(long nOid, bool value);

        /// <summary>
        /// set_UseCustomWarpage.
        /// </summary>
        [OperationContract(Name = "set_UseCustomWarpage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomWarpage(int nOid, bool value);

        /// <summary>
        /// set_UseCustomWarpage_Long.
        /// </summary>
        [OperationContract(Name = "set_UseCustomWarpage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomWarpage_Long(long nOid, bool value);

        /// <summary>
        /// set_WarpageMaximum.
        /// </summary>
        [OperationContract(Name = "set_WarpageMaximum")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WarpageMaximum(int nOid, double value);

        /// <summary>
        /// set_WarpageMaximum_Long.
        /// </summary>
        [OperationContract(Name = "set_WarpageMaximum_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarpageMaximum_Long(long nOid, double value);

        /// <summary>
        /// set_UseCustomVacuumToolingDelayTime.
        /// </summary>
        [OperationContract(Name = "set_UseCustomVacuumToolingDelayTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomVacuumToolingDelayTime(int nOid, bool value);

        /// <summary>
        /// set_UseCustomVacuumToolingDelayTime_Long.
        /// </summary>
        [OperationContract(Name = "set_UseCustomVacuumToolingDelayTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomVacuumToolingDelayTime_Long(long nOid, bool value);

        /// <summary>
        /// set_CustomVacuumToolingDelayTime.
        /// </summary>
        [OperationContract(Name = "set_CustomVacuumToolingDelayTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomVacuumToolingDelayTime(int nOid, int value);

        /// <summary>
        /// set_CustomVacuumToolingDelayTime_Long.
        /// </summary>
        [OperationContract(Name = "set_CustomVacuumToolingDelayTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomVacuumToolingDelayTime_Long(long nOid, int value);

        /// <summary>
        /// get_ConveyorSupportToolNi.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportToolNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSupportToolType get_ConveyorSupportToolNi(int nOid);

        /// <summary>
        /// get_ConveyorSupportToolNi_Long.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportToolNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType get_ConveyorSupportToolNi_Long(long nOid);

        /// <summary>
        /// get_ConveyorSupportTool.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportTool")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSupportToolType get_ConveyorSupportTool(int nOid);

        /// <summary>
        /// get_ConveyorSupportTool_Long.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportTool_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType get_ConveyorSupportTool_Long(long nOid);

        /// <summary>
        /// set_ConveyorSupportTool.
        /// </summary>
        [OperationContract(Name = "set_ConveyorSupportTool")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSupportTool(int nOid, int? value);

        /// <summary>
        /// set_ConveyorSupportTool_Long.
        /// </summary>
        [OperationContract(Name = "set_ConveyorSupportTool_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSupportTool_Long(long nOid, long? value);

        /// <summary>
        /// set_ConveyorSupportToolRef.
        /// </summary>
        [OperationContract(Name = "set_ConveyorSupportToolRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSupportToolRef(int nOid, int? nCouplerOid);

        /// <summary>
        /// set_ConveyorSupportToolRef_Long.
        /// </summary>
        [OperationContract(Name = "set_ConveyorSupportToolRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSupportToolRef_Long(long nOid, long? nCouplerOid);

        /// <summary>
        /// get_ConveyorSupportToolRef.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportToolRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConveyorSupportToolRef(int nOid);

        /// <summary>
        /// get_ConveyorSupportToolRef_Long.
        /// </summary>
        [OperationContract(Name = "get_ConveyorSupportToolRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_ConveyorSupportToolRef_Long(long nOid);

        /// <summary>
        /// set_ConveyorSupportToolMode.
        /// </summary>
        [OperationContract(Name = "set_ConveyorSupportToolMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorSupportToolMode(int nOid, int value);

        /// <summary>
        /// set_ConveyorSupportToolMode_Long.
        /// </summary>
        [OperationContract(Name = "set_ConveyorSupportToolMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSupportToolMode_Long(long nOid, int value);

        /// <summary>
        /// GridPanelTypesAdd.
        /// </summary>
        [OperationContract(Name = "GridPanelTypesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GridPanelTypesAdd(int nOid, string key1, int? value1);

        /// <summary>
        /// GridPanelTypesAdd_Long.
        /// </summary>
        [OperationContract(Name = "GridPanelTypesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GridPanelTypesAdd_Long(long nOid, string key1, long? value1);

        /// <summary>
        /// GridPanelTypesRemove.
        /// </summary>
        [OperationContract(Name = "GridPanelTypesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GridPanelTypesRemove(int nOid, string key1);

        /// <summary>
        /// GridPanelTypesRemove_Long.
        /// </summary>
        [OperationContract(Name = "GridPanelTypesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GridPanelTypesRemove_Long(long nOid, string key1);

        /// <summary>
        /// GridPanelTypesClear.
        /// </summary>
        [OperationContract(Name = "GridPanelTypesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GridPanelTypesClear(int nOid);

        /// <summary>
        /// GridPanelTypesClear_Long.
        /// </summary>
        [OperationContract(Name = "GridPanelTypesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GridPanelTypesClear_Long(long nOid);

        /// <summary>
        /// GridPanelsAdd.
        /// </summary>
        [OperationContract(Name = "GridPanelsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GridPanelsAdd(int nOid, string key1, int? value1);

        /// <summary>
        /// GridPanelsAdd_Long.
        /// </summary>
        [OperationContract(Name = "GridPanelsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GridPanelsAdd_Long(long nOid, string key1, long? value1);

        /// <summary>
        /// GridPanelsRemove.
        /// </summary>
        [OperationContract(Name = "GridPanelsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GridPanelsRemove(int nOid, string key1);

        /// <summary>
        /// GridPanelsRemove_Long.
        /// </summary>
        [OperationContract(Name = "GridPanelsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GridPanelsRemove_Long(long nOid, string key1);

        /// <summary>
        /// GridPanelsClear.
        /// </summary>
        [OperationContract(Name = "GridPanelsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GridPanelsClear(int nOid);

        /// <summary>
        /// GridPanelsClear_Long.
        /// </summary>
        [OperationContract(Name = "GridPanelsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GridPanelsClear_Long(long nOid);

        /// <summary>
        /// CommentsAdd2.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// CommentsAdd2_Long.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>
        /// CommentsAdd.
        /// </summary>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// CommentsAdd_Long.
        /// </summary>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// CommentsRemove.
        /// </summary>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// CommentsRemove_Long.
        /// </summary>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// CommentsClear.
        /// </summary>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// CommentsClear_Long.
        /// </summary>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// ExternalLinksAdd.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>
        /// ExternalLinksAdd_Long.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);

        /// <summary>
        /// ExternalLinksRemove.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// ExternalLinksRemove_Long.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// ExternalLinksClear.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// ExternalLinksClear_Long.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// ExternalLinksSwap.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// ExternalLinksSwap_Long.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// ExternalLinksMove.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// ExternalLinksMove_Long.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// VacuumToolListAdd.
        /// </summary>
        [OperationContract(Name = "VacuumToolListAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListAdd(int nOid, int? value);

        /// <summary>
        /// VacuumToolListAdd_Long.
        /// </summary>
        [OperationContract(Name = "VacuumToolListAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListAdd_Long(long nOid, long? value);

        /// <summary>
        /// VacuumToolListRemove.
        /// </summary>
        [OperationContract(Name = "VacuumToolListRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListRemove(int nOid, int nIndex);

        /// <summary>
        /// VacuumToolListRemove_Long.
        /// </summary>
        [OperationContract(Name = "VacuumToolListRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// VacuumToolListClear.
        /// </summary>
        [OperationContract(Name = "VacuumToolListClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListClear(int nOid);

        /// <summary>
        /// VacuumToolListClear_Long.
        /// </summary>
        [OperationContract(Name = "VacuumToolListClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListClear_Long(long nOid);

        /// <summary>
        /// VacuumToolListSwap.
        /// </summary>
        [OperationContract(Name = "VacuumToolListSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// VacuumToolListSwap_Long.
        /// </summary>
        [OperationContract(Name = "VacuumToolListSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// VacuumToolListMove.
        /// </summary>
        [OperationContract(Name = "VacuumToolListMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void VacuumToolListMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// VacuumToolListMove_Long.
        /// </summary>
        [OperationContract(Name = "VacuumToolListMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// BoardHolesAdd.
        /// </summary>
        [OperationContract(Name = "BoardHolesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesAdd(int nOid, int? value);

        /// <summary>
        /// BoardHolesAdd_Long.
        /// </summary>
        [OperationContract(Name = "BoardHolesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesAdd_Long(long nOid, long? value);

        /// <summary>
        /// BoardHolesRemove.
        /// </summary>
        [OperationContract(Name = "BoardHolesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesRemove(int nOid, int nIndex);

        /// <summary>
        /// BoardHolesRemove_Long.
        /// </summary>
        [OperationContract(Name = "BoardHolesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// BoardHolesClear.
        /// </summary>
        [OperationContract(Name = "BoardHolesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesClear(int nOid);

        /// <summary>
        /// BoardHolesClear_Long.
        /// </summary>
        [OperationContract(Name = "BoardHolesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesClear_Long(long nOid);

        /// <summary>
        /// BoardHolesSwap.
        /// </summary>
        [OperationContract(Name = "BoardHolesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// BoardHolesSwap_Long.
        /// </summary>
        [OperationContract(Name = "BoardHolesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// BoardHolesMove.
        /// </summary>
        [OperationContract(Name = "BoardHolesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void BoardHolesMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// BoardHolesMove_Long.
        /// </summary>
        [OperationContract(Name = "BoardHolesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardHolesMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
