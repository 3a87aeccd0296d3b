/*
 * Answers whether a PropertyId value belongs to a fixed, hard-coded set of accepted property
 * identifiers. Every enum member written as a case label returns true, and anything else returns
 * false. A single static method holds the whole set in one switch, with no field, cache or
 * configuration behind it. Each call therefore depends only on its argument, and calls may come in
 * any order. Labels pair an owning-type prefix with a property name, so acceptance is decided per
 * member, never for a prefix as a whole.
 */
using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Being static, the class cannot be instantiated or derived from. It carries nothing but the
    /// lookup, so callers invoke SupportedIds.IsSupported directly and no setup call is needed
    /// first.
    /// </summary>
    public static class SupportedIds
    {
        /// <summary>
        /// Returns true when pid equals one of the case labels and false otherwise. PropertyId is
        /// an enum and so a value type, which means pid can never be null. An integer cast to
        /// PropertyId that matches no listed member, or a default value that is unlisted, falls out
        /// of the switch and gets false. For example, IsSupported(PropertyId.Board_Length) hits its
        /// label and returns true, while IsSupported((PropertyId)n) for an n equal to no listed
        /// member's underlying value returns false.
        /// </summary>
        public static Boolean IsSupported(PropertyId pid)
        {
            // All labels in this switch share one body. C# lets empty case sections stack onto the
            // next non-empty one, so a match anywhere in the list ends at the single return true.
            // C# also rejects two case labels with the same constant value. Every listed member
            // must therefore have a distinct underlying value, and listing an enum alias that
            // reuses a listed value would not compile.
            switch (pid)
            {
                // From here through the User_ entries, labels are in ordinal order of the full
                // member name. For example, BoardSide_ sorts ahead of Board_ because 'S' precedes
                // '_', and Board_ ahead of Body because 'a' precedes 'd'. This keeps a duplicate
                // easy to spot in this block. Label order has no effect on the result.
                case PropertyId.AdjustableNozzleMagazine_Fixed:
                // Accepts three Barcode_ members, and this prefix does not occur again in the
                // list. FidShapeBarcode_, FiducialBarcodeFilter_ and FiducialBarcodeCondition_ are
                // separate prefixes with their own labels further down. Accepting a member under
                // one prefix does not accept a similarly named member under another.
                case PropertyId.Barcode_BarcodeRangeEnd:
                case PropertyId.Barcode_BarcodeString:
                case PropertyId.Barcode_Filter:
                // Only Blob_Type appears in the sorted block. Blob_BaseTypeID, Blob_CustomFormat,
                // Blob_CustomVersion and Blob_DefaultApplication are listed further down, so all
                // five return true. CameraBlob_ and LeadBlob_ are distinct prefixes checked
                // independently.
                case PropertyId.Blob_Type:
                // BoardSide_ has many more labels further down, for example InterferingEdgeZ,
                // UseExtendedFiducialSet, WarpageMode, CorrectionMethod, ProductionSequence and
                // BoardWeightClass. When looking up a BoardSide_ member, search the whole list
                // rather than only this run. OffsetZeroPointX and OffsetZeroPointY are both
                // accepted, and no Z counterpart is listed for this prefix.
                case PropertyId.BoardSide_Color:
                case PropertyId.BoardSide_CoordSys:
                case PropertyId.BoardSide_DefaultBoardOrientation:
                case PropertyId.BoardSide_GlobalInkSpotRef:
                case PropertyId.BoardSide_Name:
                case PropertyId.BoardSide_OffsetZeroPointX:
                case PropertyId.BoardSide_OffsetZeroPointY:
                case PropertyId.BoardSide_Omit:
                case PropertyId.BoardSide_PrintFrontLimit:
                case PropertyId.BoardSide_PrintRearLimit:
                case PropertyId.BoardSide_Standoff:
                case PropertyId.BoardSide_Transparent:
                // Three dimension members of Board_. Further down, Board_ also gains
                // IsWorkHoldingDevice, UsePanelOffsetForInkspots, RequiresTraceInformation,
                // RequiresPCBBarcodeForTraceability and EnforcedFiducialCount. GridBoard_ repeats
                // several of these names, including Height, Length and Width, as separate members
                // with their own labels.
                case PropertyId.Board_Height:
                case PropertyId.Board_Length:
                case PropertyId.Board_Width:
                // Four body-shape prefixes share Angle, Color and Reflectivity. The two cylinder
                // forms both list Diameter, with BodyHCyl_ adding Length and BodyVCyl_ adding
                // Height. BodyRect_ lists Length, Width and Height. BodyPolygon_ lists Height but
                // no planar size member. None of these prefixes recur later in the switch.
                case PropertyId.BodyHCyl_Angle:
                case PropertyId.BodyHCyl_Color:
                case PropertyId.BodyHCyl_Diameter:
                case PropertyId.BodyHCyl_Length:
                case PropertyId.BodyHCyl_Reflectivity:
                case PropertyId.BodyPolygon_Angle:
                case PropertyId.BodyPolygon_Color:
                case PropertyId.BodyPolygon_Height:
                case PropertyId.BodyPolygon_Reflectivity:
                case PropertyId.BodyRect_Angle:
                case PropertyId.BodyRect_Color:
                case PropertyId.BodyRect_Height:
                case PropertyId.BodyRect_Length:
                case PropertyId.BodyRect_Reflectivity:
                case PropertyId.BodyRect_Width:
                case PropertyId.BodyVCyl_Angle:
                case PropertyId.BodyVCyl_Color:
                case PropertyId.BodyVCyl_Diameter:
                case PropertyId.BodyVCyl_Height:
                case PropertyId.BodyVCyl_Reflectivity:
                // CadWizardFormat_ is the longest run in the sorted block. Further down it also
                // has TransparentPos, MappingDataPos, TopOffsetX, TopOffsetY,
                // MatchComponentsRecursively and MatchComponentShapesRecursively. BottomOffsetX
                // and BottomOffsetY sit here while the matching Top offsets sit further down, so
                // both pairs return true.
                case PropertyId.CadWizardFormat_AnglePosition:
                // The six numbered barcode position members each need their own label. Any further
                // numbered member added to the enum returns false until a label for it is added
                // here.
                case PropertyId.CadWizardFormat_Barcode1Pos:
                case PropertyId.CadWizardFormat_Barcode2Pos:
                case PropertyId.CadWizardFormat_Barcode3Pos:
                case PropertyId.CadWizardFormat_Barcode4Pos:
                case PropertyId.CadWizardFormat_Barcode5Pos:
                case PropertyId.CadWizardFormat_Barcode6Pos:
                case PropertyId.CadWizardFormat_BottomAngleOffset:
                case PropertyId.CadWizardFormat_BottomName:
                case PropertyId.CadWizardFormat_BottomOffsetX:
                case PropertyId.CadWizardFormat_BottomOffsetY:
                case PropertyId.CadWizardFormat_BottomRotateDirection:
                case PropertyId.CadWizardFormat_BottomSideOrient:
                case PropertyId.CadWizardFormat_CADDescription:
                case PropertyId.CadWizardFormat_CADDescriptionPos:
                case PropertyId.CadWizardFormat_CADShape:
                case PropertyId.CadWizardFormat_CADShapePos:
                case PropertyId.CadWizardFormat_CommentLine:
                case PropertyId.CadWizardFormat_CommentPos:
                case PropertyId.CadWizardFormat_ComponentDescription:
                case PropertyId.CadWizardFormat_ComponentDescriptionPos:
                case PropertyId.CadWizardFormat_ComponentFolder:
                case PropertyId.CadWizardFormat_ComponentPos:
                case PropertyId.CadWizardFormat_ComponentReadFolder:
                case PropertyId.CadWizardFormat_ComponentShapeReadFolder:
                case PropertyId.CadWizardFormat_CreateComponent:
                case PropertyId.CadWizardFormat_CreatePackageForm:
                case PropertyId.CadWizardFormat_ExlusivePos:
                case PropertyId.CadWizardFormat_FieldDelimiter:
                case PropertyId.CadWizardFormat_LegalChars:
                case PropertyId.CadWizardFormat_LevelPos:
                case PropertyId.CadWizardFormat_OmitPos:
                case PropertyId.CadWizardFormat_PackageFormFolder:
                case PropertyId.CadWizardFormat_PackageFormPos:
                case PropertyId.CadWizardFormat_Radix:
                case PropertyId.CadWizardFormat_RefDesPos:
                case PropertyId.CadWizardFormat_SidePos:
                case PropertyId.CadWizardFormat_TCDAO:
                case PropertyId.CadWizardFormat_TopAngleOffset:
                case PropertyId.CadWizardFormat_TopName:
                case PropertyId.CadWizardFormat_TopRotateDirection:
                case PropertyId.CadWizardFormat_TopSideOrient:
                case PropertyId.CadWizardFormat_UnitMultiplier:
                case PropertyId.CadWizardFormat_UnitType:
                case PropertyId.CadWizardFormat_XPosition:
                case PropertyId.CadWizardFormat_YPosition:
                // CameraBlob_ has four members and does not recur. ClusterJob_ lists two here and
                // gains SplitTableModeSetting further down. ClusterRecipeList_Name is a separate
                // member from ClusterRecipe_Name, and both are listed.
                case PropertyId.CameraBlob_Created:
                case PropertyId.CameraBlob_MeasureTimeOnStation:
                case PropertyId.CameraBlob_Stream:
                case PropertyId.CameraBlob_Type:
                case PropertyId.ClusterJob_OptimizerId:
                case PropertyId.ClusterJob_XMLClusterKeyData:
                case PropertyId.ClusterRecipeList_Name:
                // ClusterRecipe_ keeps board orientation and board side as pairs, one set for the
                // first board and one for Board2. ClusterRecipe_Omit appears further down and also
                // returns true.
                case PropertyId.ClusterRecipe_Board2Orientation:
                case PropertyId.ClusterRecipe_Board2Side:
                case PropertyId.ClusterRecipe_BoardOrientation:
                case PropertyId.ClusterRecipe_BoardSide:
                case PropertyId.ClusterRecipe_CombinedBoardLength:
                case PropertyId.ClusterRecipe_CombinedBoardWidth:
                case PropertyId.ClusterRecipe_ConveyorLane:
                case PropertyId.ClusterRecipe_Name:
                // Each ComponentPackage_ offset (Angle, X, Y, Z) is matched by a Tolerance member
                // for the same axis. Further down the prefix gains OffsetFiducialX/Y,
                // XFeederTravelProfile, DefaultFeederType, Pitch, OffsetBarcodeFiducialX/Y,
                // BulkFeederXParameterIndex and CustomWaitingTime. FeederOffset_ holds a similar
                // but separate set and is checked member by member.
                case PropertyId.ComponentPackage_Angle:
                case PropertyId.ComponentPackage_OffsetX:
                case PropertyId.ComponentPackage_OffsetY:
                case PropertyId.ComponentPackage_OffsetZ:
                case PropertyId.ComponentPackage_ToleranceAngle:
                case PropertyId.ComponentPackage_ToleranceX:
                case PropertyId.ComponentPackage_ToleranceY:
                case PropertyId.ComponentPackage_ToleranceZ:
                case PropertyId.ComponentPackage_WaitTime:
                // ComponentPlacement_ gains TransparencyLevel, Transparent, PlacementOffset,
                // TeachPosition, Glue and OpticalCenteringOfTopSide further down. Several names
                // here echo CadWizardFormat_ position members, such as CADShape versus
                // CADShapePos. These are distinct enum members, each accepted through its own
                // label.
                case PropertyId.ComponentPlacement_Angle:
                case PropertyId.ComponentPlacement_CADDescription:
                case PropertyId.ComponentPlacement_CADShape:
                case PropertyId.ComponentPlacement_Color:
                case PropertyId.ComponentPlacement_ComponentDescription:
                case PropertyId.ComponentPlacement_Exclusive:
                case PropertyId.ComponentPlacement_Level:
                case PropertyId.ComponentPlacement_OffsetX:
                case PropertyId.ComponentPlacement_OffsetY:
                case PropertyId.ComponentPlacement_Omit:
                case PropertyId.ComponentPlacement_RefDesignator:
                // ComponentShape_ members are spread widely; this run is only the sorted part.
                // Later labels include DoInspection, Weight, SuppressLimitCheck,
                // CoplanarityTolerance, CheckLeadLength, CustomMass, NozzleOrientation,
                // PlacementAccuracy and PickupForceSetting. ComponentsPerReel, Pitch and
                // RejectFeeder exist under both ComponentShape_ and Component_, and both prefixed
                // forms return true.
                case PropertyId.ComponentShape_BlastAirPlacement:
                case PropertyId.ComponentShape_BlastAirPutdown:
                case PropertyId.ComponentShape_ComponentsPerReel:
                case PropertyId.ComponentShape_Force:
                case PropertyId.ComponentShape_HandlingInfo:
                case PropertyId.ComponentShape_LRUNumber:
                case PropertyId.ComponentShape_PickupForce:
                case PropertyId.ComponentShape_PickupMode:
                case PropertyId.ComponentShape_PickupWaitingTime:
                case PropertyId.ComponentShape_Pitch:
                case PropertyId.ComponentShape_PlaceWaitingTime:
                case PropertyId.ComponentShape_RejectFeeder:
                case PropertyId.ComponentShape_Thickness:
                case PropertyId.ComponentShape_ThicknessTolerance:
                case PropertyId.ComponentShape_VACSwitchMode:
                // Component_ gains DefaultReserveTypeRef, ComponentType, ShortageTracking,
                // MeasurePickupPositionPerPick, OrientationCheckByOperator, ScanIndividualBarcode
                // and VerifyElectrical further down. ComponentMaxSetupCount_Ignore and
                // ComponentMaxSetupCount_MaxSetupCount are a separate prefix listed later,
                // alongside Component_MaxSetupCount here.
                case PropertyId.Component_ActionProperties:
                case PropertyId.Component_ComponentsPerReel:
                case PropertyId.Component_DippingActive:
                case PropertyId.Component_MaxSetupCount:
                case PropertyId.Component_NumberOfRepicks:
                case PropertyId.Component_Pitch:
                case PropertyId.Component_RejectFeeder:
                case PropertyId.Component_ValidationMode:
                // DIPF_ keeps SizeTol for X, Y and Z. Further down it gains CSDIPFType,
                // HasDifferentGroupCollection, DIPFSymmetry, GeometryIncomplete, LengthICOS and
                // WidthICOS. FiducialDIPF_ and DIPFPlacementOffset_ are separate prefixes with
                // their own labels, and FiducialType_FiducialDIPF is yet another member.
                case PropertyId.DIPF_Body:
                case PropertyId.DIPF_OrthogonalLimitError:
                case PropertyId.DIPF_SizeTolX:
                case PropertyId.DIPF_SizeTolY:
                case PropertyId.DIPF_SizeTolZ:
                case PropertyId.DIPF_Version:
                // Only two DipHandlingInfo_ members are here. Later ones include
                // InspectAfterDipping, FluxThickness, AxisTravelSpeedDownPercentage,
                // AxisTravelSpeedUpPercentage, CreepDistanceZ, CustomDippingCreepDistanceSettings,
                // Force and DippingForceSetting. DipHandlingInfo_FluxThickness and
                // DipFluxDivision_FluxThickness are both listed as separate members.
                case PropertyId.DipHandlingInfo_DwellTime:
                case PropertyId.DipHandlingInfo_Mode:
                // FeederInventoryData_ has these three members, and the prefix does not recur.
                case PropertyId.FeederInventoryData_FeederType:
                case PropertyId.FeederInventoryData_Quantity:
                case PropertyId.FeederInventoryData_UseAsAlternativeFeederType:
                // FeederOffset_ covers an angle, a component location on three axes and pack
                // tolerances for angle, X and Y. Further down it gains OffsetFiducialX/Y,
                // XFeederTravelProfile, ComponentChangingTime, Pitch,
                // UserDefinedTapeFeederPickUpPosition, OffsetBarcodeFiducialX/Y,
                // BulkFeederXParameterIndex and CustomWaitingTime.
                case PropertyId.FeederOffset_Angle:
                case PropertyId.FeederOffset_ComponentCutOffCount:
                case PropertyId.FeederOffset_ComponentLocationX:
                case PropertyId.FeederOffset_ComponentLocationY:
                case PropertyId.FeederOffset_ComponentLocationZ:
                case PropertyId.FeederOffset_PackAngleTolerance:
                case PropertyId.FeederOffset_PackXTolerance:
                case PropertyId.FeederOffset_PackYTolerance:
                case PropertyId.FeederOffset_WaitTime:
                // The combined weight and the per-axis X and Y weights are three independent
                // labels. FiducialList_ does not occur elsewhere in the switch.
                case PropertyId.FiducialList_AlignWeight:
                case PropertyId.FiducialList_AlignWeightX:
                case PropertyId.FiducialList_AlignWeightY:
                // FiducialPlacement_ gains PositionTolerance,
                // PreselectForInitialPositionRecognition and TeachPosition further down.
                case PropertyId.FiducialPlacement_Angle:
                case PropertyId.FiducialPlacement_FiducialDesignator:
                case PropertyId.FiducialPlacement_LocalFid:
                case PropertyId.FiducialPlacement_Omit:
                case PropertyId.FiducialPlacement_PanelFid:
                case PropertyId.FiducialPlacement_PrintOnly:
                case PropertyId.FiducialPlacement_RefDesignator:
                // FiducialType_MCNumber is the only FiducialType_ entry in the sorted block.
                // FIDDIPFType, FiducialDIPF, BaseTypeID and SuppressLimitCheck for this prefix
                // appear later. NozzleType_ has its own MCNumber and BaseTypeID members, which are
                // listed separately.
                case PropertyId.FiducialType_MCNumber:
                // Fiducial_ lists an angle and two planar offsets here. Omit, PositionTolerance
                // and ToleranceMode are added further down.
                case PropertyId.Fiducial_Angle:
                case PropertyId.Fiducial_OffsetX:
                case PropertyId.Fiducial_OffsetY:
                // Folder_ accepts these three members and does not recur.
                case PropertyId.Folder_DisplayName:
                case PropertyId.Folder_ParentFolderRef:
                case PropertyId.Folder_TypeOfFolder:
                // GroupGridMissing_ lists a first row, a first column and row and column counts.
                // All four are independent labels, and the prefix does not recur.
                case PropertyId.GroupGridMissing_FirstColumn:
                case PropertyId.GroupGridMissing_FirstRow:
                case PropertyId.GroupGridMissing_NumberOfColumns:
                case PropertyId.GroupGridMissing_NumberOfRows:
                // GroupGrid_ and Group_ run in parallel. Both list Angle, Lead, LeadType, OffsetX,
                // OffsetY and Pitch here, and later both gain OffsetZ, PitchLimitError,
                // PitchLimitErrorY, SymetricalPitchLimits and Alignment. GroupGrid_ alone has
                // GroupPitch. Group_ alone has NumberOfLeads and, further down,
                // ColinearityTolerance. Keeping the two aligned is done by hand label by label.
                case PropertyId.GroupGrid_Angle:
                case PropertyId.GroupGrid_GroupPitch:
                case PropertyId.GroupGrid_Lead:
                case PropertyId.GroupGrid_LeadType:
                case PropertyId.GroupGrid_OffsetX:
                case PropertyId.GroupGrid_OffsetY:
                case PropertyId.GroupGrid_Pitch:
                // GroupType_ contributes this single member.
                case PropertyId.GroupType_Group:
                case PropertyId.Group_Angle:
                case PropertyId.Group_Lead:
                case PropertyId.Group_LeadType:
                case PropertyId.Group_NumberOfLeads:
                case PropertyId.Group_OffsetX:
                case PropertyId.Group_OffsetY:
                case PropertyId.Group_Pitch:
                // Job_ gains LineControlDownloadSettings further down, next to a
                // ProductionSchedule_ member of the same name.
                case PropertyId.Job_OptDate:
                case PropertyId.Job_OptimizerID:
                // LeadBallCircle_ describes a ball by diameter, diameter tolerance and a planar
                // offset. Its FeatureIsBright member is listed further down. LeadColumn_,
                // LeadPolygonCircle_ and LeadPinRound_ later list the same Color, Diameter,
                // DiameterTol and FeatureIsBright names under their own prefixes.
                case PropertyId.LeadBallCircle_Color:
                case PropertyId.LeadBallCircle_Diameter:
                case PropertyId.LeadBallCircle_DiameterTol:
                case PropertyId.LeadBallCircle_OffsetX:
                case PropertyId.LeadBallCircle_OffsetY:
                case PropertyId.LeadBallCircle_Reflectivity:
                // LeadGullwing_, LeadJBend_ and LeadWraparound_ share Color, Length, Reflectivity,
                // SizeTolX, SizeTolY and Width, and LeadGullwing_ adds ContactX and ContactY.
                // Further down, LeadGullwing_ gains NotchWidth, and LeadWraparound_ gains
                // NotchWidth and FeatureIsBright. LeadJBend_ has no later entries.
                case PropertyId.LeadGullwing_Color:
                case PropertyId.LeadGullwing_ContactX:
                case PropertyId.LeadGullwing_ContactY:
                case PropertyId.LeadGullwing_Length:
                case PropertyId.LeadGullwing_Reflectivity:
                case PropertyId.LeadGullwing_SizeTolX:
                case PropertyId.LeadGullwing_SizeTolY:
                case PropertyId.LeadGullwing_Width:
                case PropertyId.LeadJBend_Color:
                case PropertyId.LeadJBend_Length:
                case PropertyId.LeadJBend_Reflectivity:
                case PropertyId.LeadJBend_SizeTolX:
                case PropertyId.LeadJBend_SizeTolY:
                case PropertyId.LeadJBend_Width:
                case PropertyId.LeadWraparound_Color:
                case PropertyId.LeadWraparound_Length:
                case PropertyId.LeadWraparound_Reflectivity:
                case PropertyId.LeadWraparound_SizeTolX:
                case PropertyId.LeadWraparound_SizeTolY:
                case PropertyId.LeadWraparound_Width:
                // Line_ gains BoardWidthRestriction further down. LineSection_ and LineDevice_ are
                // separate prefixes listed later.
                case PropertyId.Line_LineHandlingOptions:
                case PropertyId.Line_StationInLineOptions:
                // LinearFeeder_ has the five-member shape of Fixed, three offsets and StartTrack.
                // TapeFeeder_, TrayFeeder_, MatrixTrayFeeder_ and ProcessingFeeder_ repeat it.
                // Each prefix needs all five labels for its members to be accepted.
                case PropertyId.LinearFeeder_Fixed:
                case PropertyId.LinearFeeder_OffsetX:
                case PropertyId.LinearFeeder_OffsetY:
                case PropertyId.LinearFeeder_OffsetZ:
                case PropertyId.LinearFeeder_StartTrack:
                // LinearReserve_ and TrayReserve_ list the same six names: ComponentIsFixed,
                // CycleTime, HeadWaitTime, ID and two offsets. TapeReserve_ shares the first three
                // and has TapePitch instead of ID and offsets. None of the three prefixes recur
                // later.
                case PropertyId.LinearReserve_ComponentIsFixed:
                case PropertyId.LinearReserve_CycleTime:
                case PropertyId.LinearReserve_HeadWaitTime:
                case PropertyId.LinearReserve_ID:
                case PropertyId.LinearReserve_OffsetX:
                case PropertyId.LinearReserve_OffsetY:
                // MTCAcceleration_ lists carrier acceleration limits for the Y and Z axes only.
                case PropertyId.MTCAcceleration_MaxCarrierYAccel:
                case PropertyId.MTCAcceleration_MaxCarrierZAccel:
                // MachineNozzleAcceleration_ UseMax flags cover DP, Star, X, Y, Z down and Z up.
                // NozzleAcceleration_ Reduced values cover DPD, Star, X, Y, Z down and Z up, so
                // the axis sets line up one to one. MachineNozzleAcceleration_UseForPlacement and
                // UseForElectricalMeasuring appear further down.
                case PropertyId.MachineNozzleAcceleration_UseMaxDP:
                case PropertyId.MachineNozzleAcceleration_UseMaxStar:
                case PropertyId.MachineNozzleAcceleration_UseMaxX:
                case PropertyId.MachineNozzleAcceleration_UseMaxY:
                case PropertyId.MachineNozzleAcceleration_UseMaxZDown:
                case PropertyId.MachineNozzleAcceleration_UseMaxZUp:
                case PropertyId.MatrixTrayFeeder_AccelerationY:
                case PropertyId.MatrixTrayFeeder_AccelerationZ:
                case PropertyId.MatrixTrayFeeder_Fixed:
                case PropertyId.MatrixTrayFeeder_OffsetX:
                case PropertyId.MatrixTrayFeeder_OffsetY:
                case PropertyId.MatrixTrayFeeder_OffsetZ:
                case PropertyId.MatrixTrayFeeder_StartTrack:
                case PropertyId.NozzleAcceleration_ReducedDPDAccel:
                case PropertyId.NozzleAcceleration_ReducedStarAccel:
                case PropertyId.NozzleAcceleration_ReducedXAccel:
                case PropertyId.NozzleAcceleration_ReducedYAccel:
                case PropertyId.NozzleAcceleration_ReducedZAccelDown:
                case PropertyId.NozzleAcceleration_ReducedZAccelUp:
                // NozzleChanger_ gains Frozen further down. NozzleCrossSection_ lists inner and
                // outer length and width, a separation number and a shape, and does not recur.
                case PropertyId.NozzleChanger_NozzlePerReceptacle:
                case PropertyId.NozzleCrossSection_InnerLength:
                case PropertyId.NozzleCrossSection_InnerWidth:
                case PropertyId.NozzleCrossSection_OuterLength:
                case PropertyId.NozzleCrossSection_OuterWidth:
                case PropertyId.NozzleCrossSection_SeparationNumber:
                case PropertyId.NozzleCrossSection_Shape:
                // Fixed exists under many prefixes, such as NozzleLocation_, each feeder type,
                // ProcessingFeederDivision_ and AdjustableNozzleMagazine_. Each is a separate
                // member with its own label.
                case PropertyId.NozzleLocation_Fixed:
                // NozzleType_ continues well beyond this run, with IsLowForce,
                // NozzleMeasureModeHeight/Vacuum, ForceContactlessPickup, Supports01005,
                // Supports03015, Mass, RejectPossible, IdScan, ScanId, SoftTouch and
                // AllowedMaximumForce among the later labels. Supports0201 is here, while the
                // other two Supports members are further down.
                case PropertyId.NozzleType_BaseTypeID:
                case PropertyId.NozzleType_CanHandleSmallForces:
                case PropertyId.NozzleType_Concave:
                case PropertyId.NozzleType_ConcaveDiameter:
                case PropertyId.NozzleType_ConcaveWidth:
                case PropertyId.NozzleType_CubicVac:
                case PropertyId.NozzleType_FlatDiameter:
                case PropertyId.NozzleType_MCNumber:
                case PropertyId.NozzleType_Material:
                case PropertyId.NozzleType_MaxDiameter:
                case PropertyId.NozzleType_MaxVacOpen:
                case PropertyId.NozzleType_MinVacDiff:
                case PropertyId.NozzleType_NominalHeight:
                case PropertyId.NozzleType_NonCubicVac:
                case PropertyId.NozzleType_RealHeight:
                case PropertyId.NozzleType_Sort:
                case PropertyId.NozzleType_SortRingColor:
                case PropertyId.NozzleType_Supports0201:
                case PropertyId.NozzleType_TypeRingColor:
                case PropertyId.NozzleType_VacTolDirty:
                case PropertyId.NozzleType_VacTolLeaky:
                case PropertyId.NozzleType_VacuumCrossSection:
                // OptRestrictionRule_ lists five members and does not recur.
                case PropertyId.OptRestrictionRule_ActionBind:
                case PropertyId.OptRestrictionRule_OptRestrictionObject:
                case PropertyId.OptRestrictionRule_OptRestrictionTarget:
                case PropertyId.OptRestrictionRule_RuleNoRef:
                case PropertyId.OptRestrictionRule_SubTarget:
                // PanelMatrix_ lists rows, columns, offsets, original panel position and a
                // duplicate id, and does not recur. Panel_ gains TransparencyLevel,
                // CorrectionMethod and CountAsAssembledPCB further down.
                case PropertyId.PanelMatrix_Columns:
                case PropertyId.PanelMatrix_DuplicateId:
                case PropertyId.PanelMatrix_OffsetX:
                case PropertyId.PanelMatrix_OffsetY:
                case PropertyId.PanelMatrix_OriginalPanelPosX:
                case PropertyId.PanelMatrix_OriginalPanelPosY:
                case PropertyId.PanelMatrix_Rows:
                case PropertyId.Panel_Angle:
                case PropertyId.Panel_Color:
                case PropertyId.Panel_CoordSys:
                case PropertyId.Panel_Height:
                case PropertyId.Panel_OffsetX:
                case PropertyId.Panel_OffsetY:
                case PropertyId.Panel_OffsetZeroPointX:
                case PropertyId.Panel_OffsetZeroPointY:
                case PropertyId.Panel_Transparent:
                // Each coordinate is its own member and needs its own label. PickupLocation_,
                // Point3d_ and Position_ list X, Y and Z. Point2d_ and PolygonPoint_ list only X
                // and Y. Position_ also lists Angle and HandCoordSys. None of these prefixes
                // recur.
                case PropertyId.PickupLocation_OffsetX:
                case PropertyId.PickupLocation_OffsetY:
                case PropertyId.PickupLocation_OffsetZ:
                case PropertyId.Point2d_X:
                case PropertyId.Point2d_Y:
                case PropertyId.Point3d_X:
                case PropertyId.Point3d_Y:
                case PropertyId.Point3d_Z:
                // PolarityMark_ lists side and type, and Privilege_ lists type and type name.
                // Neither prefix occurs again.
                case PropertyId.PolarityMark_PolarityMarkSide:
                case PropertyId.PolarityMark_PolarityMarkType:
                case PropertyId.PolygonPoint_X:
                case PropertyId.PolygonPoint_Y:
                case PropertyId.Position_Angle:
                case PropertyId.Position_HandCoordSys:
                case PropertyId.Position_X:
                case PropertyId.Position_Y:
                case PropertyId.Position_Z:
                case PropertyId.Privilege_Type:
                case PropertyId.Privilege_TypeName:
                // ProductionScheduleElement_ has many later labels: OrderID, OrderID2,
                // DownloadDateTime, MarkedForDelete, Mode, PlannedStartDateTime,
                // PlannedEndDateTime, DueDateTime and Priority.
                case PropertyId.ProductionScheduleElement_PSConveyor:
                // Receptacle_ lists a color and a zero-point offset on all three axes, and does
                // not recur.
                case PropertyId.Receptacle_Color:
                case PropertyId.Receptacle_OffsetZeroPointX:
                case PropertyId.Receptacle_OffsetZeroPointY:
                case PropertyId.Receptacle_OffsetZeroPointZ:
                // RecipeElement_Priority is its own prefix. Recipe_ gains
                // GenerateTraceInformation, AverageUtilization, EnableProxyMode,
                // SplitTableModeSetting, FractionCount, FractionNumber, SpecialHandling,
                // CheckIntegrityForAllConveyorLanes and BoardElement2OptimzationMode further down.
                case PropertyId.RecipeElement_Priority:
                case PropertyId.Recipe_ConveyorLane:
                case PropertyId.Recipe_RecipeCycleTime:
                // Setup_ gains WhisperPCBBarcodes, ExternalVirtualInkspotHandling,
                // WhisperDownTheLineModeBarcodes and ReuseConcept further down.
                case PropertyId.Setup_FixAllNozzles:
                case PropertyId.Setup_WhisperDownTheLineMode:
                // StationInLine_ gains DisableManualPCBBarcodeInput, EndOfSMEMASynchronization,
                // InvertedOrientationInLine, InputShuttle and OutputShuttle later.
                // StationLocation_ gains HeadMountedComponentCamera and StationaryComponentCamera.
                case PropertyId.StationInLine_IsConveyorMode:
                case PropertyId.StationInLine_LeftBarcodeReaderPosition:
                case PropertyId.StationInLine_Options:
                case PropertyId.StationInLine_RightBarcodeReaderPosition:
                case PropertyId.StationLocation_AttachableHead:
                case PropertyId.StationLocation_ComponentSensor:
                case PropertyId.StationLocation_CoplanCamera:
                case PropertyId.StationLocation_FlipChipCamera:
                // StationSetup_ has many later labels, including HeavyBoardConveyorMode,
                // OmitStation, SoftwareVersion, ArbitrarySetupMode, IsSupportPinModuleActive,
                // PlacementDistributionMode, PrePickMode, ActivatePeriodicFiducialMeasurement and
                // WhisperDownTheLineModeBarcode.
                case PropertyId.StationSetup_EndOfCluster:
                case PropertyId.StationSetup_SlowConveyorMode:
                case PropertyId.StationSetup_VisionSystem:
                case PropertyId.StationSetup_WhisperDownTheMachine:
                // Station_ entries occur both here and after the sorted block:
                // FixedConveyorRailDefaultDistanceOffset, Allow407TraceSOKO,
                // MaxNumberOfPlacementsPerGantry, TraceabilitySystem,
                // DefaultStationTopologyConfiguration, EnableAlternativeComponents and
                // OddShapedComponentOption.
                case PropertyId.Station_CanScanComponentBarcodes:
                case PropertyId.Station_HasPCBBarcodeReadingSystem:
                case PropertyId.Station_IPAddress:
                case PropertyId.Station_IPName:
                case PropertyId.Station_OffsetX:
                case PropertyId.Station_OffsetY:
                case PropertyId.Station_OffsetZ:
                case PropertyId.Station_SkipPCB:
                case PropertyId.Station_SoftwareVersion:
                case PropertyId.Station_WhisperDownTheLine:
                // StopEdge_ contributes one member. StopperInfo_ gains ReverseStopper further
                // down.
                case PropertyId.StopEdge_SubID:
                case PropertyId.StopperInfo_IsActive:
                case PropertyId.StopperInfo_PositionX:
                // Table_ gains Frozen and SplitLevel further down.
                case PropertyId.Table_OffsetX:
                case PropertyId.Table_OffsetY:
                case PropertyId.Table_OffsetZ:
                // TapeFeeder_ has no later entries, and neither does TapeReserve_ below it.
                case PropertyId.TapeFeeder_Fixed:
                case PropertyId.TapeFeeder_OffsetX:
                case PropertyId.TapeFeeder_OffsetY:
                case PropertyId.TapeFeeder_OffsetZ:
                case PropertyId.TapeFeeder_StartTrack:
                case PropertyId.TapeReserve_ComponentIsFixed:
                case PropertyId.TapeReserve_CycleTime:
                case PropertyId.TapeReserve_HeadWaitTime:
                case PropertyId.TapeReserve_TapePitch:
                // TrackArea_ gains Blocked further down.
                case PropertyId.TrackArea_EndTrack:
                case PropertyId.TrackArea_Feeder:
                case PropertyId.TrackArea_Loaded:
                case PropertyId.TrackArea_StartTrack:
                case PropertyId.TrackArea_TrackLength:
                case PropertyId.TrackArea_TrackWidth:
                // TrayFeeder_ gains CarrierOffsetX and CarrierOffsetY further down.
                // TrayFeederAssignment_ is a separate prefix with its own offsets and Orientation.
                case PropertyId.TrayFeeder_Fixed:
                case PropertyId.TrayFeeder_OffsetX:
                case PropertyId.TrayFeeder_OffsetY:
                case PropertyId.TrayFeeder_OffsetZ:
                case PropertyId.TrayFeeder_StartTrack:
                // TrayReserveType_ lists PickUpPlaceY here, while PickUpPlaceX comes much later,
                // so both coordinates return true. DefaultFeederSpeedProfile, BaseTypeID,
                // DefaultFeederType, IncompleteTrayDescription and OverallHeight are also added
                // further down.
                case PropertyId.TrayReserveType_AsymmetricDefaultMarginX:
                case PropertyId.TrayReserveType_AsymmetricDefaultMarginY:
                case PropertyId.TrayReserveType_AsymmetricMargins:
                case PropertyId.TrayReserveType_Color:
                case PropertyId.TrayReserveType_ConsiderComponentHeight:
                case PropertyId.TrayReserveType_CycleTime:
                case PropertyId.TrayReserveType_FirstReceptacleLocationX:
                case PropertyId.TrayReserveType_FirstReceptacleLocationY:
                case PropertyId.TrayReserveType_HeadWaitTime:
                case PropertyId.TrayReserveType_MIndexFirstReceptacle:
                case PropertyId.TrayReserveType_NIndexFirstReceptacle:
                case PropertyId.TrayReserveType_OffsetZeroPointX:
                case PropertyId.TrayReserveType_OffsetZeroPointY:
                case PropertyId.TrayReserveType_PickUpPlaceY:
                case PropertyId.TrayReserveType_SizeX:
                case PropertyId.TrayReserveType_SizeY:
                case PropertyId.TrayReserveType_Species:
                case PropertyId.TrayReserveType_UsersFirstReceptacle:
                case PropertyId.TrayReserve_ComponentIsFixed:
                case PropertyId.TrayReserve_CycleTime:
                case PropertyId.TrayReserve_HeadWaitTime:
                case PropertyId.TrayReserve_ID:
                case PropertyId.TrayReserve_OffsetX:
                case PropertyId.TrayReserve_OffsetY:
                // UserGroup_ and User_ close the sorted block, and neither prefix occurs again.
                case PropertyId.UserGroup_Comment:
                case PropertyId.UserGroup_Name:
                case PropertyId.User_FirstName:
                case PropertyId.User_LastName:
                case PropertyId.User_Password:
                // From here to the end, labels no longer follow ordinal order. They cluster by
                // prefix in places, and any new member placed anywhere above the shared return
                // gives the same result. Before adding one, search the whole switch, because a
                // second label for the same member would not compile.
                case PropertyId.Station_FixedConveyorRailDefaultDistanceOffset:
                case PropertyId.Station_Allow407TraceSOKO:
                // BoardDIB_ lists image offset, rotate, scale and shear per axis, an original file
                // name and an XML parameter member. The prefix does not recur.
                case PropertyId.BoardDIB_ImageOffsetX:
                case PropertyId.BoardDIB_ImageOffsetY:
                case PropertyId.BoardDIB_OriginalFileName:
                case PropertyId.BoardDIB_Rotate:
                case PropertyId.BoardDIB_ScaleX:
                case PropertyId.BoardDIB_ScaleY:
                case PropertyId.BoardDIB_ShearX:
                case PropertyId.BoardDIB_ShearY:
                case PropertyId.BoardDIB_XMLBoardDIBParams:
                // The DIPF_ member and the FiducialType_ member here have similar names but are
                // distinct members under different prefixes, each accepted through its own label.
                case PropertyId.DIPF_CSDIPFType:
                case PropertyId.FiducialType_FIDDIPFType:
                case PropertyId.Board_IsWorkHoldingDevice:
                // OffsetFiducialX/Y appear under both ComponentPackage_ and FeederOffset_.
                // OffsetBarcodeFiducialX/Y later appear under ComponentPackage_, FeederOffset_ and
                // ComponentShape_, so each axis pair is listed once per prefix.
                case PropertyId.ComponentPackage_OffsetFiducialX:
                case PropertyId.ComponentPackage_OffsetFiducialY:
                case PropertyId.ComponentShape_DoFaceDownRecognition:
                case PropertyId.ComponentShape_DoInspection:
                case PropertyId.ComponentShape_StopAfterPickupError:
                case PropertyId.ComponentShape_TestModeAfterPickup:
                case PropertyId.ComponentShape_TestModeBeforePlacement:
                case PropertyId.ComponentShape_VacuumLeackage:
                case PropertyId.ComponentShape_Weight:
                // DownloadData_ points at recipe data, a second recipe data and setup data.
                // LastDownloadRecipeData_ and LastDownloadSetupData_ members are scattered through
                // the rest of the list.
                case PropertyId.DownloadData_LastDownloadRecipeData1:
                case PropertyId.DownloadData_LastDownloadRecipeData2:
                case PropertyId.DownloadData_LastDownloadSetupData:
                case PropertyId.FeederOffset_OffsetFiducialX:
                case PropertyId.FeederOffset_OffsetFiducialY:
                // FidShapeCross_, FidShapeDiamond_, FidShapeEllipse_ and FidShapeRectangle_ share
                // Color, FeatureIsBright, Length, OffsetX/Y, Open, SizeTolX/Y, Thickness,
                // ThicknessTol and Width. Cross adds Extension, ExtensionTol, StrokeWidth and
                // StrokeWidthTol. Later, Ellipse gains CheckFiducialInnerCircle, and Rectangle
                // gains Rounding and Notch.
                case PropertyId.FidShapeCross_Color:
                case PropertyId.FidShapeCross_Extension:
                case PropertyId.FidShapeCross_ExtensionTol:
                case PropertyId.FidShapeCross_FeatureIsBright:
                case PropertyId.FidShapeCross_Length:
                case PropertyId.FidShapeCross_OffsetX:
                case PropertyId.FidShapeCross_OffsetY:
                case PropertyId.FidShapeCross_Open:
                case PropertyId.FidShapeCross_SizeTolX:
                case PropertyId.FidShapeCross_SizeTolY:
                case PropertyId.FidShapeCross_StrokeWidth:
                case PropertyId.FidShapeCross_StrokeWidthTol:
                case PropertyId.FidShapeCross_Thickness:
                case PropertyId.FidShapeCross_ThicknessTol:
                case PropertyId.FidShapeCross_Width:
                case PropertyId.FidShapeDiamond_Color:
                case PropertyId.FidShapeDiamond_FeatureIsBright:
                case PropertyId.FidShapeDiamond_Length:
                case PropertyId.FidShapeDiamond_OffsetX:
                case PropertyId.FidShapeDiamond_OffsetY:
                case PropertyId.FidShapeDiamond_Open:
                case PropertyId.FidShapeDiamond_SizeTolX:
                case PropertyId.FidShapeDiamond_SizeTolY:
                case PropertyId.FidShapeDiamond_Thickness:
                case PropertyId.FidShapeDiamond_ThicknessTol:
                case PropertyId.FidShapeDiamond_Width:
                case PropertyId.FidShapeEllipse_Color:
                case PropertyId.FidShapeEllipse_FeatureIsBright:
                case PropertyId.FidShapeEllipse_Length:
                case PropertyId.FidShapeEllipse_OffsetX:
                case PropertyId.FidShapeEllipse_OffsetY:
                case PropertyId.FidShapeEllipse_Open:
                case PropertyId.FidShapeEllipse_SizeTolX:
                case PropertyId.FidShapeEllipse_SizeTolY:
                case PropertyId.FidShapeEllipse_Thickness:
                case PropertyId.FidShapeEllipse_ThicknessTol:
                case PropertyId.FidShapeEllipse_Width:
                case PropertyId.FidShapeRectangle_Color:
                case PropertyId.FidShapeRectangle_FeatureIsBright:
                case PropertyId.FidShapeRectangle_Length:
                case PropertyId.FidShapeRectangle_OffsetX:
                case PropertyId.FidShapeRectangle_OffsetY:
                case PropertyId.FidShapeRectangle_Open:
                case PropertyId.FidShapeRectangle_SizeTolX:
                case PropertyId.FidShapeRectangle_SizeTolY:
                case PropertyId.FidShapeRectangle_Thickness:
                case PropertyId.FidShapeRectangle_ThicknessTol:
                case PropertyId.FidShapeRectangle_Width:
                // FiducialDIPF_ gains PlaceWhenPresent and EvaluationMode further down.
                case PropertyId.FiducialDIPF_IsComplete:
                case PropertyId.FiducialDIPF_Length:
                case PropertyId.FiducialDIPF_SizeTolX:
                case PropertyId.FiducialDIPF_SizeTolY:
                case PropertyId.FiducialDIPF_Width:
                case PropertyId.FiducialPlacement_PositionTolerance:
                case PropertyId.FiducialType_FiducialDIPF:
                // PitchLimitError is listed for both GroupGrid_ and Group_. The Y variants and
                // SymetricalPitchLimits for both prefixes follow further down.
                case PropertyId.GroupGrid_PitchLimitError:
                case PropertyId.Group_PitchLimitError:
                // LastDownloadRecipeData_ and LastDownloadSetupData_ continue later with display
                // names, GUIDs, IsStopped, IsDeactivated, ConveyorMode, TeachMode, DownloadMode,
                // DownloadableDeviceDataGUID and DeviceSetupFullyTypedDisplayPath.
                case PropertyId.LastDownloadRecipeData_DownloadTimeStamp:
                case PropertyId.LastDownloadRecipeData_RecipeDisplayPath:
                case PropertyId.LastDownloadRecipeData_RecipeTimeStamp:
                case PropertyId.LastDownloadSetupData_DownloadTimeStamp:
                case PropertyId.LastDownloadSetupData_LatestTimeStampOfVisionBlobs:
                case PropertyId.LastDownloadSetupData_LineDisplayPath:
                case PropertyId.LastDownloadSetupData_LineTimeStamp:
                case PropertyId.LastDownloadSetupData_MachineID:
                case PropertyId.LastDownloadSetupData_SetupTimeStamp:
                // LeadBlob_ lists Color, Length, SizeTolX/Y and Width, with FeatureIsBright
                // further down. LeadCorner_ contributes only Color.
                case PropertyId.LeadBallCircle_FeatureIsBright:
                case PropertyId.LeadBlob_Color:
                case PropertyId.LeadBlob_Length:
                case PropertyId.LeadBlob_SizeTolX:
                case PropertyId.LeadBlob_SizeTolY:
                case PropertyId.LeadBlob_Width:
                case PropertyId.LeadColumn_Color:
                case PropertyId.LeadColumn_Diameter:
                case PropertyId.LeadColumn_DiameterTol:
                case PropertyId.LeadColumn_FeatureIsBright:
                case PropertyId.LeadCorner_Color:
                case PropertyId.LeadGullwing_NotchWidth:
                case PropertyId.LeadPolygonCircle_Color:
                case PropertyId.LeadPolygonCircle_Diameter:
                case PropertyId.LeadPolygonCircle_DiameterTol:
                case PropertyId.LeadPolygonCircle_FeatureIsBright:
                case PropertyId.LeadWraparound_NotchWidth:
                // NozzleType_IsLowForce and the two measure modes extend the NozzleType_ set
                // started in the sorted block.
                case PropertyId.NozzleType_IsLowForce:
                case PropertyId.DIPF_HasDifferentGroupCollection:
                case PropertyId.NozzleType_NozzleMeasureModeHeight:
                case PropertyId.NozzleType_NozzleMeasureModeVacuum:
                // XFeederTravelProfile is listed under ComponentPackage_ and FeederOffset_.
                // TrayReserveType_ has a differently named DefaultFeederSpeedProfile.
                case PropertyId.ComponentPackage_XFeederTravelProfile:
                case PropertyId.FeederOffset_XFeederTravelProfile:
                case PropertyId.TrayReserveType_DefaultFeederSpeedProfile:
                // OffsetZ here completes X, Y and Z for both GroupGrid_ and Group_.
                case PropertyId.GroupGrid_OffsetZ:
                case PropertyId.Group_OffsetZ:
                case PropertyId.LeadBlob_FeatureIsBright:
                case PropertyId.LeadWraparound_FeatureIsBright:
                case PropertyId.NozzleType_ForceContactlessPickup:
                // DefaultFeederType exists under ComponentPackage_ and, later, TrayReserveType_.
                // DefaultReserveTypeRef follows for ComponentShape_ and Component_.
                case PropertyId.ComponentPackage_DefaultFeederType:
                case PropertyId.Station_MaxNumberOfPlacementsPerGantry:
                case PropertyId.ComponentShape_DefaultReserveTypeRef:
                case PropertyId.Component_DefaultReserveTypeRef:
                case PropertyId.ComponentShape_SuppressLimitCheck:
                case PropertyId.ComponentShape_VisionCompatibility:
                case PropertyId.DIPF_DIPFSymmetry:
                case PropertyId.DIPF_GeometryIncomplete:
                // LeadCenteringPin_ lists Length, SizeTolX/Y, Width and Color.
                case PropertyId.LeadCenteringPin_Length:
                case PropertyId.LeadCenteringPin_SizeTolX:
                case PropertyId.LeadCenteringPin_SizeTolY:
                case PropertyId.LeadCenteringPin_Width:
                case PropertyId.LeadCenteringPin_Color:
                case PropertyId.Board_UsePanelOffsetForInkspots:
                case PropertyId.Board_RequiresTraceInformation:
                // TransparencyLevel and Transparent pairs exist for ComponentPlacement_, Panel_,
                // GridBoard_, GridPanelType_ and GridPackageType_. Panel_Transparent sits in the
                // sorted block while Panel_TransparencyLevel sits here.
                case PropertyId.ComponentPlacement_TransparencyLevel:
                case PropertyId.ComponentPlacement_Transparent:
                case PropertyId.LastDownloadRecipeData_JobDisplayName:
                case PropertyId.LastDownloadRecipeData_LineDisplayName:
                case PropertyId.LastDownloadRecipeData_ProductionScheduleDisplayName:
                case PropertyId.LastDownloadRecipeData_ProductionScheduleElementID:
                case PropertyId.LastDownloadSetupData_LineControlServerIdent:
                // NextManufacturedData_ lists a job data member and two production schedule data
                // members, the second suffixed with 2.
                case PropertyId.NextManufacturedData_NextManufacturedJobData:
                case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData:
                case PropertyId.NextManufacturedData_NextManufacturedProdScheduleData2:
                case PropertyId.NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath:
                case PropertyId.NextManufacturedRecipeDataPS_ProductionScheduleElementID:
                case PropertyId.NextManufacturedRecipeDataPS_RecipeDisplayPath:
                case PropertyId.Panel_TransparencyLevel:
                // OrderID and OrderID2 are separate members, and both are accepted.
                case PropertyId.ProductionScheduleElement_OrderID:
                case PropertyId.ProductionScheduleElement_OrderID2:
                case PropertyId.Recipe_GenerateTraceInformation:
                case PropertyId.StationInLine_DisableManualPCBBarcodeInput:
                case PropertyId.Station_TraceabilitySystem:
                // BaseTypeID is listed under TrayReserveType_, Blob_ and FiducialType_ here.
                // NozzleType_ lists it in the sorted block and SupportPinType_ lists it later.
                case PropertyId.TrayReserveType_BaseTypeID:
                case PropertyId.Blob_BaseTypeID:
                case PropertyId.FiducialType_BaseTypeID:
                case PropertyId.NextManufacturedJobData_JobDisplayPath:
                case PropertyId.CadWizardFormat_TransparentPos:
                case PropertyId.ComponentShape_SpecialPlacementProcess:
                case PropertyId.FeederOffset_ComponentChangingTime:
                case PropertyId.NozzleType_Supports01005:
                // NextManufacturedRecipeDataJob_ and NextManufacturedRecipeDataPS_ both list
                // ReasonForRecipeSelection, RecipeDisplayPath and SetupDisplayPath. The PS_ prefix
                // also lists ProductionScheduleElementID.
                case PropertyId.NextManufacturedRecipeDataJob_ReasonForRecipeSelection:
                case PropertyId.NextManufacturedRecipeDataJob_RecipeDisplayPath:
                case PropertyId.NextManufacturedRecipeDataJob_SetupDisplayPath:
                case PropertyId.NextManufacturedRecipeDataPS_ReasonForRecipeSelection:
                case PropertyId.NextManufacturedRecipeDataPS_SetupDisplayPath:
                case PropertyId.ComponentShape_CoplanarityTolerance:
                case PropertyId.ComponentShape_DoNotReject3DCoplanarity:
                case PropertyId.TrayReserveType_DefaultFeederType:
                // BoardElement_ lists explicit offsets on three axes and gains SubLaneId later.
                // WaferLevelPackageBoardElement_ further down lists only the X and Y explicit
                // offsets.
                case PropertyId.BoardElement_BoardElementOffsetMode:
                case PropertyId.BoardElement_BoardOrientation:
                case PropertyId.BoardElement_BoardSideProduced:
                case PropertyId.BoardElement_ExplicitOffsetX:
                case PropertyId.BoardElement_ExplicitOffsetY:
                case PropertyId.BoardElement_ExplicitOffsetZ:
                case PropertyId.BoardSide_InterferingEdgeZ:
                case PropertyId.DIPF_LengthICOS:
                case PropertyId.DIPF_WidthICOS:
                case PropertyId.DipHandlingInfo_InspectAfterDipping:
                case PropertyId.NextManufacturedBoardArrayData_BoardDisplayPath:
                case PropertyId.NextManufacturedBoardArrayData_BoardSideProduced:
                case PropertyId.BoardSide_GlobalDetectionInkSpotRef:
                // StationConveyorSystemSetup_ and StationConveyorSystem_ are separate prefixes.
                // The second gains InputConveyorSpeed and OutputConveyorSpeed further down.
                // ShuttleLaneSetting_ later has its own FixedRailOrientation.
                case PropertyId.StationConveyorSystemSetup_ConveyorClearanceUnderBoard:
                case PropertyId.StationConveyorSystemSetup_PlacementMode:
                case PropertyId.StationConveyorSystem_ConveyorMode:
                case PropertyId.StationConveyorSystem_ConveyorWideness:
                case PropertyId.StationConveyorSystem_FixedRailOrientation:
                case PropertyId.Table_Frozen:
                case PropertyId.Precedence_PrecedenceType:
                case PropertyId.Board_RequiresPCBBarcodeForTraceability:
                // GerberFile_ members are spread out: OffsetX/Y, OriginalFileName, RawGerberData
                // and Scale here, and Angle, ConsiderBoardSideCoordSysUponRendering and CoordSys
                // further down.
                case PropertyId.GerberFile_OffsetX:
                case PropertyId.GerberFile_OffsetY:
                case PropertyId.GerberFile_OriginalFileName:
                case PropertyId.GerberFile_RawGerberData:
                case PropertyId.GerberLayerDisplaySetting_Visible:
                case PropertyId.GerberLayerDisplaySetting_ZOrder:
                case PropertyId.GerberLayerTypeDisplaySetting_Color:
                case PropertyId.GerberFile_Scale:
                case PropertyId.ComponentShape_CheckColinearity:
                case PropertyId.ComponentShape_CheckLeadLength:
                case PropertyId.ComponentShape_CheckLeadWidth:
                case PropertyId.ComponentShape_CustomMass:
                case PropertyId.ComponentShape_UseCustomMassDefinition:
                case PropertyId.Group_ColinearityTolerance:
                // LeadRectangle_ uses SizeX and SizeY with matching tolerances. LeadPinRectangle_
                // later repeats the same six names.
                case PropertyId.LeadRectangle_Color:
                case PropertyId.LeadRectangle_FeatureIsBright:
                case PropertyId.LeadRectangle_SizeTolX:
                case PropertyId.LeadRectangle_SizeTolY:
                case PropertyId.LeadRectangle_SizeX:
                case PropertyId.LeadRectangle_SizeY:
                case PropertyId.Recipe_AverageUtilization:
                // AttachableHead_ gains OmitHead further down. Segment_, StaticSegment_ and
                // ValidHeadOption_ members here do not recur after this cluster.
                case PropertyId.AttachableHead_HeadPositionIndex:
                case PropertyId.GerberFile_Angle:
                case PropertyId.GerberFile_ConsiderBoardSideCoordSysUponRendering:
                case PropertyId.GerberFile_CoordSys:
                case PropertyId.Segment_SegmentIndex:
                case PropertyId.StaticSegment_MatrixArranged:
                case PropertyId.StaticSegment_StaticSegmentInfo:
                case PropertyId.StationLocation_HeadMountedComponentCamera:
                case PropertyId.StationLocation_StationaryComponentCamera:
                case PropertyId.ValidHeadOption_AngleConsumptionOnStarAxis:
                case PropertyId.ValidHeadOption_HeadOperationMode:
                case PropertyId.StaticSegment_SegmentId:
                case PropertyId.BoardElement_SubLaneId:
                // LineControlDownloadSettings is accepted under both Job_ and ProductionSchedule_.
                case PropertyId.Job_LineControlDownloadSettings:
                case PropertyId.ProductionSchedule_LineControlDownloadSettings:
                case PropertyId.NozzleType_ComponentAdhesionCoefficient:
                case PropertyId.NozzleType_Mass:
                // CustomDataExtension_ lists these four members and does not recur.
                case PropertyId.CustomDataExtension_Checksum:
                case PropertyId.CustomDataExtension_DisplayText:
                case PropertyId.CustomDataExtension_DisplayTextType:
                case PropertyId.CustomDataExtension_Value:
                case PropertyId.NozzleType_DpMomentOfInertia:
                case PropertyId.ComponentMaxSetupCount_Ignore:
                case PropertyId.ComponentMaxSetupCount_MaxSetupCount:
                // Omit-like flags appear under many prefixes: here OmitHead and OmitLevel, then
                // OmitStation, and elsewhere Omit under BoardSide_, ClusterRecipe_, Fiducial_,
                // GridPanel_ and others. Each is its own label.
                case PropertyId.AttachableHead_OmitHead:
                case PropertyId.Carrier_OmitLevel:
                case PropertyId.FeederOffset_Pitch:
                case PropertyId.FidShapeEllipse_CheckFiducialInnerCircle:
                case PropertyId.LastDownloadRecipeData_LineJobGUID:
                case PropertyId.NozzleType_RejectPossible:
                case PropertyId.Recipe_EnableProxyMode:
                case PropertyId.StationSetup_HeavyBoardConveyorMode:
                case PropertyId.StationSetup_OmitStation:
                case PropertyId.Station_DefaultStationTopologyConfiguration:
                // TrayFeederAssignment_ lists offsets on all three axes, and Orientation is added
                // later.
                case PropertyId.TrayFeederAssignment_OffsetX:
                case PropertyId.TrayFeederAssignment_OffsetY:
                case PropertyId.TrayFeederAssignment_OffsetZ:
                case PropertyId.FiducialDIPF_PlaceWhenPresent:
                case PropertyId.StationSetup_SoftwareVersion:
                case PropertyId.ComponentPackage_Pitch:
                case PropertyId.TrackInformation_Frozen:
                // SPIPlacingArea_ gains CustomPlacementRangeLimit further down.
                // PlacementRangeLimit_ supplies the leading and trailing edge offsets.
                case PropertyId.SPIPlacingArea_PlacementMode:
                case PropertyId.StationInLine_EndOfSMEMASynchronization:
                case PropertyId.NozzleChanger_Frozen:
                case PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition:
                case PropertyId.Table_SplitLevel:
                case PropertyId.Recipe_SplitTableModeSetting:
                // FidShapeBarcode_ and FiducialBarcodeFilter_ are separate prefixes.
                // FidShapeBarcode_Conditions, FiducialBarcodeCondition_ and
                // FiducialBarcodeConditionText_ appear near the end of the list.
                case PropertyId.FidShapeBarcode_Length:
                case PropertyId.FidShapeBarcode_ModuleSize:
                case PropertyId.FidShapeBarcode_SizeTolX:
                case PropertyId.FidShapeBarcode_SizeTolY:
                case PropertyId.FidShapeBarcode_Type:
                case PropertyId.FidShapeBarcode_Width:
                case PropertyId.FiducialBarcodeFilter_Length:
                case PropertyId.FiducialBarcodeFilter_Offset:
                case PropertyId.FiducialBarcodeFilter_Start:
                case PropertyId.FiducialBarcodeFilter_Stop:
                case PropertyId.FidShapeBarcode_OutputFormat:
                case PropertyId.FidShapeBarcode_Reserved:
                case PropertyId.FiducialPlacement_PreselectForInitialPositionRecognition:
                case PropertyId.BoardSide_UseExtendedFiducialSet:
                // PlacementOffset and TeachPosition exist under both AlternativeComponent_ and
                // ComponentPlacement_, with the AlternativeComponent_ TeachPosition listed later.
                // PlacementOffset_ supplies Angle, OffsetX and OffsetY as its own prefix.
                case PropertyId.AlternativeComponent_PlacementOffset:
                case PropertyId.ComponentPlacement_PlacementOffset:
                case PropertyId.ComponentPlacement_TeachPosition:
                case PropertyId.PlacementOffset_Angle:
                case PropertyId.PlacementOffset_OffsetX:
                case PropertyId.PlacementOffset_OffsetY:
                case PropertyId.LastDownloadRecipeData_IsStopped:
                case PropertyId.LastDownloadRecipeData_IsDeactivated:
                case PropertyId.Setup_WhisperPCBBarcodes:
                case PropertyId.ProductionSchedule_RandomFeederSetupMode:
                // AdvancedNozzleSettings_ is scattered. Later labels pair each value with an
                // Overwrite flag, such as ComponentAbsenceCheckMode with
                // OverwriteComponentAbsenceCheckMode, and ComponentPickupWaitingTime with
                // OverwriteComponentPickupWaitingTime. Both members of each pair are listed.
                case PropertyId.AdvancedNozzleSettings_DeltaZHeight:
                case PropertyId.AdvancedNozzleSettings_ReducedDurationPlaceDown:
                case PropertyId.AdvancedNozzleSettings_ReferenceRunAngle:
                // ComponentSensorSettings_ lists height class, trigger level and drift
                // compensation deactivation, and does not recur.
                case PropertyId.ComponentSensorSettings_ComponentSensorHeightClass:
                case PropertyId.ComponentSensorSettings_ComponentSensorHeightTriggerLevel:
                case PropertyId.ComponentSensorSettings_DeactivateComponentSensorDriftCompensation:
                case PropertyId.NozzleType_RotationSymetryAxisAngle:
                case PropertyId.Station_EnableAlternativeComponents:
                case PropertyId.AlternativeComponent_TeachPosition:
                case PropertyId.ClusterJob_SplitTableModeSetting:
                case PropertyId.LastDownloadRecipeData_ConveyorMode:
                case PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel:
                case PropertyId.StopperInfo_ReverseStopper:
                case PropertyId.Blob_CustomFormat:
                case PropertyId.Blob_CustomVersion:
                case PropertyId.Blob_DefaultApplication:
                case PropertyId.Component_ComponentType:
                case PropertyId.StationSetup_ArbitrarySetupMode:
                case PropertyId.AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval:
                case PropertyId.AdvancedNozzleSettings_DeactivateMechanicalCentering:
                case PropertyId.AdvancedNozzleSettings_DisableAutomaticNozzleChange:
                case PropertyId.VerificationAttribute_Value:
                // SupportPinType_ and SupportPinPosition_ are separate prefixes.
                // SupportPinType_StationDeviceId, SpecificSupportPinPositionConfig_Omit and
                // SupportPinPosition_Required follow further down.
                case PropertyId.SupportPinType_Color:
                case PropertyId.SupportPinType_BaseTypeID:
                case PropertyId.SupportPinPosition_OffsetX:
                case PropertyId.SupportPinPosition_OffsetY:
                case PropertyId.SupportPinPosition_RadiusTolerance:
                case PropertyId.SupportPinType_DefaultRadiusTolerance:
                case PropertyId.SupportPinType_MinimumRadiusAccuracy:
                case PropertyId.BoardSide_WarpageMaximum:
                case PropertyId.BoardSide_WarpageMode:
                case PropertyId.StationSetup_IsSupportPinModuleActive:
                case PropertyId.PlacementRangeLimit_LeadingEdgeOffset:
                case PropertyId.PlacementRangeLimit_TrailingEdgeOffset:
                case PropertyId.SPIPlacingArea_CustomPlacementRangeLimit:
                case PropertyId.StationConveyorSystem_InputConveyorSpeed:
                case PropertyId.StationConveyorSystem_OutputConveyorSpeed:
                case PropertyId.TrayReserveType_IncompleteTrayDescription:
                // GlueDot_ gains TargetRectangleSizeX and TargetRectangleSizeY further down.
                // GlueHandlingInfo_DoInspection and ComponentPlacement_Glue are separate members.
                case PropertyId.GlueDot_Diameter:
                case PropertyId.GlueDot_DiameterTol:
                case PropertyId.GlueDot_Inspect:
                case PropertyId.GlueDot_OffsetX:
                case PropertyId.GlueDot_OffsetY:
                case PropertyId.GlueHandlingInfo_DoInspection:
                case PropertyId.SupportPinType_StationDeviceId:
                case PropertyId.SpecificSupportPinPositionConfig_Omit:
                case PropertyId.SupportPinPosition_Required:
                case PropertyId.TrackArea_Blocked:
                case PropertyId.BoardSide_BoardGrouping:
                case PropertyId.BoardSide_ComponentShortageTracking:
                case PropertyId.BoardSide_GroupGuid:
                case PropertyId.BoardSide_ProductGroupName:
                case PropertyId.ClusterRecipe_Omit:
                case PropertyId.ComponentPlacement_Glue:
                case PropertyId.ComponentShape_CreepDistanceZ:
                case PropertyId.Component_ShortageTracking:
                case PropertyId.GlueDot_TargetRectangleSizeX:
                case PropertyId.GlueDot_TargetRectangleSizeY:
                case PropertyId.TrayFeederAssignment_Orientation:
                case PropertyId.FiducialType_SuppressLimitCheck:
                // Carrier_ lists lane and board-relative position here, next to OmitLevel from
                // earlier.
                case PropertyId.Carrier_ConveyorTrayLane:
                case PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard:
                // ProcessingFeederDivision_ has DipFluxDivisionParameters, GlueDivisionParameters
                // and Fixed here, with RejectConveyorParameters further down. ProcessingFeeder_
                // uses the common five-member feeder shape.
                case PropertyId.DipFluxMaterialParameters_CicatrizationTime:
                case PropertyId.DipFluxMaterialParameters_CuringTime:
                case PropertyId.DipHandlingInfo_FluxThickness:
                case PropertyId.DipFluxDivision_FluxThickness:
                case PropertyId.ProcessingFeederDivision_DipFluxDivisionParameters:
                case PropertyId.ProcessingFeederDivision_GlueDivisionParameters:
                case PropertyId.ProcessingFeeder_Fixed:
                case PropertyId.ProcessingFeeder_OffsetX:
                case PropertyId.ProcessingFeeder_OffsetY:
                case PropertyId.ProcessingFeeder_OffsetZ:
                case PropertyId.ProcessingFeeder_StartTrack:
                case PropertyId.ProcessingFeederDivision_Fixed:
                // CorrectionMethod is listed under BoardSide_ and Panel_ here, and under
                // GridBoard_ and GridPanelType_ further down.
                case PropertyId.BoardSide_CorrectionMethod:
                case PropertyId.Panel_CorrectionMethod:
                // IdScan and ScanId are two distinct NozzleType_ members, and each needs its own
                // label.
                case PropertyId.NozzleType_IdScan:
                case PropertyId.NozzleType_ScanId:
                case PropertyId.StationSetup_PlacementDistributionMode:
                case PropertyId.ProcessMaterial_Color:
                // CountAsAssembledPCB appears under Panel_ here, and under GridPanel_ and
                // BoardSide_ further down.
                case PropertyId.Panel_CountAsAssembledPCB:
                case PropertyId.ComponentShape_CheckForUprightPickedComponents:
                case PropertyId.Component_MeasurePickupPositionPerPick:
                case PropertyId.Component_OrientationCheckByOperator:
                case PropertyId.Fiducial_Omit:
                case PropertyId.Fiducial_PositionTolerance:
                // GridBoard_ repeats many Board_ and BoardSide_ names as its own members: Color,
                // DefaultBoardOrientation, dimensions, trace flags, OffsetZeroPointX/Y,
                // EnforcedFiducialCount, UseExtendedFiducialSet, BoardWeightClass and others.
                // GridPanelType_, GridPanel_ and GridPackageType_ follow, each accepted one member
                // at a time.
                case PropertyId.GridBoard_Color:
                case PropertyId.GridBoard_DefaultBoardOrientation:
                case PropertyId.GridBoard_Height:
                case PropertyId.GridBoard_Length:
                case PropertyId.GridBoard_RequiresPCBBarcodeForTraceability:
                case PropertyId.GridBoard_RequiresTraceInformation:
                case PropertyId.GridBoard_Transparent:
                case PropertyId.GridBoard_Width:
                case PropertyId.GridPanelType_Color:
                case PropertyId.GridPanelType_PackageSizeX:
                case PropertyId.GridPanelType_PackageSizeY:
                case PropertyId.GridPanelType_ColumnPitch:
                case PropertyId.GridPanelType_RowPitch:
                case PropertyId.GridBoard_CorrectionMethod:
                case PropertyId.GridBoard_TransparencyLevel:
                case PropertyId.GridPanelType_CorrectionMethod:
                case PropertyId.GridPanelType_TransparencyLevel:
                case PropertyId.GridPanelType_Transparent:
                case PropertyId.GridPanel_Angle:
                case PropertyId.GridPanel_OffsetX:
                case PropertyId.GridPanel_OffsetY:
                case PropertyId.GridPanel_Omit:
                case PropertyId.GridPackageType_Angle:
                case PropertyId.GridPackageType_Color:
                case PropertyId.GridPackageType_Name:
                case PropertyId.GridPackageType_OffsetX:
                case PropertyId.GridPackageType_OffsetY:
                case PropertyId.GridPackageType_TransparencyLevel:
                case PropertyId.GridPackageType_Transparent:
                // WaferLevelPackageBoardElement_ keeps a numerator and a denominator per axis for
                // the molding factor, plus molding center offsets. All four factor members are
                // separate labels.
                case PropertyId.WaferLevelPackageBoardElement_BoardOrientation:
                case PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetX:
                case PropertyId.WaferLevelPackageBoardElement_ExplicitOffsetY:
                case PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetX:
                case PropertyId.WaferLevelPackageBoardElement_MoldingCenterOffsetY:
                case PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorX:
                case PropertyId.WaferLevelPackageBoardElement_MoldingFactorDenominatorY:
                case PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorX:
                case PropertyId.WaferLevelPackageBoardElement_MoldingFactorNumeratorY:
                case PropertyId.GridBoard_OffsetZeroPointX:
                case PropertyId.GridBoard_OffsetZeroPointY:
                case PropertyId.GridPanelType_Shape:
                case PropertyId.GridPanel_CountAsAssembledPCB:
                case PropertyId.GridPackageType_Omit:
                case PropertyId.GridPanelType_OutlineSizeX:
                case PropertyId.GridPanelType_OutlineSizeY:
                case PropertyId.Board_EnforcedFiducialCount:
                case PropertyId.GridBoard_EnforcedFiducialCount:
                // Setup_WhisperDownTheLineModeBarcodes and
                // StationSetup_WhisperDownTheLineModeBarcode are different members under different
                // prefixes, and both appear in the list.
                case PropertyId.Setup_ExternalVirtualInkspotHandling:
                case PropertyId.Setup_WhisperDownTheLineModeBarcodes:
                case PropertyId.Fiducial_ToleranceMode:
                case PropertyId.GroupGrid_PitchLimitErrorY:
                case PropertyId.Group_PitchLimitErrorY:
                // LeadPinRound_ uses the same Color, Diameter, DiameterTol and FeatureIsBright
                // names as LeadColumn_ and LeadPolygonCircle_.
                case PropertyId.LeadPinRectangle_Color:
                case PropertyId.LeadPinRectangle_FeatureIsBright:
                case PropertyId.LeadPinRectangle_SizeTolX:
                case PropertyId.LeadPinRectangle_SizeTolY:
                case PropertyId.LeadPinRectangle_SizeX:
                case PropertyId.LeadPinRectangle_SizeY:
                case PropertyId.LeadPinRound_Color:
                case PropertyId.LeadPinRound_Diameter:
                case PropertyId.LeadPinRound_DiameterTol:
                case PropertyId.LeadPinRound_FeatureIsBright:
                case PropertyId.GroupGrid_SymetricalPitchLimits:
                case PropertyId.Group_SymetricalPitchLimits:
                case PropertyId.ComponentShape_RequiredPrecisionClass:
                case PropertyId.GridBoard_UseExtendedFiducialSet:
                // BoardWidthRestriction_ gives minimum and maximum width.
                // Line_BoardWidthRestriction is listed as a separate member.
                case PropertyId.BoardSide_ProductionSequence:
                case PropertyId.BoardWidthRestriction_MaximumWidth:
                case PropertyId.BoardWidthRestriction_MinimumWidth:
                case PropertyId.ComponentShape_NozzleOrientation:
                case PropertyId.ExternalLink_Description:
                case PropertyId.ExternalLink_ExternalReference:
                case PropertyId.Line_BoardWidthRestriction:
                case PropertyId.ProcessAttribute_AttributeType:
                case PropertyId.TrayFeeder_CarrierOffsetX:
                case PropertyId.TrayFeeder_CarrierOffsetY:
                case PropertyId.Setup_ReuseConcept:
                case PropertyId.CadImportMappingRule_Stream:
                case PropertyId.GridPanelType_PackageArrayOffsetX:
                case PropertyId.GridPanelType_PackageArrayOffsetY:
                case PropertyId.ComponentPlacement_OpticalCenteringOfTopSide:
                case PropertyId.NozzleType_Supports03015:
                case PropertyId.CadWizardFormat_MappingDataPos:
                case PropertyId.ComponentShape_CompressionDistance:
                case PropertyId.FidShapeRectangle_Rounding:
                case PropertyId.FiducialPlacement_TeachPosition:
                case PropertyId.CadWizardFormat_TopOffsetX:
                case PropertyId.CadWizardFormat_TopOffsetY:
                // RecipeProductionInfo_ lists DateTime and TimeStamp members side by side. The
                // printer integrity check pair follows further down.
                case PropertyId.LastDownloadRecipeData_TeachMode:
                case PropertyId.RecipeProductionInfo_DownloadDateTime:
                case PropertyId.RecipeProductionInfo_LastDownloadTeachMode:
                case PropertyId.RecipeProductionInfo_LastOptimizedDateTime:
                case PropertyId.RecipeProductionInfo_LastOptimizedTimeStamp:
                case PropertyId.Recipe_FractionCount:
                case PropertyId.Recipe_FractionNumber:
                case PropertyId.Recipe_SpecialHandling:
                case PropertyId.TrayReserveType_PickUpPlaceX:
                // SystemSetting_ lists one member per value kind (bool, int, string) plus the
                // value type selector.
                case PropertyId.SystemSetting_BoolValue:
                case PropertyId.SystemSetting_IntValue:
                case PropertyId.SystemSetting_StringValue:
                case PropertyId.SystemSetting_ValueType:
                case PropertyId.BoardSide_CountAsAssembledPCB:
                case PropertyId.Component_ScanIndividualBarcode:
                case PropertyId.FeederOffset_OffsetBarcodeFiducialX:
                case PropertyId.FeederOffset_OffsetBarcodeFiducialY:
                case PropertyId.AdvancedNozzleSettings_ComponentAbsenceCheckMode:
                case PropertyId.AdvancedNozzleSettings_ComponentPresenceCheckMode:
                case PropertyId.AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode:
                case PropertyId.AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode:
                case PropertyId.StationSetup_PrePickMode:
                case PropertyId.ComponentPackage_OffsetBarcodeFiducialX:
                case PropertyId.ComponentPackage_OffsetBarcodeFiducialY:
                // The IPAddress, IPName and SoftwareVersion triple appears under Printer_,
                // InspectionSystem_, GenericLineDevice_ and Station_, each listed separately.
                case PropertyId.Printer_IPAddress:
                case PropertyId.Printer_IPName:
                case PropertyId.Printer_SoftwareVersion:
                case PropertyId.AdvancedNozzleSettings_ComponentPickupWaitingTime:
                case PropertyId.AdvancedNozzleSettings_ComponentPlaceWaitingTime:
                case PropertyId.AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime:
                case PropertyId.AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime:
                case PropertyId.BoardSide_BoardWeightClass:
                case PropertyId.DipHandlingInfo_AxisTravelSpeedDownPercentage:
                case PropertyId.DipHandlingInfo_AxisTravelSpeedUpPercentage:
                case PropertyId.DipHandlingInfo_CreepDistanceZ:
                case PropertyId.DipHandlingInfo_CustomDippingCreepDistanceSettings:
                case PropertyId.FeederOffset_BulkFeederXParameterIndex:
                // GenericLineDevice_ lists zero-point offsets and sizes on all three axes, plus
                // DeviceType, Color, DeviceManufacturer and EquipmentId spread further down.
                case PropertyId.GenericLineDevice_DeviceType:
                case PropertyId.GenericLineDevice_IPAddress:
                case PropertyId.GenericLineDevice_IPName:
                case PropertyId.GenericLineDevice_OffsetZeroPointX:
                case PropertyId.GenericLineDevice_OffsetZeroPointY:
                case PropertyId.GenericLineDevice_OffsetZeroPointZ:
                case PropertyId.GenericLineDevice_SizeX:
                case PropertyId.GenericLineDevice_SizeY:
                case PropertyId.GenericLineDevice_SizeZ:
                case PropertyId.LineSection_Description:
                case PropertyId.LineSection_Name:
                case PropertyId.BoardSide_FiducialMeasurementExpirationTime:
                case PropertyId.ConveyorLaneAssignment_DeviceLaneId:
                case PropertyId.ConveyorLaneAssignment_SectionLaneId:
                case PropertyId.GenericLineDevice_SoftwareVersion:
                case PropertyId.LineDevice_DeviceInLineSpecies:
                case PropertyId.ComponentPackage_BulkFeederXParameterIndex:
                case PropertyId.StationSetup_ActivatePeriodicFiducialMeasurement:
                // InvertedOrientationInLine is listed for three in-line prefixes.
                // ConveyorLaneCount is listed for GenericDeviceInLine_, PrinterInLine_ and
                // InspectionSystemInLine_.
                case PropertyId.GenericDeviceInLine_InvertedOrientationInLine:
                case PropertyId.PrinterInLine_InvertedOrientationInLine:
                case PropertyId.StationInLine_InvertedOrientationInLine:
                case PropertyId.GenericLineDevice_Color:
                case PropertyId.GenericDeviceInLine_ConveyorLaneCount:
                case PropertyId.GridBoard_BoardWeightClass:
                case PropertyId.GridBoard_FiducialMeasurementExpirationTime:
                case PropertyId.PrinterInLine_ConveyorLaneCount:
                case PropertyId.AdvancedNozzleSettings_HasAdvancedComponentSensorSettings:
                case PropertyId.ComponentPackage_CustomWaitingTime:
                case PropertyId.FeederOffset_CustomWaitingTime:
                case PropertyId.LastDownloadRecipeData_DownloadMode:
                case PropertyId.NozzleType_HasAdvancedSettings:
                case PropertyId.NozzleType_IsMechanicalGripper:
                case PropertyId.ComponentShape_RequiresPin1Check:
                // BillOfMaterialsFormat_ lists column indexes, range indicators, source and target
                // folders and delimiter settings, and does not recur.
                case PropertyId.BillOfMaterialsFormat_ComponentColumnIndex:
                case PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator:
                case PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex:
                case PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder:
                case PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder:
                case PropertyId.BillOfMaterialsFormat_ComponentSourceFolder:
                case PropertyId.BillOfMaterialsFormat_ComponentTargetFolder:
                case PropertyId.BillOfMaterialsFormat_FieldDelimiter:
                case PropertyId.BillOfMaterialsFormat_ListDelimiter:
                case PropertyId.BillOfMaterialsFormat_MappingColumnIndex:
                case PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex:
                case PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator:
                case PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne:
                case PropertyId.DipHandlingInfo_Force:
                case PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide:
                case PropertyId.ComponentShape_OffsetBarcodeFiducialX:
                case PropertyId.ComponentShape_OffsetBarcodeFiducialY:
                case PropertyId.GridPanel_OffsetZ:
                case PropertyId.ComponentShape_BarcodeFiducialAngle:
                case PropertyId.DIPFPlacementOffset_OffsetX:
                case PropertyId.DIPFPlacementOffset_OffsetY:
                // AlternativeComponentShapeDefinitions_ and
                // AlternativeComponentShapeSelectionRule_ are separate prefixes listed together.
                case PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode:
                case PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives:
                case PropertyId.AlternativeComponentShapeSelectionRule_Tag:
                case PropertyId.AlternativeComponentShapeSelectionRule_Value:
                case PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckDateTime:
                case PropertyId.RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp:
                case PropertyId.LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath:
                case PropertyId.LastDownloadRecipeData_DownloadableDeviceDataGUID:
                case PropertyId.LastDownloadSetupData_DownloadableDeviceDataGUID:
                case PropertyId.Printer_PrinterRecipeDownload:
                case PropertyId.ComponentShape_EnableOddShapedHandling:
                case PropertyId.ComponentShape_PlacementAccuracy:
                case PropertyId.ComponentShape_PlacementAccuracyStandardDeviation:
                case PropertyId.GroupGrid_Alignment:
                case PropertyId.Group_Alignment:
                // PatternFeature_ and PatternFeatureEdgel_ are separate prefixes, and each has its
                // own color, size or offset members.
                case PropertyId.PatternFeature_Color:
                case PropertyId.PatternFeature_PointPairDistance:
                case PropertyId.PatternFeature_SizeX:
                case PropertyId.PatternFeature_SizeY:
                case PropertyId.PatternFeatureEdgel_Angle:
                case PropertyId.PatternFeatureEdgel_DrawLineLength:
                case PropertyId.PatternFeatureEdgel_DrawLineWidth:
                case PropertyId.PatternFeatureEdgel_OffsetX:
                case PropertyId.PatternFeatureEdgel_OffsetY:
                case PropertyId.PatternFeatureEdgel_VisionInternalProperties:
                // ConveyorShuttleOption_, ShuttleLaneSetting_ and the StationInLine_ shuttle
                // members are listed together but belong to different prefixes.
                case PropertyId.ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice:
                case PropertyId.ShuttleLaneSetting_FixedRailOrientation:
                case PropertyId.ShuttleLaneSetting_FixedRailPosition:
                case PropertyId.StationInLine_InputShuttle:
                case PropertyId.StationInLine_OutputShuttle:
                case PropertyId.ComponentShape_CheckBoardLockSnapIn:
                case PropertyId.ComponentShape_SnapInCheckZThreshold:
                case PropertyId.FiducialDIPF_EvaluationMode:
                case PropertyId.Station_OddShapedComponentOption:
                case PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
                case PropertyId.TrayReserveType_OverallHeight:
                // PlacementPositionInspection_ lists size, offsets and Omit, and does not recur.
                case PropertyId.PlacementPositionInspection_Length:
                case PropertyId.PlacementPositionInspection_Width:
                case PropertyId.PlacementPositionInspection_OffsetX:
                case PropertyId.PlacementPositionInspection_OffsetY:
                case PropertyId.PlacementPositionInspection_Omit:
                // DeviceConnectionInfo_ lists last connect, server ident and machine id.
                // LastDownloadSetupData_ also lists LineControlServerIdent and MachineID as its
                // own members.
                case PropertyId.DeviceConnectionInfo_LastConnect:
                case PropertyId.DeviceConnectionInfo_LineControlServerIdent:
                case PropertyId.DeviceConnectionInfo_MachineID:
                case PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints:
                case PropertyId.CadWizardFormat_MatchComponentsRecursively:
                case PropertyId.CadWizardFormat_MatchComponentShapesRecursively:
                case PropertyId.ComponentShape_TouchlessPlacementZDistance:
                case PropertyId.ComponentShape_PlacementForceSetting:
                case PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints:
                case PropertyId.DipHandlingInfo_DippingForceSetting:
                case PropertyId.VacuumToolType_SizeX:
                case PropertyId.VacuumToolType_SizeY:
                case PropertyId.FidShapeRectangle_Notch:
                // These ProductionScheduleElement_ date, mode and priority members join
                // PSConveyor, OrderID and OrderID2 listed earlier.
                case PropertyId.ProductionScheduleElement_DownloadDateTime:
                case PropertyId.ProductionScheduleElement_MarkedForDelete:
                case PropertyId.ProductionScheduleElement_Mode:
                case PropertyId.ProductionScheduleElement_PlannedStartDateTime:
                case PropertyId.ProductionScheduleElement_PlannedEndDateTime:
                case PropertyId.ProductionScheduleElement_DueDateTime:
                case PropertyId.ProductionScheduleElement_Priority:
                case PropertyId.Recipe_BoardElement2OptimzationMode:
                case PropertyId.StationSetup_WhisperDownTheLineModeBarcode:
                // TheHermesStandardWhisperingConfiguration_ and
                // TheHermesStandardWhisperingLaneConfiguration_ are separate prefixes, each
                // contributing their listed members.
                case PropertyId.TheHermesStandardWhisperingConfiguration_IsActivated:
                case PropertyId.TheHermesStandardWhisperingConfiguration_UseDefaultPorts:
                case PropertyId.TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber:
                case PropertyId.ProcessingFeederDivision_RejectConveyorParameters:
                case PropertyId.RejectFeederDivision_ComponentCapacity:
                case PropertyId.GenericLineDevice_DeviceManufacturer:
                case PropertyId.GenericLineDevice_EquipmentId:
                case PropertyId.InspectionSystem_SoftwareVersion:
                case PropertyId.InspectionSystem_IPName:
                case PropertyId.InspectionSystem_IPAddress:
                // ElectricalEntity_, ElectricalVerificationHandling_ and
                // ElectricalEntityCapacitorPolarized_ are separate prefixes.
                // Component_VerifyElectrical sits beside them.
                case PropertyId.Component_VerifyElectrical:
                case PropertyId.ElectricalEntity_Type:
                case PropertyId.ElectricalEntity_Orientation:
                case PropertyId.ElectricalVerificationHandling_VerifyPeriodically:
                case PropertyId.ElectricalVerificationHandling_VerificationPeriod:
                case PropertyId.ElectricalVerificationHandling_VerifySequential:
                case PropertyId.ElectricalVerificationHandling_DiscardGrayZoneComponents:
                case PropertyId.ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin:
                // ToleranceLimit_ lists a symmetry flag, a symmetrical tolerance and upper and
                // lower tolerances. ScaledValue_ lists display value, unit and scaling factor
                // type.
                case PropertyId.ToleranceLimit_IsSymetrical:
                case PropertyId.ToleranceLimit_SymmetricalTolerance:
                case PropertyId.ToleranceLimit_UpperTolerance:
                case PropertyId.ToleranceLimit_LowerTolerance:
                case PropertyId.ScaledValue_DisplayValue:
                case PropertyId.ScaledValue_Unit:
                case PropertyId.ScaledValue_ScalingFactorType:
                case PropertyId.RejectFeederDivision_WaitingTime:
                case PropertyId.InspectionSystemInLine_ConveyorLaneCount:
                case PropertyId.NozzleType_SoftTouch:
                case PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode:
                case PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode:
                case PropertyId.MachineNozzleAcceleration_UseForPlacement:
                case PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring:
                case PropertyId.ElectricalEntityCapacitorPolarized_CheckPolarity:
                case PropertyId.ElectricalEntityCapacitorPolarized_RatedVoltage:
                case PropertyId.FidShapeBarcode_Conditions:
                case PropertyId.FiducialBarcodeCondition_MinLength:
                case PropertyId.FiducialBarcodeCondition_MaxLength:
                case PropertyId.FiducialBarcodeCondition_Text:
                case PropertyId.FiducialBarcodeConditionText_Type:
                case PropertyId.FiducialBarcodeConditionText_Pattern:
                case PropertyId.NozzleType_AllowedMaximumForce:
                case PropertyId.ComponentShape_PickupForceSetting:
                // FrontBacksideOffsetMeasurement_ supplies the last three labels. A new member can
                // be added here or anywhere else above the shared return.
                case PropertyId.FrontBacksideOffsetMeasurement_Enabled:
                case PropertyId.FrontBacksideOffsetMeasurement_MeasurementsPerWafer:
                case PropertyId.FrontBacksideOffsetMeasurement_MinimumPercentageOfValidMeasurements:
                    // Reached by every stacked label above, so any match returns true without
                    // checking further labels.
                    return true;
            }
            // Reached when pid matches no label. This covers unlisted named members and integer
            // values that correspond to no member at all, so they return false rather than
            // throwing.
            return false;
        }
    }
}
