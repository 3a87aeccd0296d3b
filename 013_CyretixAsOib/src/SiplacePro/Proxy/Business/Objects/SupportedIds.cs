/*
 * Decides whether an association identifier belongs to a fixed set by comparing it against a
 * hard-coded list of AssociationId members. The static class keeps no state, so IsSupported can be
 * called at any time and in any order, and the same argument always gives the same answer. The
 * only data path is the single argument flowing into one boolean expression. Adding or removing an
 * identifier from the supported set means editing that expression.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Static container for the membership test; it has no fields and no constructor, so there is
    /// nothing to set up before calling IsSupported and nothing shared between calls.
    /// </summary>
    public static class SupportedIds
    {
        /// <summary>
        /// Returns true only when aid equals one of the AssociationId members named in the
        /// expression below, and false for any other value. Identifiers that exist in AssociationId
        /// but are not written into the list are reported as unsupported, so a newly introduced
        /// identifier stays unsupported until a matching clause is added here.
        /// </summary>
        public static bool IsSupported(AssociationId aid)
        {
            // The result is one boolean expression: a chain of equality comparisons joined by the
            // short-circuiting || operator. Evaluation goes left to right and stops at the first
            // comparison that holds. For example, IsSupported(AssociationId.Board_m_spTopSide)
            // returns true once the comparison against Board_m_spTopSide, early in the chain,
            // matches. A value that appears nowhere in the chain is compared against every clause
            // before false is returned, so the cost of a negative answer grows with the length of
            // the list. The order of the clauses affects only how many comparisons run, never the
            // result, so new clauses can be added at any position. A duplicated clause would not
            // change the outcome either. The expression ends with a semicolon after the last
            // clause, so a new member has to be inserted with its own || connector before that
            // final comparison. If AssociationId is an enum, a numeric value cast to it that
            // matches no listed member falls through every comparison and yields false.
            return aid == AssociationId.AdjustableNozzleMagazine_m_spNozzles || aid == AssociationId.AttachableHead_m_spSegments ||
                aid == AssociationId.BoardSide_m_spBarcodes || aid == AssociationId.BoardSide_m_spBoardDIB || aid == AssociationId.BoardSide_m_spChildPanels ||
                aid == AssociationId.BoardSide_m_spFiducialList || aid == AssociationId.BoardSide_m_spInkSpotList || aid == AssociationId.Board_m_spBottomSide ||
                aid == AssociationId.Board_m_spTopSide || aid == AssociationId.BodyPolygon_m_spPolygonPoints || aid == AssociationId.CadWizardFormat_m_spIllegalChars ||
                aid == AssociationId.CadWizardFormat_m_spSystemIllegalChars || aid == AssociationId.CameraBlobContainer_m_spLineCameraBlobs ||
                aid == AssociationId.CameraBlobContainer_m_spStationCameraBlobs || aid == AssociationId.CameraBlob_m_spStream ||
                aid == AssociationId.Carrier_m_spTrayReserves || aid == AssociationId.ClusterJob_m_spClusterRecipes ||
                aid == AssociationId.ClusterJob_m_spCompMaxSetupCounts || aid == AssociationId.ClusterJob_m_spJobs ||
                aid == AssociationId.ClusterJob_m_spRecipesExclusive || aid == AssociationId.ClusterJob_m_spRecipesInAllClusters ||
                aid == AssociationId.ClusterJob_m_spRecipesInclusive || aid == AssociationId.ClusterJob_m_spXMLClusterKeyData ||
                aid == AssociationId.ClusterJob_m_spXMLClusterParams || aid == AssociationId.ClusterRecipeList_m_spClusterRecipes ||
                aid == AssociationId.ComponentShape_m_spDIPF || aid == AssociationId.ComponentShape_m_spDipHandlingInfo ||
                aid == AssociationId.ComponentShape_m_spMTCAccel || aid == AssociationId.ComponentShape_m_spNozzleCameraRel ||
                aid == AssociationId.ComponentShape_m_spReserveTypes || aid == AssociationId.Component_m_spBarcodes || aid == AssociationId.Component_m_spReserveTypes ||
                aid == AssociationId.DIPF_m_spBody || aid == AssociationId.DIPF_m_spGroups || aid == AssociationId.DIPF_m_spPickupLocation ||
                aid == AssociationId.DIPF_m_spPolarityMark || aid == AssociationId.FeederInventory_m_spFeederInventoryData ||
                aid == AssociationId.FiducialList_m_spFiducialPlacements || aid == AssociationId.Folder_m_spSecurityInfo ||
                aid == AssociationId.GroupGrid_m_spGroupGridsMissing || aid == AssociationId.GroupGrid_m_spLead ||
                aid == AssociationId.GroupType_m_spGroup || aid == AssociationId.Group_m_spLead || aid == AssociationId.Inventory_m_spFeederInventory ||
                aid == AssociationId.Job_m_spCompMaxSetupCounts || aid == AssociationId.Job_m_spRecipes || aid == AssociationId.Line_m_spStationInLines ||
                aid == AssociationId.LinearFeeder_m_spLinearReserves || aid == AssociationId.LinearReserve_m_spFeederOffset ||
                aid == AssociationId.MachineNozzleAcceleration_m_spNozzleAcceleration || aid == AssociationId.MatrixTrayFeeder_m_spTower1Carriers ||
                aid == AssociationId.MatrixTrayFeeder_m_spTower2Carriers || aid == AssociationId.NozzleCameraRel_m_spCameras ||
                aid == AssociationId.NozzleCameraRel_m_spNozzleAccelerations || aid == AssociationId.NozzleChanger_m_spAdjustableNozzleMagazines ||
                aid == AssociationId.NozzleType_m_spCrossSection || aid == AssociationId.OptRestrictions_m_spOptRestrictionRules ||
                aid == AssociationId.PanelMatrix_m_spOmittedPanels || aid == AssociationId.PanelMatrix_m_spPanel ||
                aid == AssociationId.PanelMatrix_m_spPanelInkSpotReferences || aid == AssociationId.PanelMatrix_m_spPanelNames ||
                aid == AssociationId.Panel_m_spChildPanels || aid == AssociationId.Panel_m_spFiducialList || aid == AssociationId.Panel_m_spPolygonPoints ||
                aid == AssociationId.PlacementList_m_spComponentPlacements || aid == AssociationId.Privilege_m_spSecurity ||
                aid == AssociationId.ProductionSchedule_m_spProductionScheduleElements || aid == AssociationId.ReceptacleMatrix_m_spReceptacles ||
                aid == AssociationId.SPIPlacingArea_m_spStopEdge || aid == AssociationId.SecurityManager_m_spPrivileges ||
                aid == AssociationId.SecurityManager_m_spUserGroups || aid == AssociationId.Setup_m_spStationSetups ||
                aid == AssociationId.StationLocation_m_spAttachableHead || aid == AssociationId.StationLocation_m_spComponentSensor ||
                aid == AssociationId.StationLocation_m_spCoplanCamera || aid == AssociationId.StationLocation_m_spFlipChipCamera ||
                aid == AssociationId.StationSetup_m_spPlacingAreas || aid == AssociationId.StationSetup_m_spStationLocations ||
                aid == AssociationId.StationSetup_m_spVisionSystem || aid == AssociationId.StopEdge_m_spStopperInfos ||
                aid == AssociationId.Table_m_spTrackAreas || aid == AssociationId.TapeFeeder_m_spTapeReserves ||
                aid == AssociationId.TapeReserve_m_spFeederOffset || aid == AssociationId.TrackArea_m_spFeeder ||
                aid == AssociationId.TrayFeeder_m_spCarriers || aid == AssociationId.TrayReserveType_m_spFiducials ||
                aid == AssociationId.TrayReserveType_m_spPickUpPlaceYRules || aid == AssociationId.TrayReserveType_m_spReceptacleMatrix ||
                aid == AssociationId.TrayReserve_m_spFeederOffset || aid == AssociationId.UserGroup_m_spUsers || aid == AssociationId.VisionDataManager_m_spBlobContainers ||
                aid == AssociationId.BoardDIB_m_spXMLBoardDIBParams || aid == AssociationId.Board_m_spComments ||
                aid == AssociationId.CameraBlobContainer_m_spCameraBlobs || aid == AssociationId.ClusterJob_m_spComments ||
                aid == AssociationId.CommentManager_m_spCommentTypes || aid == AssociationId.ComponentPackage_m_spComments ||
                aid == AssociationId.ComponentShape_m_spComments || aid == AssociationId.Component_m_spComments || aid == AssociationId.DIPF_m_spGroupsSIPLACEVision ||
                aid == AssociationId.DownloadData_m_spLastDownloadRecipeData1 || aid == AssociationId.DownloadData_m_spLastDownloadRecipeData2 ||
                aid == AssociationId.DownloadData_m_spLastDownloadSetupData || aid == AssociationId.FiducialDIPF_m_spFidShape ||
                aid == AssociationId.FiducialType_m_spComments || aid == AssociationId.FiducialType_m_spFiducialDIPF || aid == AssociationId.Job_m_spComments ||
                aid == AssociationId.LeadCorner_m_spCornerPoint1 || aid == AssociationId.LeadCorner_m_spCornerPoint2 ||
                aid == AssociationId.LeadCorner_m_spEndPoint || aid == AssociationId.LeadCorner_m_spStartPoint || aid == AssociationId.LineControlData_m_spDownloadData ||
                aid == AssociationId.Line_m_spComments || aid == AssociationId.NozzleType_m_spComments || aid == AssociationId.OptRestrictions_m_spComments ||
                aid == AssociationId.PlacementList_m_spComments || aid == AssociationId.ProductionDataManager_m_spLineControlData ||
                aid == AssociationId.ProductionSchedule_m_spComments || aid == AssociationId.Recipe_m_spComments || aid == AssociationId.Setup_m_spComments ||
                aid == AssociationId.Station_m_spComments || aid == AssociationId.Table_m_spComments || aid == AssociationId.TrayReserveType_m_spComments ||
                aid == AssociationId.OptimizerData_m_spRecipesLastOptimized || aid == AssociationId.PlacementList_m_spPrecedences ||
                aid == AssociationId.Inventory_m_spComments ||
		        aid == AssociationId.NextManufacturedData_m_spNextManufacturedJobData || aid == AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData ||
                aid == AssociationId.NextManufacturedData_m_spNextManufacturedProdScheduleData2 || aid == AssociationId.NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes ||
                aid == AssociationId.LineControlData_m_spNextManufacturedData || aid == AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol ||
                aid == AssociationId.NextManufacturedRecipeDataJob_m_spBoard2Array || aid == AssociationId.NextManufacturedRecipeDataJob_m_spBoardArray ||
                aid == AssociationId.NextManufacturedRecipeDataPS_m_spBoard2Array || aid == AssociationId.NextManufacturedRecipeDataPS_m_spBoardArray ||
                aid == AssociationId.Recipe_m_spBoard2Elements || aid == AssociationId.Recipe_m_spBoardElements ||
                aid == AssociationId.StationConveyorSystemSetup_m_spFixedRailPositions || aid == AssociationId.NozzleType_m_spInterferingOutline ||
                aid == AssociationId.RotationSymetricOutline_m_spInterpolationPoints || aid == AssociationId.StationInLine_m_spStationConveyorSystem ||
                aid == AssociationId.StationSetup_m_spStationConveyorSystemSetup || aid == AssociationId.GerberFile_m_spGerberLayerDisplaySettings ||
                aid == AssociationId.GerberFile_m_spRawGerberData || aid == AssociationId.AdditionalOperationInformation_m_spValidPlacementOptions ||
                aid == AssociationId.BoardSide_m_spGerberData || aid == AssociationId.GerberData_m_spGerberFiles ||
                aid == AssociationId.Recipe_m_spAdditionalOperationInformation || aid == AssociationId.StaticSegment_m_spOffset ||
                aid == AssociationId.StationLocation_m_spHeadMountedComponentCamera || aid == AssociationId.StationLocation_m_spStationaryComponentCamera ||
                aid == AssociationId.ValidHeadOption_m_spValidNozzleTypes || aid == AssociationId.ValidPlacementOption_m_spValidHeadOptions ||
                aid == AssociationId.GerberLayerTypeDisplaySetting_m_spComments || aid == AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes ||
                aid == AssociationId.StationLocation_m_spNozzleChangers || aid == AssociationId.StationLocation_m_spTableInsert ||
                aid == AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes || aid == AssociationId.Table_m_spTrackInformations || 
                aid == AssociationId.FidShapeBarcode_m_spBarcodeFilters || aid == AssociationId.AlternativeComponent_m_spPlacementOffset || 
                aid == AssociationId.ComponentPlacement_m_spAlternativeComponents || aid == AssociationId.ComponentPlacement_m_spPlacementOffset || 
                aid == AssociationId.AdvancedNozzleSettings_m_spAdvancedComponentSensorSettings || aid == AssociationId.NozzleType_m_spAdvancedSettings ||
                aid == AssociationId.LinearReserve_m_spVerificationAttributes || aid == AssociationId.TapeReserve_m_spVerificationAttributes || 
                aid == AssociationId.TrayReserve_m_spVerificationAttributes || aid == AssociationId.SupportPinList_m_spComments ||
                aid == AssociationId.SupportPinList_m_spSupportPinPositions || aid == AssociationId.SupportPinType_m_spComments ||
                aid == AssociationId.SupportPinType_m_spRotationSymetricalOutline || aid == AssociationId.BoardElement_m_spPlacingAreaSpecificConfigurations ||
                aid == AssociationId.PlacingAreaSpecificSupportPinPositionConfig_m_spSpecificSupportPinPositionConfigurations || 
                aid == AssociationId.SPIPlacingArea_m_spCustomPlacementRangeLimit || aid == AssociationId.ComponentShape_m_spGlueHandlingInfo ||
                aid == AssociationId.GlueHandlingInfo_m_spGlueDots || aid == AssociationId.ProcessingFeederDivision_m_spDipFluxDivisionParameters ||
                aid == AssociationId.ProcessingFeederDivision_m_spGlueDivisionParameters || aid == AssociationId.ProcessingFeeder_m_spProcessingDivisions ||
                aid == AssociationId.ProcessMaterial_m_spComments ||
                aid == AssociationId.GridBoard_m_spComments || aid == AssociationId.GridBoard_m_spFiducials || aid == AssociationId.GridBoard_m_spGridPanelTypes ||
                aid == AssociationId.GridBoard_m_spGridPanels || aid == AssociationId.GridPanelType_m_spFiducials || aid == AssociationId.GridPanelType_m_spPackageArray ||
                aid == AssociationId.GridPanelType_m_spPackageTypes || aid == AssociationId.Recipe_m_spWaferLevelPackageBoardElements ||
                aid == AssociationId.MultiLineJob_m_spComments || aid == AssociationId.MultiLineJob_m_spOptimizerStream ||
                aid == AssociationId.MultiLineJob_m_spReferencedObjects || aid == AssociationId.MultiLineJob_m_spReferencedFolders ||
                aid == AssociationId.BoardSide_m_spProcessAttributes || aid == AssociationId.Line_m_spBoardWidthRestriction ||
                aid == AssociationId.Line_m_spProcessAttributes || aid == AssociationId.Board_m_spExternalLinks || aid == AssociationId.ClusterJob_m_spExternalLinks ||
                aid == AssociationId.ComponentShape_m_spExternalLinks || aid == AssociationId.Component_m_spExternalLinks ||
                aid == AssociationId.FiducialType_m_spExternalLinks || aid == AssociationId.GridBoard_m_spExternalLinks || aid == AssociationId.Inventory_m_spExternalLinks ||
                aid == AssociationId.Job_m_spExternalLinks || aid == AssociationId.Line_m_spExternalLinks || aid == AssociationId.MultiLineJob_m_spExternalLinks ||
                aid == AssociationId.NozzleType_m_spExternalLinks || aid == AssociationId.OptRestrictions_m_spExternalLinks ||
                aid == AssociationId.PlacementList_m_spExternalLinks || aid == AssociationId.ProcessMaterial_m_spExternalLinks ||
                aid == AssociationId.ProductionSchedule_m_spExternalLinks || aid == AssociationId.Recipe_m_spExternalLinks ||
                aid == AssociationId.Setup_m_spExternalLinks || aid == AssociationId.Station_m_spExternalLinks ||
                aid == AssociationId.SupportPinList_m_spExternalLinks || aid == AssociationId.SupportPinType_m_spExternalLinks ||
                aid == AssociationId.Table_m_spExternalLinks || aid == AssociationId.TrayReserveType_m_spExternalLinks ||
                aid == AssociationId.ComponentPackage_m_spExternalLinks || aid == AssociationId.CadImportMappingRule_m_spComments ||
                aid == AssociationId.CadImportMappingRule_m_spExternalLinks || aid == AssociationId.CadImportMappingRule_m_spStream ||
                aid == AssociationId.ProductionDataManager_m_spProductionData ||
                aid == AssociationId.ProductionData_m_spRecipeInformation ||
                aid == AssociationId.Printer_m_spComments || aid == AssociationId.Printer_m_spExternalLinks ||
                aid == AssociationId.Line_m_spPrintersInLine || aid == AssociationId.GenericLineDevice_m_spComments ||
                aid == AssociationId.GenericLineDevice_m_spDrawPoints || aid == AssociationId.GenericLineDevice_m_spExternalLinks ||
                aid == AssociationId.Line_m_spGenericDevicesInLine || aid == AssociationId.Line_m_spTopology ||
                aid == AssociationId.LineDevice_m_spConveyorLaneAssignments || aid == AssociationId.LineSection_m_spLineSlots ||
                aid == AssociationId.LineSlot_m_spLineDevices || aid == AssociationId.LineTopology_m_spLineSections ||
                aid == AssociationId.GenericLineDevice_m_spCustomProperties ||
                aid == AssociationId.DIPF_m_spPlacementOffset || aid == AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes ||
                aid == AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules || aid == AssociationId.Component_m_spAlternativeComponentShapeDefinitions ||
                aid == AssociationId.PrinterSetup_m_spComments || aid == AssociationId.PrinterSetup_m_spExternalLinks ||
                aid == AssociationId.PatternFeature_m_spEdgels || aid == AssociationId.ConveyorShuttleOption_m_spLaneSettings ||
                aid == AssociationId.StationInLine_m_spInputShuttle || aid == AssociationId.StationInLine_m_spOutputShuttle ||
                aid == AssociationId.PlacementPositionInspection_m_spCameraBlobs || aid == AssociationId.ComponentPlacement_m_spInspectionTypes ||
                aid == AssociationId.LineControlData_m_spConnectionInformation || aid == AssociationId.BoardSide_m_spHeightMeasurementPoints ||
                aid == AssociationId.Panel_m_spHeightMeasurementPoints || aid == AssociationId.GridBoard_m_spHeightMeasurementPoints ||
                aid == AssociationId.GridPanelType_m_spHeightMeasurementPoints || aid == AssociationId.VacuumToolType_m_spComments ||
                aid == AssociationId.VacuumToolType_m_spExternalLinks || aid == AssociationId.BoardSide_m_spVacuumToolList ||
                aid == AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup || aid == AssociationId.GridBoard_m_spVacuumToolList ||
                aid == AssociationId.StationInLine_m_spTheHermesStandardWhisperingConfiguration ||
                aid == AssociationId.PrinterInLine_m_spTheHermesStandardWhisperingConfiguration ||
                aid == AssociationId.GenericDeviceInLine_m_spTheHermesStandardWhisperingConfiguration ||
                aid == AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration ||
                aid == AssociationId.ProcessingFeederDivision_m_spRejectConveyorParameters ||
                aid == AssociationId.InspectionSystem_m_spComments || aid == AssociationId.InspectionSystem_m_spExternalLinks ||
                aid == AssociationId.InspectionSystemInLine_m_spTheHermesStandardWhisperingConfiguration ||
                aid == AssociationId.Component_m_spElectricalEntity || aid == AssociationId.Component_m_spElectricalVerificationHandling ||
                aid == AssociationId.ElectricalEntity_m_spResistor ||
                aid == AssociationId.ElectricalEntityResistor_m_spResistance ||
                aid == AssociationId.ElectricalVerificationHandling_m_spVerificationSequence || aid == AssociationId.ScaledValueWithTolerances_m_spValue ||
                aid == AssociationId.ScaledValueWithTolerances_m_spTolerance || aid == AssociationId.ElectricalEntity_m_spCapacitorStandard ||
                aid == AssociationId.ElectricalEntity_m_spCapacitorPolarized || aid == AssociationId.ElectricalEntity_m_spInductor ||
                aid == AssociationId.ElectricalEntity_m_spDiode || aid == AssociationId.ElectricalEntityCapacitorStandard_m_spCapacity ||
                aid == AssociationId.ElectricalEntityCapacitorPolarized_m_spCapacity || aid == AssociationId.ElectricalEntityInductor_m_spInduction ||
                aid == AssociationId.ElectricalEntityDiode_m_spForwardVoltageUpperLimit || aid == AssociationId.ElectricalEntityDiode_m_spForwardVoltageLowerLimit ||
                aid == AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities || aid == AssociationId.ElectricalMeasuringCapability_m_spUpperLimit ||
                aid == AssociationId.ElectricalMeasuringCapability_m_spLowerLimit || aid == AssociationId.Line_m_spInspectionSystemsInLine ||
                aid == AssociationId.FidShapeBarcode_m_spConditions || aid == AssociationId.FiducialBarcodeCondition_m_spText ||
                aid == AssociationId.Component_m_spFrontBacksideOffsetMeasurement || aid == AssociationId.Component_m_spCrackedDieInspection ||
                aid == AssociationId.ElectricalEntityDiode_m_spForwardVoltageNominalValue || aid == AssociationId.NozzleType_m_spNozzleContaminationScan ||
                aid == AssociationId.DipPlateType_m_spComments || aid == AssociationId.DipPlateType_m_spExternalLinks ||
                aid == AssociationId.DipPlateType_m_spMultipleFixedDepthDipPlate || aid == AssociationId.DipPlateType_m_spRoundDipPlate ||
                aid == AssociationId.DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate || aid == AssociationId.MultipleFixedDepthDipPlate_m_spDipAreas ||
                aid == AssociationId.RoundDipPlate_m_spRoundDipArea || aid == AssociationId.AutomaticallyAdjustableDipDepthPlate_m_spAdjustableDipArea ||
                aid == AssociationId.DipAreaFixDepth_m_spDipAreaRect || aid == AssociationId.DipAreaAdjustableDepth_m_spDipAreaRect ||
                aid == AssociationId.ComponentShape_m_spFiducialOnTop || aid == AssociationId.ProcessMaterial_m_spSupplierBarcodes ||
                aid == AssociationId.VisionSystemBarcode_m_spBarcodeFilters || aid == AssociationId.VisionSystemBarcode_m_spConditions ||
                aid == AssociationId.BarcodeFeature_m_spVisionSystemBarcode || aid == AssociationId.FidShapeBarcode_m_spVisionSystemBarcode ||
                aid == AssociationId.GridPackageType_m_spFiducialList || aid == AssociationId.PrinterInLine_m_spPrinterConveyorSystem ||
                aid == AssociationId.PrinterConveyorSystem_m_spStaticPrinterConveyorSystem || aid == AssociationId.Component_m_spIndividualPickupRejectRateHandling ||
                aid == AssociationId.GerberLayerTypeDisplaySetting_m_spGlobalContextSpecificVisibilitySettings || aid == AssociationId.Component_m_spAutomaticOrientationCheckSettings ||
                aid == AssociationId.PeriodSettings_m_spSequenceCounters || aid == AssociationId.ProcessingFeederDivision_m_spGenericDivision ||
                aid == AssociationId.FidShapeCarrier_m_spCarrier || aid == AssociationId.FidShapeCarrier_m_spNotch || 
                aid == AssociationId.Component_m_spAdditionalProcessingSteps ||
                aid == AssociationId.BoardSide_m_spPrecedenceCalculationParameters || aid == AssociationId.ComponentPlacement_m_spAccuracy || 
                aid == AssociationId.PlacementList_m_spComponentPlacementPairs || aid == AssociationId.BillOfMaterialsFormat_m_spComments ||
                aid == AssociationId.BillOfMaterialsFormat_m_spExternalLinks || aid == AssociationId.Blob_m_spComments || aid == AssociationId.Blob_m_spExternalLinks ||
                aid == AssociationId.GerberLayerTypeDisplaySetting_m_spExternalLinks || aid == AssociationId.CadWizardFormat_m_spComments ||
                aid == AssociationId.CadWizardFormat_m_spExternalLinks || aid == AssociationId.PrinterBoard_m_spComments ||
                aid == AssociationId.PrinterBoard_m_spExternalLinks || aid == AssociationId.User_m_spComments || aid == AssociationId.User_m_spExternalLinks;
        }
    }
}
