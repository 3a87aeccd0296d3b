/*
 * Decides whether an AssociationId value belongs to a fixed, hard-coded set. It returns true for
 * the listed members and false for everything else. The set lives entirely in one switch statement
 * whose case labels all share a single return true, so membership is decided by exact value
 * equality. There is no lookup table, shared state or side effect. Any call, in any order, gives
 * the same answer for the same argument. Changing which associations count as supported means
 * adding or removing case labels in that switch.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public static partial class SupportedIds
	{
		/// <summary>
		/// The id is passed by value, and AssociationId is an enum, so the argument can never be
		/// null. It can still hold any number of its underlying type, including one matching no
		/// declared member. Example: IsSupported(AssociationId.Board_m_spTopSide) hits a label and
		/// returns true. A member the enum declares but this switch does not list falls to default
		/// and returns false.
		/// </summary>
		public static bool IsSupported(AssociationId aid)
		{
			// Matching is on the exact enum value, with no bit test, range check or name
			// comparison. A combined or out-of-range value returns true only if it numerically
			// equals one listed member. C# rejects two labels with the same constant, so each id
			// can appear at most once. Two differently named members sharing one underlying value
			// could not both be listed.
			switch (aid)
			{
			// Every label from here to the last case is stacked with no statements between them,
			// which C# allows as fall-through into the single return true. Putting any statement
			// between two labels would close that section and force it to end in its own return or
			// break.
			case AssociationId.AdjustableNozzleMagazine_m_spNozzles:
			case AssociationId.AttachableHead_m_spSegments:
			// From the first label through VisionDataManager_m_spBlobContainers, labels are in
			// ordinal order of their full names. BoardSide_ comes before Board_ because 'S' sorts
			// before '_'. This only helps locate an id within that stretch.
			case AssociationId.BoardSide_m_spBarcodes:
			case AssociationId.BoardSide_m_spBoardDIB:
			case AssociationId.BoardSide_m_spChildPanels:
			case AssociationId.BoardSide_m_spFiducialList:
			case AssociationId.BoardSide_m_spInkSpotList:
			case AssociationId.Board_m_spBottomSide:
			case AssociationId.Board_m_spTopSide:
			case AssociationId.BodyPolygon_m_spPolygonPoints:
			case AssociationId.CadWizardFormat_m_spIllegalChars:
			case AssociationId.CadWizardFormat_m_spSystemIllegalChars:
			case AssociationId.CameraBlobContainer_m_spLineCameraBlobs:
			case AssociationId.CameraBlobContainer_m_spStationCameraBlobs:
			case AssociationId.CameraBlob_m_spStream:
			case AssociationId.Carrier_m_spTrayReserves:
			// ClusterJob_ ids appear here and again further down, for comments and external links.
			// Membership is per value, so listing some ClusterJob_ ids does not include any other
			// id that shares the prefix.
			case AssociationId.ClusterJob_m_spClusterRecipes:
			case AssociationId.ClusterJob_m_spCompMaxSetupCounts:
			case AssociationId.ClusterJob_m_spJobs:
			case AssociationId.ClusterJob_m_spRecipesExclusive:
			case AssociationId.ClusterJob_m_spRecipesInAllClusters:
			case AssociationId.ClusterJob_m_spRecipesInclusive:
			case AssociationId.ClusterJob_m_spXMLClusterKeyData:
			case AssociationId.ClusterJob_m_spXMLClusterParams:
			case AssociationId.ClusterRecipeList_m_spClusterRecipes:
			case AssociationId.ComponentShape_m_spDIPF:
			case AssociationId.ComponentShape_m_spDipHandlingInfo:
			case AssociationId.ComponentShape_m_spMTCAccel:
			case AssociationId.ComponentShape_m_spNozzleCameraRel:
			case AssociationId.ComponentShape_m_spReserveTypes:
			case AssociationId.Component_m_spBarcodes:
			case AssociationId.Component_m_spReserveTypes:
			case AssociationId.DIPF_m_spBody:
			case AssociationId.DIPF_m_spGroups:
			case AssociationId.DIPF_m_spPickupLocation:
			case AssociationId.DIPF_m_spPolarityMark:
			case AssociationId.FeederInventory_m_spFeederInventoryData:
			case AssociationId.FiducialList_m_spFiducialPlacements:
			case AssociationId.Folder_m_spSecurityInfo:
			case AssociationId.GroupGrid_m_spGroupGridsMissing:
			case AssociationId.GroupGrid_m_spLead:
			case AssociationId.GroupType_m_spGroup:
			case AssociationId.Group_m_spLead:
			case AssociationId.Inventory_m_spFeederInventory:
			case AssociationId.Job_m_spCompMaxSetupCounts:
			case AssociationId.Job_m_spRecipes:
			// Line_ ids are scattered through the switch: StationInLines here, and comments, board
			// width restriction, topology and printers further down. Search the whole switch
			// before adding one, or the duplicate label will not build.
			case AssociationId.Line_m_spStationInLines:
			case AssociationId.LinearFeeder_m_spLinearReserves:
			case AssociationId.LinearReserve_m_spFeederOffset:
			case AssociationId.MachineNozzleAcceleration_m_spNozzleAcceleration:
			case AssociationId.MatrixTrayFeeder_m_spTower1Carriers:
			case AssociationId.MatrixTrayFeeder_m_spTower2Carriers:
			case AssociationId.NozzleCameraRel_m_spCameras:
			case AssociationId.NozzleCameraRel_m_spNozzleAccelerations:
			case AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines:
			case AssociationId.NozzleType_m_spCrossSection:
			case AssociationId.OptRestrictions_m_spOptRestrictionRules:
			case AssociationId.PanelMatrix_m_spOmittedPanels:
			case AssociationId.PanelMatrix_m_spPanel:
			case AssociationId.PanelMatrix_m_spPanelInkSpotReferences:
			case AssociationId.PanelMatrix_m_spPanelNames:
			case AssociationId.Panel_m_spChildPanels:
			case AssociationId.Panel_m_spFiducialList:
			case AssociationId.Panel_m_spPolygonPoints:
			case AssociationId.PlacementList_m_spComponentPlacements:
			case AssociationId.Privilege_m_spSecurity:
			case AssociationId.ProductionSchedule_m_spProductionScheduleElements:
			case AssociationId.ReceptacleMatrix_m_spReceptacles:
			case AssociationId.SPIPlacingArea_m_spStopEdge:
			case AssociationId.SecurityManager_m_spPrivileges:
			case AssociationId.SecurityManager_m_spUserGroups:
			case AssociationId.Setup_m_spStationSetups:
			case AssociationId.StationLocation_m_spAttachableHead:
			case AssociationId.StationLocation_m_spComponentSensor:
			case AssociationId.StationLocation_m_spCoplanCamera:
			case AssociationId.StationLocation_m_spFlipChipCamera:
			case AssociationId.StationSetup_m_spPlacingAreas:
			case AssociationId.StationSetup_m_spStationLocations:
			case AssociationId.StationSetup_m_spVisionSystem:
			case AssociationId.StopEdge_m_spStopperInfos:
			case AssociationId.Table_m_spTrackAreas:
			case AssociationId.TapeFeeder_m_spTapeReserves:
			case AssociationId.TapeReserve_m_spFeederOffset:
			case AssociationId.TrackArea_m_spFeeder:
			case AssociationId.TrayFeeder_m_spCarriers:
			case AssociationId.TrayReserveType_m_spFiducials:
			case AssociationId.TrayReserveType_m_spPickUpPlaceYRules:
			case AssociationId.TrayReserveType_m_spReceptacleMatrix:
			case AssociationId.TrayReserve_m_spFeederOffset:
			case AssociationId.UserGroup_m_spUsers:
			case AssociationId.VisionDataManager_m_spBlobContainers:
			// A second run in ordinal name order begins here and ends at
			// TrayReserveType_m_spComments. An id that would sort into the first run may therefore
			// sit in this one instead.
			case AssociationId.BoardDIB_m_spXMLBoardDIBParams:
			case AssociationId.Board_m_spComments:
			case AssociationId.CameraBlobContainer_m_spCameraBlobs:
			case AssociationId.ClusterJob_m_spComments:
			case AssociationId.CommentManager_m_spCommentTypes:
			case AssociationId.ComponentPackage_m_spComments:
			case AssociationId.ComponentShape_m_spComments:
			case AssociationId.Component_m_spComments:
			case AssociationId.DIPF_m_spGroupsSIPLACEVision:
			case AssociationId.DownloadData_m_spLastDownloadRecipeData1:
			case AssociationId.DownloadData_m_spLastDownloadRecipeData2:
			case AssociationId.DownloadData_m_spLastDownloadSetupData:
			case AssociationId.FiducialDIPF_m_spFidShape:
			case AssociationId.FiducialType_m_spComments:
			case AssociationId.FiducialType_m_spFiducialDIPF:
			case AssociationId.Job_m_spComments:
			// The four LeadCorner_ points are four distinct values. Removing any one label makes
			// only that id return false and leaves the other three true.
			case AssociationId.LeadCorner_m_spCornerPoint1:
			case AssociationId.LeadCorner_m_spCornerPoint2:
			case AssociationId.LeadCorner_m_spEndPoint:
			case AssociationId.LeadCorner_m_spStartPoint:
			case AssociationId.LineControlData_m_spDownloadData:
			case AssociationId.Line_m_spComments:
			case AssociationId.NozzleType_m_spComments:
			case AssociationId.OptRestrictions_m_spComments:
			case AssociationId.PlacementList_m_spComments:
			case AssociationId.ProductionDataManager_m_spLineControlData:
			case AssociationId.ProductionSchedule_m_spComments:
			case AssociationId.Recipe_m_spComments:
			case AssociationId.Setup_m_spComments:
			case AssociationId.Station_m_spComments:
			case AssociationId.Table_m_spComments:
			case AssociationId.TrayReserveType_m_spComments:
			// From here to the end, labels follow no single order. For example, the
			// NextManufactured ids come after Inventory_m_spComments and before
			// Recipe_m_spBoard2Elements, so an id's position says nothing about whether it is
			// present.
			case AssociationId.OptimizerData_m_spRecipesLastOptimized:
			case AssociationId.PlacementList_m_spPrecedences:
			case AssociationId.Inventory_m_spComments:
			// NextManufacturedProdScheduleData and NextManufacturedProdScheduleData2 are separate
			// members, and both need a label for both to return true. The same holds for the
			// Board2Array/BoardArray pairs and for Recipe_m_spBoard2Elements versus
			// Recipe_m_spBoardElements below.
			case AssociationId.NextManufacturedData_m_spNextManufacturedJobData:
			case AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData:
			case AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData2:
			case AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes:
			case AssociationId.LineControlData_m_spNextManufacturedData:
			case AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol:
			case AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array:
			case AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray:
			case AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array:
			case AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray:
			case AssociationId.Recipe_m_spBoard2Elements:
			case AssociationId.Recipe_m_spBoardElements:
			case AssociationId.StationConveyorSystemSetup_m_spFixedRailPositions:
			case AssociationId.NozzleType_m_spInterferingOutline:
			case AssociationId.RotationSymetricOutline_m_spInterpolationPoints:
			case AssociationId.StationInLine_m_spStationConveyorSystem:
			case AssociationId.StationSetup_m_spStationConveyorSystemSetup:
			case AssociationId.GerberFile_m_spGerberLayerDisplaySettings:
			case AssociationId.GerberFile_m_spRawGerberData:
			case AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions:
			case AssociationId.BoardSide_m_spGerberData:
			case AssociationId.GerberData_m_spGerberFiles:
			case AssociationId.Recipe_m_spAdditionalOperationInformation:
			case AssociationId.StaticSegment_m_spOffset:
			case AssociationId.StationLocation_m_spHeadMountedComponentCamera:
			case AssociationId.StationLocation_m_spStationaryComponentCamera:
			case AssociationId.ValidHeadOption_m_spValidNozzleTypes:
			case AssociationId.ValidPlacementOption_m_spValidHeadOptions:
			case AssociationId.GerberLayerTypeDisplaySetting_m_spComments:
			case AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes:
			case AssociationId.StationLocation_m_spNozzleChangers:
			case AssociationId.StationLocation_m_spTableInsert:
			case AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes:
			case AssociationId.Table_m_spTrackInformations:
			case AssociationId.FidShapeBarcode_m_spBarcodeFilters:
			case AssociationId.AlternativeComponent_m_spPlacementOffset:
			case AssociationId.ComponentPlacement_m_spAlternativeComponents:
			case AssociationId.ComponentPlacement_m_spPlacementOffset:
			case AssociationId.AdvancedNozzleSettings_m_spAdvancedComponentSensorSettings:
			case AssociationId.NozzleType_m_spAdvancedSettings:
			// VerificationAttributes is listed one by one for LinearReserve_, TapeReserve_ and
			// TrayReserve_. Another owner with that suffix would need its own label, since no
			// prefix or suffix is ever tested.
			case AssociationId.LinearReserve_m_spVerificationAttributes:
			case AssociationId.TapeReserve_m_spVerificationAttributes:
			case AssociationId.TrayReserve_m_spVerificationAttributes:
			case AssociationId.SupportPinList_m_spComments:
			case AssociationId.SupportPinList_m_spSupportPinPositions:
			case AssociationId.SupportPinType_m_spComments:
			case AssociationId.SupportPinType_m_spRotationSymetricalOutline:
			case AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations:
			case AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations:
			case AssociationId.SPIPlacingArea_m_spCustomPlacementRangeLimit:
			case AssociationId.ComponentShape_m_spGlueHandlingInfo:
			case AssociationId.GlueHandlingInfo_m_spGlueDots:
			case AssociationId.ProcessingFeederDivision_m_spDipFluxDivisionParameters:
			case AssociationId.ProcessingFeederDivision_m_spGlueDivisionParameters:
			case AssociationId.ProcessingFeeder_m_spProcessingDivisions:
			case AssociationId.ProcessMaterial_m_spComments:
			case AssociationId.GridBoard_m_spComments:
			case AssociationId.GridBoard_m_spFiducials:
			case AssociationId.GridBoard_m_spGridPanelTypes:
			case AssociationId.GridBoard_m_spGridPanels:
			case AssociationId.GridPanelType_m_spFiducials:
			case AssociationId.GridPanelType_m_spPackageArray:
			case AssociationId.GridPanelType_m_spPackageTypes:
			case AssociationId.Recipe_m_spWaferLevelPackageBoardElements:
			case AssociationId.MultiLineJob_m_spComments:
			case AssociationId.MultiLineJob_m_spOptimizerStream:
			case AssociationId.MultiLineJob_m_spReferencedObjects:
			case AssociationId.MultiLineJob_m_spReferencedFolders:
			case AssociationId.BoardSide_m_spProcessAttributes:
			case AssociationId.Line_m_spBoardWidthRestriction:
			case AssociationId.Line_m_spProcessAttributes:
			// This ExternalLinks block is not complete for every prefix.
			// ComponentPackage_m_spExternalLinks sits at its end out of order. Other ExternalLinks
			// ids appear further down, for CadImportMappingRule_, Printer_, GenericLineDevice_,
			// VacuumToolType_, InspectionSystem_, DipPlateType_ and more.
			case AssociationId.Board_m_spExternalLinks:
			case AssociationId.ClusterJob_m_spExternalLinks:
			case AssociationId.ComponentShape_m_spExternalLinks:
			case AssociationId.Component_m_spExternalLinks:
			case AssociationId.FiducialType_m_spExternalLinks:
			case AssociationId.GridBoard_m_spExternalLinks:
			case AssociationId.Inventory_m_spExternalLinks:
			case AssociationId.Job_m_spExternalLinks:
			case AssociationId.Line_m_spExternalLinks:
			case AssociationId.MultiLineJob_m_spExternalLinks:
			case AssociationId.NozzleType_m_spExternalLinks:
			case AssociationId.OptRestrictions_m_spExternalLinks:
			case AssociationId.PlacementList_m_spExternalLinks:
			case AssociationId.ProcessMaterial_m_spExternalLinks:
			case AssociationId.ProductionSchedule_m_spExternalLinks:
			case AssociationId.Recipe_m_spExternalLinks:
			case AssociationId.Setup_m_spExternalLinks:
			case AssociationId.Station_m_spExternalLinks:
			case AssociationId.SupportPinList_m_spExternalLinks:
			case AssociationId.SupportPinType_m_spExternalLinks:
			case AssociationId.Table_m_spExternalLinks:
			case AssociationId.TrayReserveType_m_spExternalLinks:
			case AssociationId.ComponentPackage_m_spExternalLinks:
			// CadImportMappingRule_m_spStream and CameraBlob_m_spStream near the top are distinct
			// values. The shared suffix plays no part in the match.
			case AssociationId.CadImportMappingRule_m_spComments:
			case AssociationId.CadImportMappingRule_m_spExternalLinks:
			case AssociationId.CadImportMappingRule_m_spStream:
			case AssociationId.ProductionDataManager_m_spProductionData:
			case AssociationId.ProductionData_m_spRecipeInformation:
			case AssociationId.Printer_m_spComments:
			case AssociationId.Printer_m_spExternalLinks:
			case AssociationId.Line_m_spPrintersInLine:
			case AssociationId.GenericLineDevice_m_spComments:
			case AssociationId.GenericLineDevice_m_spDrawPoints:
			case AssociationId.GenericLineDevice_m_spExternalLinks:
			case AssociationId.Line_m_spGenericDevicesInLine:
			// Line_m_spTopology and the LineTopology_, LineSection_, LineSlot_ and LineDevice_
			// labels each need their own entry. A true result for one says nothing about the
			// others.
			case AssociationId.Line_m_spTopology:
			case AssociationId.LineDevice_m_spConveyorLaneAssignments:
			case AssociationId.LineSection_m_spLineSlots:
			case AssociationId.LineSlot_m_spLineDevices:
			case AssociationId.LineTopology_m_spLineSections:
			case AssociationId.GenericLineDevice_m_spCustomProperties:
			case AssociationId.DIPF_m_spPlacementOffset:
			case AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes:
			case AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules:
			case AssociationId.Component_m_spAlternativeComponentShapeDefinitions:
			case AssociationId.PatternFeature_m_spEdgels:
			case AssociationId.ConveyorShuttleOption_m_spLaneSettings:
			case AssociationId.StationInLine_m_spInputShuttle:
			case AssociationId.StationInLine_m_spOutputShuttle:
			case AssociationId.PlacementPositionInspection_m_spCameraBlobs:
			case AssociationId.ComponentPlacement_m_spInspectionTypes:
			case AssociationId.LineControlData_m_spConnectionInformation:
			case AssociationId.BoardSide_m_spHeightMeasurementPoints:
			case AssociationId.Panel_m_spHeightMeasurementPoints:
			case AssociationId.GridBoard_m_spHeightMeasurementPoints:
			case AssociationId.GridPanelType_m_spHeightMeasurementPoints:
			case AssociationId.VacuumToolType_m_spComments:
			case AssociationId.VacuumToolType_m_spExternalLinks:
			case AssociationId.BoardSide_m_spVacuumToolList:
			case AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup:
			case AssociationId.GridBoard_m_spVacuumToolList:
			// The TheHermesStandardWhisperingConfiguration ids are four separate labels. They
			// cover StationInLine_, PrinterInLine_, GenericDeviceInLine_ and, further down,
			// InspectionSystemInLine_. Each new owner type must be added explicitly.
			case AssociationId.StationInLine_m_spTheHermesStandardWhisperingConfiguration:
			case AssociationId.PrinterInLine_m_spTheHermesStandardWhisperingConfiguration:
			case AssociationId.GenericDeviceInLine_m_spTheHermesStandardWhisperingConfiguration:
			case AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration:
			case AssociationId.ProcessingFeederDivision_m_spRejectConveyorParameters:
			case AssociationId.InspectionSystem_m_spComments:
			case AssociationId.InspectionSystem_m_spExternalLinks:
			case AssociationId.InspectionSystemInLine_m_spTheHermesStandardWhisperingConfiguration:
			// The electrical labels run from here to Line_m_spInspectionSystemsInLine. Some
			// related ids sit further down, away from this group:
			// ElectricalEntityDiode_m_spForwardVoltageNominalValue and the four custom measuring
			// frequency and voltage ids.
			case AssociationId.Component_m_spElectricalEntity:
			case AssociationId.Component_m_spElectricalVerificationHandling:
			case AssociationId.ElectricalEntity_m_spResistor:
			case AssociationId.ElectricalEntityResistor_m_spResistance:
			case AssociationId.ElectricalVerificationHandling_m_spVerificationSequence:
			case AssociationId.ScaledValueWithTolerances_m_spValue:
			case AssociationId.ScaledValueWithTolerances_m_spTolerance:
			case AssociationId.ElectricalEntity_m_spCapacitorStandard:
			case AssociationId.ElectricalEntity_m_spCapacitorPolarized:
			case AssociationId.ElectricalEntity_m_spInductor:
			case AssociationId.ElectricalEntity_m_spDiode:
			case AssociationId.ElectricalEntityCapacitorStandard_m_spCapacity:
			case AssociationId.ElectricalEntityCapacitorPolarized_m_spCapacity:
			case AssociationId.ElectricalEntityInductor_m_spInduction:
			case AssociationId.ElectricalEntityDiode_m_spForwardVoltageUpperLimit:
			case AssociationId.ElectricalEntityDiode_m_spForwardVoltageLowerLimit:
			case AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities:
			case AssociationId.ElectricalMeasuringCapability_m_spUpperLimit:
			case AssociationId.ElectricalMeasuringCapability_m_spLowerLimit:
			case AssociationId.Line_m_spInspectionSystemsInLine:
			case AssociationId.FidShapeBarcode_m_spConditions:
			case AssociationId.FiducialBarcodeCondition_m_spText:
			case AssociationId.Component_m_spFrontBacksideOffsetMeasurement:
			case AssociationId.Component_m_spCrackedDieInspection:
			case AssociationId.ElectricalEntityDiode_m_spForwardVoltageNominalValue:
			case AssociationId.NozzleType_m_spNozzleContaminationScan:
			// The DipPlateType_ ids and the dip area ids after them are matched individually.
			// Dropping RoundDipPlate_m_spRoundDipArea, for example, makes only that id return
			// false.
			case AssociationId.DipPlateType_m_spComments:
			case AssociationId.DipPlateType_m_spExternalLinks:
			case AssociationId.DipPlateType_m_spMultipleFixedDepthDipPlate:
			case AssociationId.DipPlateType_m_spRoundDipPlate:
			case AssociationId.DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate:
			case AssociationId.MultipleFixedDepthDipPlate_m_spDipAreas:
			case AssociationId.RoundDipPlate_m_spRoundDipArea:
			case AssociationId.AutomaticallyAdjustableDipDepthPlate_m_spAdjustableDipArea:
			case AssociationId.DipAreaFixDepth_m_spDipAreaRect:
			case AssociationId.DipAreaAdjustableDepth_m_spDipAreaRect:
			case AssociationId.ComponentShape_m_spFiducialOnTop:
			case AssociationId.ProcessMaterial_m_spSupplierBarcodes:
			case AssociationId.VisionSystemBarcode_m_spBarcodeFilters:
			case AssociationId.VisionSystemBarcode_m_spConditions:
			case AssociationId.BarcodeFeature_m_spVisionSystemBarcode:
			case AssociationId.FidShapeBarcode_m_spVisionSystemBarcode:
			case AssociationId.GridPackageType_m_spFiducialList:
			case AssociationId.PrinterInLine_m_spPrinterConveyorSystem:
			case AssociationId.PrinterConveyorSystem_m_spStaticPrinterConveyorSystem:
			case AssociationId.Component_m_spIndividualPickupRejectRateHandling:
			case AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings:
			case AssociationId.Component_m_spAutomaticOrientationCheckSettings:
			case AssociationId.PeriodSettings_m_spSequenceCounters:
			case AssociationId.ProcessingFeederDivision_m_spGenericDivision:
			case AssociationId.FidShapeCarrier_m_spCarrier:
			case AssociationId.FidShapeCarrier_m_spNotch:
			case AssociationId.Component_m_spAdditionalProcessingSteps:
			case AssociationId.BoardSide_m_spPrecedenceCalculationParameters:
			case AssociationId.ComponentPlacement_m_spAccuracy:
			case AssociationId.PlacementList_m_spComponentPlacementPairs:
			case AssociationId.BillOfMaterialsFormat_m_spComments:
			case AssociationId.BillOfMaterialsFormat_m_spExternalLinks:
			case AssociationId.Blob_m_spComments:
			case AssociationId.Blob_m_spExternalLinks:
			case AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks:
			case AssociationId.CadWizardFormat_m_spComments:
			case AssociationId.CadWizardFormat_m_spExternalLinks:
			case AssociationId.PrinterBoard_m_spComments:
			case AssociationId.PrinterBoard_m_spExternalLinks:
			case AssociationId.User_m_spComments:
			case AssociationId.User_m_spExternalLinks:
			// These three ConveyorSupportToolType_ labels do not cover the whole prefix.
			// ConveyorSupportToolType_m_spFiducials is listed separately further down.
			case AssociationId.ConveyorSupportToolType_m_spComments:
			case AssociationId.ConveyorSupportToolType_m_spExternalLinks:
			case AssociationId.ConveyorSupportToolType_m_spBarcodeFiducial:
			case AssociationId.ParameterSetInterlocking_m_spBoardInputInterlocking:
			case AssociationId.ParameterSetInterlocking_m_spBoardOutputInterlocking:
			case AssociationId.SPIPlacingArea_m_spConveyorLaneSupportToolSetup:
			case AssociationId.Recipe_m_spPrinterBoardElement:
			case AssociationId.Recipe_m_spPrinterBoard2Element:
			case AssociationId.NozzleType_m_spNozzleTipDIPF:
			case AssociationId.NozzleTipFeaturePolygon_m_spPolygonPoints:
			case AssociationId.NozzleTipDIPF_m_spFeatureGroups:
			case AssociationId.NozzleTipDIPF_m_spCameraBlobs:
			case AssociationId.ConveyorSupportToolType_m_spFiducials:
			case AssociationId.BoardSide_m_spBoardHoles:
			case AssociationId.BoardHole_m_spShape:
			case AssociationId.GridBoard_m_spBoardHoles:
			case AssociationId.ElectricalEntityCapacitorStandard_m_spCustomMeasuringFrequency:
			case AssociationId.ElectricalEntityCapacitorStandard_m_spCustomMeasuringVoltage:
			case AssociationId.ElectricalEntityCapacitorPolarized_m_spCustomMeasuringFrequency:
			case AssociationId.ElectricalEntityCapacitorPolarized_m_spCustomMeasuringVoltage:
			// A new id appended after this label still reaches the shared return true, as long as
			// no statement is placed between it and the labels above.
			case AssociationId.FeederOffset_m_spBarcodeInterpolation:
			case AssociationId.BarcodeInterpolation_m_spBarcode:
				// Every listed label reaches this return, and the method has no other path to
				// true. This is the only place the supported set answers yes.
				return true;
			// Catches every value without a label. That includes declared members left out of the
			// list and integers cast to AssociationId that match no member. No exception is
			// raised; the caller simply gets false.
			default:
				return false;
			}
		}
	}
}
