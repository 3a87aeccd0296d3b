/*
 * Decides whether a single AssociationId value is on a fixed allow-list. It matches the value
 * against a switch whose stacked case labels all lead to one return true, while the default
 * returns false. The class has no fields, so the result depends only on the argument, and calls
 * may come in any order or from any number of callers. Membership is fixed when the code is built:
 * supporting another association means adding its label here, and withdrawing support means
 * deleting it. Nothing is read from configuration or computed at run time.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Declared static, so it cannot be instantiated or subclassed, and its one method is called as
    /// SupportedIds.IsSupported without creating an object first.
    /// </summary>
    public static class SupportedIds {

        /// <summary>
        /// Returns true when aid equals one of the case labels below and false otherwise. Example:
        /// IsSupported(AssociationId.Board_m_spTopSide) matches the Board_m_spTopSide label, drops
        /// through the empty labels after it and reaches return true. A member that has no label
        /// here reaches default and returns false, and so does an integer cast to AssociationId
        /// that names no member. AssociationId is an enum, so the argument can never be null and
        /// the method has no null case to handle.
        /// </summary>
        public static bool IsSupported(AssociationId aid) {

            // Every label above return true is empty, which is why C# lets them stack without a
            // break between them. Putting any statement between two labels would force that
            // section to end with its own return or break, splitting the list into separate
            // sections with separate results.
            switch (aid) {

                // supported
                case AssociationId.AdjustableNozzleMagazine_m_spNozzles:
                case AssociationId.AttachableHead_m_spSegments:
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
                case AssociationId.BoardDIB_m_spXMLBoardDIBParams:
                // The _m_spComments labels recur under many prefixes and are scattered rather than
                // grouped. Prefixes such as Board_, ClusterJob_, Component_ and Job_ appear in the
                // sorted block above and reappear from here on. Any prefix whose Comments member
                // has no label of its own gets false, however many of its other labels are
                // present.
                case AssociationId.Board_m_spComments:
                case AssociationId.CameraBlobContainer_m_spCameraBlobs:
                case AssociationId.ClusterJob_m_spComments:
                case AssociationId.CommentManager_m_spCommentTypes:
                case AssociationId.ComponentPackage_m_spComments:
                case AssociationId.ComponentShape_m_spComments:
                case AssociationId.Component_m_spComments:
                case AssociationId.DIPF_m_spGroupsSIPLACEVision:
                // Numbered variants are distinct enum members, and listing one never admits the
                // other. LastDownloadRecipeData1 and LastDownloadRecipeData2 each need their own
                // label. The same holds further down for the ProdScheduleData and
                // ProdScheduleData2 pair, the BoardArray and Board2Array labels under both
                // NextManufacturedRecipeDataJob and NextManufacturedRecipeDataPS, and the
                // BoardElements and Board2Elements labels under Recipe.
                case AssociationId.DownloadData_m_spLastDownloadRecipeData1:
                case AssociationId.DownloadData_m_spLastDownloadRecipeData2:
                case AssociationId.DownloadData_m_spLastDownloadSetupData:
                case AssociationId.FiducialDIPF_m_spFidShape:
                case AssociationId.FiducialType_m_spComments:
                case AssociationId.FiducialType_m_spFiducialDIPF:
                case AssociationId.Job_m_spComments:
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
                case AssociationId.OptimizerData_m_spRecipesLastOptimized:
                case AssociationId.PlacementList_m_spPrecedences:
                case AssociationId.Inventory_m_spComments:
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
                // The three Valid labels are spread out: ValidPlacementOption_m_spValidHeadOptions
                // and ValidHeadOption_m_spValidNozzleTypes sit a few lines below this one.
                // Removing any one of them makes only that member return false and leaves the
                // other two true.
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
                // Each PlacementOffset is its own member per prefix. AlternativeComponent and
                // ComponentPlacement are listed here, and DIPF_m_spPlacementOffset sits much
                // lower, apart from the DIPF labels near the top. Searching only the DIPF block
                // would wrongly suggest that DIPF has no PlacementOffset entry.
                case AssociationId.AlternativeComponent_m_spPlacementOffset:
                case AssociationId.ComponentPlacement_m_spAlternativeComponents:
                case AssociationId.ComponentPlacement_m_spPlacementOffset:
                case AssociationId.AdvancedNozzleSettings_m_spAdvancedComponentSensorSettings:
                case AssociationId.NozzleType_m_spAdvancedSettings:
                // The three reserve kinds each get their own VerificationAttributes label, just as
                // LinearReserve, TapeReserve and TrayReserve each have a separate FeederOffset
                // label near the top. A check that relies on one reserve kind being supported says
                // nothing about the other two, because each needs its own label.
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
                // The _m_spExternalLinks labels are listed one by one for each prefix, because a
                // switch case matches one exact member and cannot match a name pattern. This run
                // covers many prefixes, but ComponentPackage, CadImportMappingRule, Printer,
                // GenericLineDevice, PrinterSetup, VacuumToolType and InspectionSystem have their
                // ExternalLinks labels further down. Any prefix left out of both places returns
                // false.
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
                case AssociationId.CadImportMappingRule_m_spComments:
                case AssociationId.CadImportMappingRule_m_spExternalLinks:
                case AssociationId.CadImportMappingRule_m_spStream:
                case AssociationId.ProductionDataManager_m_spProductionData:
                case AssociationId.ProductionData_m_spRecipeInformation:
                case AssociationId.Printer_m_spComments:
                case AssociationId.Printer_m_spExternalLinks:
                // Line_ labels are spread across the whole switch. StationInLines is near the top,
                // BoardWidthRestriction and ProcessAttributes are above, PrintersInLine,
                // GenericDevicesInLine and Topology are here, and InspectionSystemsInLine is near
                // the end. To see everything admitted for that prefix, scan the full list rather
                // than one block.
                case AssociationId.Line_m_spPrintersInLine:
                case AssociationId.GenericLineDevice_m_spComments:
                case AssociationId.GenericLineDevice_m_spDrawPoints:
                case AssociationId.GenericLineDevice_m_spExternalLinks:
                case AssociationId.Line_m_spGenericDevicesInLine:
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
                case AssociationId.PrinterSetup_m_spComments:
                case AssociationId.PrinterSetup_m_spExternalLinks:
                case AssociationId.PatternFeature_m_spEdgels:
                case AssociationId.ConveyorShuttleOption_m_spLaneSettings:
                case AssociationId.StationInLine_m_spInputShuttle:
                case AssociationId.StationInLine_m_spOutputShuttle:
                case AssociationId.PlacementPositionInspection_m_spCameraBlobs:
                case AssociationId.ComponentPlacement_m_spInspectionTypes:
                case AssociationId.LineControlData_m_spConnectionInformation:
                // Each HeightMeasurementPoints label covers one prefix only: BoardSide, Panel,
                // GridBoard and GridPanelType are listed separately. Likewise, the VacuumToolList
                // labels below cover BoardSide and GridBoard but not Panel or GridPanelType, so
                // those two return false for a VacuumToolList member unless one is added.
                case AssociationId.BoardSide_m_spHeightMeasurementPoints:
                case AssociationId.Panel_m_spHeightMeasurementPoints:
                case AssociationId.GridBoard_m_spHeightMeasurementPoints:
                case AssociationId.GridPanelType_m_spHeightMeasurementPoints:
                case AssociationId.VacuumToolType_m_spComments:
                case AssociationId.VacuumToolType_m_spExternalLinks:
                case AssociationId.VacuumToolType_m_spVerificationBarcode:
                case AssociationId.BoardSide_m_spVacuumToolList:
                case AssociationId.SPIPlacingArea_m_spConveyorLaneVacuumToolSetup:
                case AssociationId.GridBoard_m_spVacuumToolList:
                // Each ..._m_spTheHermesStandardWhisperingConfiguration label is a separate member
                // per prefix. StationInLine, PrinterInLine and GenericDeviceInLine are listed
                // here, but InspectionSystemInLine sits further down after the InspectionSystem
                // labels. The label for the configuration's own CustomPortConfiguration member
                // follows this group and is likewise matched only by that exact member.
                case AssociationId.StationInLine_m_spTheHermesStandardWhisperingConfiguration:
                case AssociationId.PrinterInLine_m_spTheHermesStandardWhisperingConfiguration:
                case AssociationId.GenericDeviceInLine_m_spTheHermesStandardWhisperingConfiguration:
                case AssociationId.TheHermesStandardWhisperingConfiguration_m_spCustomPortConfiguration:
                case AssociationId.ProcessingFeederDivision_m_spRejectConveyorParameters:
                case AssociationId.InspectionSystem_m_spComments:
                case AssociationId.InspectionSystem_m_spExternalLinks:
                case AssociationId.InspectionSystemInLine_m_spTheHermesStandardWhisperingConfiguration:
                case AssociationId.Component_m_spElectricalEntity:
                case AssociationId.Component_m_spElectricalVerificationHandling:
                // Admitting one electrical label never admits another.
                // ElectricalEntity_m_spResistor and ElectricalEntityResistor_m_spResistance each
                // need their own line, and ElectricalEntityCapacitorPolarized_m_spRatedVoltage
                // sits apart from its Capacity label further down. When removing or adding one of
                // these labels, look for related labels elsewhere in the list as well.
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
                case AssociationId.ElectricalEntityCapacitorPolarized_m_spRatedVoltage:
                case AssociationId.FidShapeBarcode_m_spConditions:
                case AssociationId.FiducialBarcodeCondition_m_spText:
                case AssociationId.Component_m_spFrontBacksideOffsetMeasurement:
                    // Single exit shared by every label above it. Any label moved below this line
                    // into a new section of its own would need its own return, because C# does not
                    // let control fall out of one switch section into the next.
                    return true;

                // Catches every AssociationId value without a label above. This includes any
                // member the enum has or gains that is not also listed here, and integers cast to
                // AssociationId that name no member. Such values are reported as unsupported
                // rather than raising an error, so a missing label only shows up as false at the
                // call site.
                default:
                    return false;
            }
        }
    }
}
