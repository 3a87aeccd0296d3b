/*
 * Keeps a BoardSide proxy in step with change notifications and looks up objects beneath it by
 * OID. Create notifications either fill one of its single sub-object slots or are handed to one of
 * its collection fields. Delete notifications search those same slots and collections for a
 * matching OID and detach the first match. Update notifications write each packet's value and
 * version number into the matching field. Any association or property id not handled here goes to
 * an OnCustom hook. The collection fields are dereferenced without a null check, so they must
 * already exist before any notification arrives.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Full qualified name of the object: Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardSide
    /// IsServerObject: False
    /// </summary>
    public sealed partial class BoardSide : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy {
        
        /// <summary>
        /// Used internally to do notification for the newly created objects.
        /// If we have sub-objects, those objects also get created.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            // The integer association id is cast straight to the enum, so a value with no matching
            // case is not rejected; it simply reaches the default branch and the custom hook.
            switch (((Proxy.Types.AssociationId)(notificationCreate.AID_Int))) {
                case Proxy.Types.AssociationId.BoardSide_m_spBoardDIB:
                    // A single-object slot is filled only when it is empty or holds an object
                    // whose OID is 0. For example, if _fieldBoardDIB already holds an object with
                    // OID 42, the condition is false, the case breaks, and the existing object is
                    // kept.
                    if (((this._fieldBoardDIB == null) 
                                || (this._fieldBoardDIB.OID_Long == 0L))) {
                        // The helper gets the session, the notification and this BoardSide. Its
                        // result becomes the slot's new value, and the return skips the remaining
                        // cases and the custom hook.
                        this._fieldBoardDIB = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Proxy.Business.Objects.BoardDIB>(this.SessionInstance, notificationCreate, this);
                        return;
                    }
                    // The break leaves the switch without calling
                    // OnCustomProcessCreateNotification, so a create notification for an occupied
                    // slot changes nothing at all.
                    break;
                case Proxy.Types.AssociationId.BoardSide_m_spChildPanels:
                    // Collection associations are not checked for an existing value. The whole
                    // notification is passed to the collection's own ProcessCreateNotification,
                    // which decides how the new element is added.
                    this._fieldChildPanels.ProcessCreateNotification(notificationCreate);
                    return;
                case Proxy.Types.AssociationId.BoardSide_m_spFiducialList:
                    if (((this._fieldFiducialList == null) 
                                || (this._fieldFiducialList.OID_Long == 0L))) {
                        // The same guarded fill as for BoardDIB. Once a non-zero OID is stored
                        // here, later create notifications for this association are ignored until
                        // a delete notification clears the slot.
                        this._fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Proxy.Business.Objects.FiducialList>(this.SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                // InkSpotList is declared and created as a FiducialList, the same type as
                // _fieldFiducialList. It is still a separate field, keyed by its own association
                // id.
                case Proxy.Types.AssociationId.BoardSide_m_spInkSpotList:
                    if (((this._fieldInkSpotList == null) 
                                || (this._fieldInkSpotList.OID_Long == 0L))) {
                        this._fieldInkSpotList = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Proxy.Business.Objects.FiducialList>(this.SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                case Proxy.Types.AssociationId.BoardSide_m_spBarcodes:
                    // Barcodes are a collection, so every create notification for them is
                    // forwarded to the collection, with no OID-0 test.
                    this._fieldBarcodes.ProcessCreateNotification(notificationCreate);
                    return;
                case Proxy.Types.AssociationId.BoardSide_m_spGerberData:
                    if (((this._fieldGerberData == null) 
                                || (this._fieldGerberData.OID_Long == 0L))) {
                        this._fieldGerberData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Proxy.Business.Objects.GerberData>(this.SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                case Proxy.Types.AssociationId.BoardSide_m_spProcessAttributes:
                    this._fieldProcessAttributes.ProcessCreateNotification(notificationCreate);
                    return;
                // HeightMeasurementPoints is also created as a FiducialList. It is filled under
                // the same empty-or-OID-0 rule as the other single slots.
                case Proxy.Types.AssociationId.BoardSide_m_spHeightMeasurementPoints:
                    if (((this._fieldHeightMeasurementPoints == null) 
                                || (this._fieldHeightMeasurementPoints.OID_Long == 0L))) {
                        this._fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Proxy.Business.Objects.FiducialList>(this.SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                case Proxy.Types.AssociationId.BoardSide_m_spVacuumToolList:
                    this._fieldVacuumToolList.ProcessCreateNotification(notificationCreate);
                    return;
                // The precedence-calculation and special-board-handling slots follow the same
                // pattern: create only when empty or OID 0, otherwise break and ignore.
                case Proxy.Types.AssociationId.BoardSide_m_spPrecedenceCalculationParameters:
                    if (((this._fieldPrecedenceCalculationParameters == null) 
                                || (this._fieldPrecedenceCalculationParameters.OID_Long == 0L))) {
                        this._fieldPrecedenceCalculationParameters = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Proxy.Business.Objects.PrecedenceCalculationParameters>(this.SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                case Proxy.Types.AssociationId.BoardSide_m_spBoardHoles:
                    this._fieldBoardHoles.ProcessCreateNotification(notificationCreate);
                    return;
                case Proxy.Types.AssociationId.BoardSide_m_spSpecialBoardHandlingData:
                    if (((this._fieldSpecialBoardHandlingData == null) 
                                || (this._fieldSpecialBoardHandlingData.OID_Long == 0L))) {
                        this._fieldSpecialBoardHandlingData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Proxy.Business.Objects.SpecialBoardHandlingData>(this.SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                // Association ids not listed above go to OnCustomProcessCreateNotification. This
                // is the only route by which an unrecognised create notification can have an
                // effect.
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Used internally to signal, that an "inner" Sub object has been deleted.
        /// </summary>
        internal override System.Boolean ProcessDeleteSubObjectNotification(System.Int64 nDeleteSubObjectOid) {
            // Single slots and collections are tested in a fixed interleaved order, and the first
            // owner of the OID wins with an immediate true. Only the custom hook at the end can
            // make the result false. The cast to IObject reads OID_Long through the interface, and
            // the null test comes first so that empty slots are skipped.
            if (((this._fieldBoardDIB != null) 
                        && (((IObject)(this._fieldBoardDIB)).OID_Long == nDeleteSubObjectOid))) {
                // The sub-object is removed from ServerParentNamed while the field still holds it.
                // Clearing the field first would leave nothing to pass to RemoveSubObject. When
                // there is no named server parent, only the local slot is cleared.
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldBoardDIB);
                }
                // Setting the slot to null, rather than leaving a stale object, lets a later
                // create notification for the same association refill it, because
                // ProcessCreateNotification accepts a null slot.
                this._fieldBoardDIB = null;
                return true;
            }
            // Each collection reports whether it owned the OID. A true result stops the search, so
            // later fields are never examined for the same OID.
            if (this._fieldChildPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            // For an OID matching the fiducial list, the BoardDIB test fails, ChildPanels returns
            // false, and this branch detaches the list and returns true.
            if (((this._fieldFiducialList != null) 
                        && (((IObject)(this._fieldFiducialList)).OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldFiducialList);
                }
                this._fieldFiducialList = null;
                return true;
            }
            if (((this._fieldInkSpotList != null) 
                        && (((IObject)(this._fieldInkSpotList)).OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldInkSpotList);
                }
                this._fieldInkSpotList = null;
                return true;
            }
            // A collection is searched even when every single slot before it is null. The
            // collection itself must not be null, or this call throws.
            if (this._fieldBarcodes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (((this._fieldGerberData != null) 
                        && (((IObject)(this._fieldGerberData)).OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldGerberData);
                }
                this._fieldGerberData = null;
                return true;
            }
            if (this._fieldProcessAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            // If _fieldHeightMeasurementPoints and _fieldFiducialList held the same object, the
            // earlier fiducial-list test would match first and only that slot would be cleared.
            if (((this._fieldHeightMeasurementPoints != null) 
                        && (((IObject)(this._fieldHeightMeasurementPoints)).OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldHeightMeasurementPoints);
                }
                this._fieldHeightMeasurementPoints = null;
                return true;
            }
            if (this._fieldVacuumToolList.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (((this._fieldPrecedenceCalculationParameters != null) 
                        && (((IObject)(this._fieldPrecedenceCalculationParameters)).OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldPrecedenceCalculationParameters);
                }
                this._fieldPrecedenceCalculationParameters = null;
                return true;
            }
            if (this._fieldBoardHoles.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            // This is the last built-in slot. The custom hook below is reached only when no field
            // owns the OID.
            if (((this._fieldSpecialBoardHandlingData != null) 
                        && (((IObject)(this._fieldSpecialBoardHandlingData)).OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldSpecialBoardHandlingData);
                }
                this._fieldSpecialBoardHandlingData = null;
                return true;
            }
            // The hook's answer becomes the method's result. For example, an OID 7 owned by no
            // field here returns whatever OnCustomProcessDeleteSubObjectNotification reports.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Used internally to process "update" notifications and delegating those notifications to the right properties.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            // Packets are applied one at a time in the order they are listed. Each packet carries
            // its own version number, which is handed to the update helper together with the
            // value.
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                System.Int32 nNewVersionNumber = updatePacket.Version;
                // The property id picks the target field, and NewValue is cast to that field's
                // type. A value of another runtime type throws InvalidCastException, and a null
                // value for a Double, Boolean or Int32 field throws NullReferenceException when
                // unboxed. Either way, the remaining packets are not applied.
                switch (((Proxy.Types.PropertyId)(updatePacket.PropertyId_Int))) {
                    case Proxy.Types.PropertyId.BoardSide_BoardDIB:
                        // Sub-object properties go through the same SetVersionAndUpdate helper as
                        // scalars. The whole object reference is replaced, with no OID-0 test like
                        // the one in ProcessCreateNotification.
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_BoardDIB, nNewVersionNumber, ref this._fieldBoardDIB, ((Proxy.Business.Objects.BoardDIB)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_FiducialList:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_FiducialList, nNewVersionNumber, ref this._fieldFiducialList, ((Proxy.Business.Objects.FiducialList)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_InkSpotList:
                        // The InkSpotList value is cast to FiducialList to match the field's
                        // declared type.
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_InkSpotList, nNewVersionNumber, ref this._fieldInkSpotList, ((Proxy.Business.Objects.FiducialList)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_OffsetZeroPointX:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_OffsetZeroPointX, nNewVersionNumber, ref this._fieldOffsetZeroPointX, ((System.Double)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_OffsetZeroPointY:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_OffsetZeroPointY, nNewVersionNumber, ref this._fieldOffsetZeroPointY, ((System.Double)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_Omit:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_Omit, nNewVersionNumber, ref this._fieldOmit, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_Color:
                        // Color is read from the packet's ColorValue rather than NewValue and
                        // assigned directly. No version number is recorded for it, and
                        // nNewVersionNumber is not used in this case.
                        this._fieldColor = updatePacket.ColorValue;
                        break;
                    case Proxy.Types.PropertyId.BoardSide_CoordSys:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_CoordSys, nNewVersionNumber, ref this._fieldCoordSys, ((Proxy.Business.Types.CoordSys)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_Standoff:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_Standoff, nNewVersionNumber, ref this._fieldStandoff, ((System.Double)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_PrintFrontLimit:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_PrintFrontLimit, nNewVersionNumber, ref this._fieldPrintFrontLimit, ((System.Double)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_PrintRearLimit:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_PrintRearLimit, nNewVersionNumber, ref this._fieldPrintRearLimit, ((System.Double)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_GlobalInkSpotRef:
                        // String properties are cast from NewValue. A null value is a valid cast
                        // result here, unlike the value-type cases, and is passed on to
                        // SetVersionAndUpdate.
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_GlobalInkSpotRef, nNewVersionNumber, ref this._fieldGlobalInkSpotRef, ((System.String)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_Transparent:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_Transparent, nNewVersionNumber, ref this._fieldTransparent, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_DefaultBoardOrientation:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_DefaultBoardOrientation, nNewVersionNumber, ref this._fieldDefaultBoardOrientation, ((Proxy.Business.Types.BoardOrientation)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_GlobalDetectionInkSpotRef:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_GlobalDetectionInkSpotRef, nNewVersionNumber, ref this._fieldGlobalDetectionInkSpotRef, ((System.String)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_InterferingEdgeZ:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_InterferingEdgeZ, nNewVersionNumber, ref this._fieldInterferingEdgeZ, ((System.Double)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_GerberData:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_GerberData, nNewVersionNumber, ref this._fieldGerberData, ((Proxy.Business.Objects.GerberData)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_UseExtendedFiducialSet:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_UseExtendedFiducialSet, nNewVersionNumber, ref this._fieldUseExtendedFiducialSet, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_SupportPinListRef:
                        // Reference properties arrive as an Int64 OID, not as an object.
                        // SetVersionAndUpdateReference gets the cached object field by ref, but
                        // gets the id field by value, so the helper cannot reassign
                        // _fieldSupportPinListId itself.
                        this.SetVersionAndUpdateReference(Proxy.Types.PropertyId.BoardSide_SupportPinListRef, nNewVersionNumber, ref this._fieldSupportPinList, this._fieldSupportPinListId, ((System.Int64)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_UseCustomWarpage:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_UseCustomWarpage, nNewVersionNumber, ref this._fieldUseCustomWarpage, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_WarpageMaximum:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_WarpageMaximum, nNewVersionNumber, ref this._fieldWarpageMaximum, ((System.Double)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_ComponentShortageTracking:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_ComponentShortageTracking, nNewVersionNumber, ref this._fieldComponentShortageTracking, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_BoardGrouping:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_BoardGrouping, nNewVersionNumber, ref this._fieldBoardGrouping, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_ProductGroupName:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_ProductGroupName, nNewVersionNumber, ref this._fieldProductGroupName, ((System.String)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_GroupGuid:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_GroupGuid, nNewVersionNumber, ref this._fieldGroupGuid, ((System.String)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_CorrectionMethod:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_CorrectionMethod, nNewVersionNumber, ref this._fieldCorrectionMethod, ((Proxy.Business.Types.PositionCorrectionMethod)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_ProductionSequence:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_ProductionSequence, nNewVersionNumber, ref this._fieldProductionSequence, ((Proxy.Business.Types.BoardSideProductionSequence)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_CountAsAssembledPCB:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_CountAsAssembledPCB, nNewVersionNumber, ref this._fieldCountAsAssembledPCB, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_BoardWeightClass:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_BoardWeightClass, nNewVersionNumber, ref this._fieldBoardWeightClass, ((Proxy.Business.Types.BoardWeightClass)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_FiducialMeasurementExpirationTime:
                        // The expiration time is an Int32. A boxed Int64 or Double in NewValue
                        // would fail this unboxing cast, even if the number would fit.
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_FiducialMeasurementExpirationTime, nNewVersionNumber, ref this._fieldFiducialMeasurementExpirationTime, ((System.Int32)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide, nNewVersionNumber, ref this._fieldBarcodeLocatedOnTheOtherSide, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_HeightMeasurementPoints:
                        // HeightMeasurementPoints is cast to FiducialList, consistent with how
                        // ProcessCreateNotification creates it.
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_HeightMeasurementPoints, nNewVersionNumber, ref this._fieldHeightMeasurementPoints, ((Proxy.Business.Objects.FiducialList)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints, nNewVersionNumber, ref this._fieldEnforceMeasureOfHeightMeasurementPoints, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode, nNewVersionNumber, ref this._fieldDualGantryAlignmentPositionCorrectionMode, ((Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_VariantSpecificStencilImageRef:
                        // The same reference pattern is used: the OID goes to
                        // SetVersionAndUpdateReference with the cached stencil-image field by ref
                        // and its id field by value.
                        this.SetVersionAndUpdateReference(Proxy.Types.PropertyId.BoardSide_VariantSpecificStencilImageRef, nNewVersionNumber, ref this._fieldVariantSpecificStencilImage, this._fieldVariantSpecificStencilImageId, ((System.Int64)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_UseCustomVacuumToolingDelayTime:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_UseCustomVacuumToolingDelayTime, nNewVersionNumber, ref this._fieldUseCustomVacuumToolingDelayTime, ((System.Boolean)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_ConveyorSupportToolRef:
                        // The conveyor support tool is handled as a reference by OID. Its mode,
                        // further down, is a plain Int32 property updated by value.
                        this.SetVersionAndUpdateReference(Proxy.Types.PropertyId.BoardSide_ConveyorSupportToolRef, nNewVersionNumber, ref this._fieldConveyorSupportTool, this._fieldConveyorSupportToolId, ((System.Int64)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_CustomVacuumToolingDelayTime:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_CustomVacuumToolingDelayTime, nNewVersionNumber, ref this._fieldCustomVacuumToolingDelayTime, ((System.Int32)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_ConveyorSupportToolMode:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_ConveyorSupportToolMode, nNewVersionNumber, ref this._fieldConveyorSupportToolMode, ((System.Int32)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_PrecedenceCalculationParameters:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_PrecedenceCalculationParameters, nNewVersionNumber, ref this._fieldPrecedenceCalculationParameters, ((Proxy.Business.Objects.PrecedenceCalculationParameters)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_SpecialBoardHandlingData:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_SpecialBoardHandlingData, nNewVersionNumber, ref this._fieldSpecialBoardHandlingData, ((Proxy.Business.Objects.SpecialBoardHandlingData)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_Name:
                        this.SetVersionAndUpdate(Proxy.Types.PropertyId.BoardSide_Name, nNewVersionNumber, ref this._fieldName, ((System.String)(updatePacket.NewValue)));
                        break;
                    case Proxy.Types.PropertyId.BoardSide_PlacementListRef:
                        // The placement list is also a reference property, resolved from its Int64
                        // OID through the same helper.
                        this.SetVersionAndUpdateReference(Proxy.Types.PropertyId.BoardSide_PlacementListRef, nNewVersionNumber, ref this._fieldPlacementList, this._fieldPlacementListId, ((System.Int64)(updatePacket.NewValue)));
                        break;
                    // Unknown property ids are passed packet by packet to
                    // OnCustomProcessUpdateNotification. A notification that mixes known and
                    // unknown ids is therefore split between this switch and the hook.
                    default:
                        this.OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Utility method for finding deep sub-objects
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(System.Int32 nOid) {
            // The Int32 OID is widened to Int64, which never changes its value, so the result
            // matches the long overload. Negative ids stay negative.
            return this.FindObject(((System.Int64)(nOid)));
        }
        
        /// <summary>
        /// Utility method for finding deep sub-objects
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(System.Int64 nOid) {
            // The result starts as null so that the finally block can tell a hit from a miss,
            // including when the lookup throws before assigning it.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;
            // Only the start message is guarded by IsDebugEnabled. The found and not-found
            // messages in the finally block are written without that check.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting BoardSide[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try {
                // InternalFindObject does the actual search, and this method only adds logging
                // around it.
                objFoundObject = this.InternalFindObject(nOid);
            } catch (System.Exception exc) {
                // The exception is logged at Error level and rethrown with a bare throw, which
                // keeps its original stack trace for the caller.
                Logger.DoLog("BoardSide.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            } finally {
                // The finally block runs after the catch as well, so a lookup that throws also
                // logs "did not find Object", since objFoundObject is still null then.
                if ((objFoundObject != null)) {
                    // In this format string, {0} is the OID searched for, {1} is the found
                    // object's type name, and {2} is this BoardSide's own OID.
                    Logger.DoLog("BoardSide[{2}].FindObject({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, this.OID_Long);
                }
                else {
                    Logger.DoLog("BoardSide[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return objFoundObject;
        }
        
        /// <summary>
        /// Utility method for finding deep sub-objects
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(System.Int32 nOid) {
            // This has the same lossless int-to-long widening as the shallow FindObject overload.
            return this.FindObjectDeep(((System.Int64)(nOid)));
        }
        
        /// <summary>
        /// Utility method for finding deep sub-objects
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(System.Int64 nOid) {
            // The context scope named "FindObjectDeep" is created before any logging. The outer
            // try/finally disposes it on every exit path, including a rethrown exception.
            Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope _proxy_context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep");
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;
                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting BoardSide[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }
                try {
                    // InternalFindObjectDeep performs the search. The logging around it mirrors
                    // FindObject, apart from the method name in the messages.
                    objFoundObject = this.InternalFindObjectDeep(nOid);
                } catch (System.Exception exc) {
                    Logger.DoLog("BoardSide.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                } finally {
                    if ((objFoundObject != null)) {
                        Logger.DoLog("BoardSide[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, this.OID_Long);
                    }
                    else {
                        Logger.DoLog("BoardSide[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }
                // The returned value may be null. Callers must handle a miss, because no exception
                // is raised when nothing is found.
                return objFoundObject;
            }
            finally {
                // The outer finally runs after the inner one, so the found or not-found message is
                // logged while the scope is still open.
                _proxy_context.Dispose();
            }
        }
    }
}
