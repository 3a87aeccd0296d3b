/*
 * Keeps a component proxy in step with server-side changes and wraps its object lookups with
 * logging. Incoming notifications are routed by their association or property id:
 * collection-valued associations go to the matching collection field's own handler, single-valued
 * sub-objects and plain values are stored in the backing fields, and ids not listed go to the
 * OnCustom… hooks. Create, delete and update handlers all work on the same backing fields, and
 * delete also detaches the removed object from ServerParentNamed when one is set. The Find… and
 * GetChild… methods pass the work to Internal… counterparts and add start, result and error
 * logging, rethrowing any exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Common.Exceptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Fields;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Provider;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.AssociationCreator;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.FieldProvider;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataElements;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.CommonObjectProperties;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Fields;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.ProcessSettings;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Results;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Runtime.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Business.Objects.Component
    /// </summary>
    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase, IProxy
    {
        /// <summary>
        /// Looks up the remote channel for this component from SessionManager, using the contract
        /// name "IComponent" and the current SessionInstance. Each call asks SessionManager again
        /// rather than keeping the result in a field.
        /// </summary>
        private IComponent GetChannel()
        {
            return SessionManager.GetChannel<IComponent>("IComponent", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation, so the channel is reached only through an IProxy
        /// reference; it returns the same object as GetChannel, typed as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Process create sub object notifications.
        /// </summary>
        /// <param name="notificationCreate">A <see cref="NotificationCreateSubObject"/>.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The integer association id from the notification is cast to AssociationId; any value
            // with no case below, including ids unknown to the enum, falls through to the default
            // branch.
            switch ((AssociationId) notificationCreate.AID_Int)
            {
                // Collection-valued association: the barcodes collection field handles the
                // notification itself, so this method adds no bookkeeping of its own for it.
                case AssociationId.Component_m_spBarcodes:
                    _fieldBarcodes.ProcessCreateNotification(notificationCreate);
                    break;

                case AssociationId.Component_m_spReserveTypes:
                    _fieldReserveTypes.ProcessCreateNotification(notificationCreate);
                    break;

                case AssociationId.Component_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;

                case AssociationId.Component_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;

                case AssociationId.Component_m_spAlternativeComponentShapeDefinitions:
                    // Single-valued sub-object: a new instance is fetched or created only when the
                    // field is empty or still holds an object whose OID is 0. If the field already
                    // holds an object with, say, OID 42, a repeat create notification leaves it
                    // unchanged.
                    if (_fieldAlternativeComponentShapeDefinitions == null || _fieldAlternativeComponentShapeDefinitions.OID_Long == 0)
                    {
                        _fieldAlternativeComponentShapeDefinitions = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AlternativeComponentShapeDefinitions>(SessionInstance, notificationCreate, this);
                    }
                    break;

                case AssociationId.Component_m_spElectricalEntity:
                    // Same rule as above: an existing ElectricalEntity with a nonzero OID is kept
                    // and not replaced.
                    if (_fieldElectricalEntity == null || _fieldElectricalEntity.OID_Long == 0)
                    {
                        _fieldElectricalEntity = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ElectricalEntity>(SessionInstance, notificationCreate, this);
                    }
                    break;

                case AssociationId.Component_m_spElectricalVerificationHandling:
                    // Same guarded create as the other single-valued sub-objects, here for the
                    // electrical verification handling.
                    if (_fieldElectricalVerificationHandling == null || _fieldElectricalVerificationHandling.OID_Long == 0)
                    {
                        _fieldElectricalVerificationHandling = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ElectricalVerificationHandling>(SessionInstance, notificationCreate, this);
                    }
                    break;

                case AssociationId.Component_m_spFrontBacksideOffsetMeasurement:
                    // Guarded create for the front/backside offset measurement; a field holding a
                    // nonzero OID is left as it is.
                    if (_fieldFrontBacksideOffsetMeasurement == null || _fieldFrontBacksideOffsetMeasurement.OID_Long == 0)
                    {
                        _fieldFrontBacksideOffsetMeasurement = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FrontBacksideOffsetMeasurement>(SessionInstance, notificationCreate, this);
                    }
                    break;

                case AssociationId.Component_m_spCrackedDieInspection:
                    // Guarded create for the cracked-die inspection sub-object, following the same
                    // null-or-OID-0 rule.
                    if (_fieldCrackedDieInspection == null || _fieldCrackedDieInspection.OID_Long == 0)
                    {
                        _fieldCrackedDieInspection = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<CrackedDieInspection>(SessionInstance, notificationCreate, this);
                    }
                    break;

                case AssociationId.Component_m_spIndividualPickupRejectRateHandling:
                    // The field for the individual pickup reject rate handling holds a
                    // PickupRejectRateHandling instance, so that is the type requested here.
                    if (_fieldIndividualPickupRejectRateHandling == null || _fieldIndividualPickupRejectRateHandling.OID_Long == 0)
                    {
                        _fieldIndividualPickupRejectRateHandling = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PickupRejectRateHandling>(SessionInstance, notificationCreate, this);
                    }
                    break;

                case AssociationId.Component_m_spAutomaticOrientationCheckSettings:
                    // The automatic orientation check settings are stored as a PeriodSettings
                    // instance, so that type is created here.
                    if (_fieldAutomaticOrientationCheckSettings == null || _fieldAutomaticOrientationCheckSettings.OID_Long == 0)
                    {
                        _fieldAutomaticOrientationCheckSettings = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PeriodSettings>(SessionInstance, notificationCreate, this);
                    }
                    break;

                case AssociationId.Component_m_spAdditionalProcessingSteps:
                    // Additional processing steps is a collection field like barcodes, so its own
                    // handler takes the notification.
                    _fieldAdditionalProcessingSteps.ProcessCreateNotification(notificationCreate);
                    break;

                // Associations this method does not list are passed on unchanged to the custom
                // hook.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Process delete sub object notifications.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">A <see cref="long"/>.</param>
        /// <returns>true, if succeeded.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Each candidate is checked in a fixed order and the first match returns true. An OID
            // is therefore removed from at most one place, and the custom hook at the end is
            // reached only when nothing here matched.
            if (_fieldBarcodes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            if (_fieldReserveTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            // Single-valued reference: a null field is skipped, because it cannot match any OID.
            if (_fieldDefaultReserveType != null)
            {
                if (_fieldDefaultReserveType.OID_Long == nDeleteSubObjectOid)
                {
                    // The removed object is detached from the named parent only when there is one;
                    // the local field is cleared in either case.
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldDefaultReserveType);
                    }
                    // Clearing the field means a later create notification for the same
                    // association passes the null-or-OID-0 guard and builds a new instance.
                    _fieldDefaultReserveType = null;
                    return true;
                }
            }

            // Comments and external links collections check their own members for the OID.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            // This block and the ones after it repeat the same pattern for each single-valued
            // sub-object: match the OID, detach it from ServerParentNamed if one is set, clear the
            // field, then report success.
            if (_fieldAlternativeComponentShapeDefinitions != null)
            {
                if (_fieldAlternativeComponentShapeDefinitions.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldAlternativeComponentShapeDefinitions);
                    }
                    _fieldAlternativeComponentShapeDefinitions = null;
                    return true;
                }
            }

            if (_fieldElectricalEntity != null)
            {
                if (_fieldElectricalEntity.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldElectricalEntity);
                    }
                    _fieldElectricalEntity = null;
                    return true;
                }
            }

            if (_fieldElectricalVerificationHandling != null)
            {
                if (_fieldElectricalVerificationHandling.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldElectricalVerificationHandling);
                    }
                    _fieldElectricalVerificationHandling = null;
                    return true;
                }
            }

            if (_fieldFrontBacksideOffsetMeasurement != null)
            {
                if (_fieldFrontBacksideOffsetMeasurement.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldFrontBacksideOffsetMeasurement);
                    }
                    _fieldFrontBacksideOffsetMeasurement = null;
                    return true;
                }
            }

            if (_fieldCrackedDieInspection != null)
            {
                if (_fieldCrackedDieInspection.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldCrackedDieInspection);
                    }
                    _fieldCrackedDieInspection = null;
                    return true;
                }
            }

            if (_fieldIndividualPickupRejectRateHandling != null)
            {
                if (_fieldIndividualPickupRejectRateHandling.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldIndividualPickupRejectRateHandling);
                    }
                    _fieldIndividualPickupRejectRateHandling = null;
                    return true;
                }
            }

            if (_fieldAutomaticOrientationCheckSettings != null)
            {
                if (_fieldAutomaticOrientationCheckSettings.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldAutomaticOrientationCheckSettings);
                    }
                    _fieldAutomaticOrientationCheckSettings = null;
                    return true;
                }
            }

            // The additional processing steps collection is checked after all single-valued
            // sub-objects, so a sub-object above with the same OID would win.
            if (_fieldAdditionalProcessingSteps.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;

            // The effective default reserve and feeder types, and the default feeder type, can be
            // removed here although the create handler has no case for them.
            if (_fieldEffectiveDefaultReserveType != null)
            {
                if (_fieldEffectiveDefaultReserveType.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldEffectiveDefaultReserveType);
                    }
                    _fieldEffectiveDefaultReserveType = null;
                    return true;
                }
            }

            if (_fieldEffectiveDefaultFeederType != null)
            {
                if (_fieldEffectiveDefaultFeederType.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldEffectiveDefaultFeederType);
                    }
                    _fieldEffectiveDefaultFeederType = null;
                    return true;
                }
            }

            if (_fieldDefaultFeederType != null)
            {
                if (_fieldDefaultFeederType.OID_Long == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
                    }
                    _fieldDefaultFeederType = null;
                    return true;
                }
            }


            // With no match among this component's own fields, the custom hook decides the result,
            // including returning false.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process update notifications.
        /// </summary>
        /// <param name="notificationUpdate">A <see cref="NotificationUpdate"/>.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive, so when one notification holds two
            // packets for the same property, the later packet is applied last.
            foreach (NotificationUpdatePacket oPacket in notificationUpdate.Packets)
            {
                // Every update passes the packet's version, along with the property id, to the
                // SetVersion… helper.
                int nVersion = oPacket.Version;
                // The integer property id is cast to PropertyId; ids without a case go to the
                // default branch.
                switch ((PropertyId) oPacket.PropertyId_Int)
                {
                    case PropertyId.Component_ActionProperties:
                        // NewValue is an object, and casts such as (int) unbox it. The boxed value
                        // must be exactly that type, or an InvalidCastException is thrown; a boxed
                        // long, for example, cannot be unboxed as int.
                        SetVersionAndUpdate(PropertyId.Component_ActionProperties, nVersion, ref this._fieldActionProperties, (int) oPacket.NewValue);
                        break;

                    case PropertyId.Component_MaxSetupCount:
                        SetVersionAndUpdate(PropertyId.Component_MaxSetupCount, nVersion, ref this._fieldMaxSetupCount, (int) oPacket.NewValue);
                        break;

                    case PropertyId.Component_ComponentsPerReel:
                        SetVersionAndUpdate(PropertyId.Component_ComponentsPerReel, nVersion, ref this._fieldComponentsPerReel, (int) oPacket.NewValue);
                        break;

                    case PropertyId.Component_ValidationMode:
                        // Enum properties such as ValidationMode are unboxed directly to the enum
                        // type; a boxed value of the enum's underlying integer type also unboxes.
                        SetVersionAndUpdate(PropertyId.Component_ValidationMode, nVersion, ref this._fieldValidationMode, (ValidationMode) oPacket.NewValue);
                        break;

                    case PropertyId.Component_RejectFeeder:
                        // Boolean flags are unboxed from the packet value with (bool), so the
                        // packet must carry a boxed bool.
                        SetVersionAndUpdate(PropertyId.Component_RejectFeeder, nVersion, ref this._fieldRejectFeeder, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_DippingActive:
                        SetVersionAndUpdate(PropertyId.Component_DippingActive, nVersion, ref this._fieldDippingActive, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_NumberOfRepicks:
                        SetVersionAndUpdate(PropertyId.Component_NumberOfRepicks, nVersion, ref this._fieldNumberOfRepicks, (int) oPacket.NewValue);
                        break;

                    case PropertyId.Component_DefaultReserveTypeRef:
                        // The default reserve type arrives as a long OID and is resolved through
                        // SetVersionAndUpdateInterface rather than being stored as a value.
                        SetVersionAndUpdateInterface(PropertyId.Component_DefaultReserveTypeRef, nVersion, ref this._fieldDefaultReserveType, (long) oPacket.NewValue);
                        break;

                    case PropertyId.Component_Pitch:
                        SetVersionAndUpdate(PropertyId.Component_Pitch, nVersion, ref this._fieldPitch, (int) oPacket.NewValue);
                        break;

                    case PropertyId.Component_ComponentType:
                        SetVersionAndUpdate(PropertyId.Component_ComponentType, nVersion, ref this._fieldComponentType, (ComponentType) oPacket.NewValue);
                        break;

                    case PropertyId.Component_ShortageTracking:
                        SetVersionAndUpdate(PropertyId.Component_ShortageTracking, nVersion, ref this._fieldShortageTracking, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_OrientationCheckByOperator:
                        SetVersionAndUpdate(PropertyId.Component_OrientationCheckByOperator, nVersion, ref this._fieldOrientationCheckByOperator, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_MeasurePickupPositionPerPick:
                        SetVersionAndUpdate(PropertyId.Component_MeasurePickupPositionPerPick, nVersion, ref this._fieldMeasurePickupPositionPerPick, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_ScanIndividualBarcode:
                        SetVersionAndUpdate(PropertyId.Component_ScanIndividualBarcode, nVersion, ref this._fieldScanIndividualBarcode, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_AlternativeComponentShapeDefinitions:
                        // Sub-object properties carry the object itself, which is cast straight to
                        // the field's type; a null NewValue passes this reference cast.
                        SetVersionAndUpdate(PropertyId.Component_AlternativeComponentShapeDefinitions, nVersion, ref this._fieldAlternativeComponentShapeDefinitions, (AlternativeComponentShapeDefinitions) oPacket.NewValue);
                        break;

                    case PropertyId.Component_ElectricalEntity:
                        SetVersionAndUpdate(PropertyId.Component_ElectricalEntity, nVersion, ref this._fieldElectricalEntity, (ElectricalEntity) oPacket.NewValue);
                        break;

                    case PropertyId.Component_ElectricalVerificationHandling:
                        SetVersionAndUpdate(PropertyId.Component_ElectricalVerificationHandling, nVersion, ref this._fieldElectricalVerificationHandling, (ElectricalVerificationHandling) oPacket.NewValue);
                        break;

                    case PropertyId.Component_VerifyElectrical:
                        SetVersionAndUpdate(PropertyId.Component_VerifyElectrical, nVersion, ref this._fieldVerifyElectrical, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_FrontBacksideOffsetMeasurement:
                        SetVersionAndUpdate(PropertyId.Component_FrontBacksideOffsetMeasurement, nVersion, ref this._fieldFrontBacksideOffsetMeasurement, (FrontBacksideOffsetMeasurement) oPacket.NewValue);
                        break;

                    case PropertyId.Component_CrackedDieInspection:
                        SetVersionAndUpdate(PropertyId.Component_CrackedDieInspection, nVersion, ref this._fieldCrackedDieInspection, (CrackedDieInspection) oPacket.NewValue);
                        break;

                    case PropertyId.Component_AlternativeTrackHandling:
                        SetVersionAndUpdate(PropertyId.Component_AlternativeTrackHandling, nVersion, ref this._fieldAlternativeTrackHandling, (AlternativeTrackHandling) oPacket.NewValue);
                        break;

                    case PropertyId.Component_ScanIndividualBarcodeOnBottom:
                        SetVersionAndUpdate(PropertyId.Component_ScanIndividualBarcodeOnBottom, nVersion, ref this._fieldScanIndividualBarcodeOnBottom, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_IndividualPickupRejectRateHandling:
                        // As in the create handler, this property's field holds a
                        // PickupRejectRateHandling.
                        SetVersionAndUpdate(PropertyId.Component_IndividualPickupRejectRateHandling, nVersion, ref this._fieldIndividualPickupRejectRateHandling, (PickupRejectRateHandling) oPacket.NewValue);
                        break;

                    case PropertyId.Component_AutomaticPitchLearning:
                        SetVersionAndUpdate(PropertyId.Component_AutomaticPitchLearning, nVersion, ref this._fieldAutomaticPitchLearning, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_AutomaticPitchLearningCycle:
                        SetVersionAndUpdate(PropertyId.Component_AutomaticPitchLearningCycle, nVersion, ref this._fieldAutomaticPitchLearningCycle, (int) oPacket.NewValue);
                        break;

                    case PropertyId.Component_AutomaticOrientationCheckSettings:
                        // The orientation check settings field holds a PeriodSettings, so the
                        // packet value is cast to that type.
                        SetVersionAndUpdate(PropertyId.Component_AutomaticOrientationCheckSettings, nVersion, ref this._fieldAutomaticOrientationCheckSettings, (PeriodSettings) oPacket.NewValue);
                        break;

                    case PropertyId.Component_PrePickMeasurementErrorBehavior:
                        SetVersionAndUpdate(PropertyId.Component_PrePickMeasurementErrorBehavior, nVersion, ref this._fieldPrePickMeasurementErrorBehavior, (PrePickMeasurementErrorBehavior) oPacket.NewValue);
                        break;

                    case PropertyId.Component_IndividualBarcodeVerification:
                        SetVersionAndUpdate(PropertyId.Component_IndividualBarcodeVerification, nVersion, ref this._fieldIndividualBarcodeVerification, (bool) oPacket.NewValue);
                        break;

                    case PropertyId.Component_ComponentShapeRef:
                        // The component shape is a reference: besides the new long OID, the helper
                        // receives the current shape field by ref and the stored shape id.
                        SetVersionAndUpdateReference(PropertyId.Component_ComponentShapeRef, nVersion, ref this._fieldComponentShape, this._fieldComponentShapeId, (long) oPacket.NewValue);
                        break;

                    case PropertyId.Component_OrientationCheckMode:
                        SetVersionAndUpdate(PropertyId.Component_OrientationCheckMode, nVersion, ref this._fieldOrientationCheckMode, (ActivationMode) oPacket.NewValue);
                        break;

                    default:
                        // Unknown properties are handed to the custom hook one packet at a time,
                        // while the other packets in the same notification are still processed.
                        OnCustomProcessUpdateNotification(oPacket);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds an IObject recursively starting from this object.
        /// </summary>
        /// <param name="nOid">A <see cref="System.Int32" />.</param>
        /// <returns>The requested <see cref="IObject"/> or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // An int widens to long without loss, so every int OID, negative ones included,
            // reaches the long overload unchanged.
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Finds an IObject recursively starting from this object.
        /// </summary>
        /// <param name="nOid">A <see cref="System.Int64" />.</param>
        /// <returns>The requested <see cref="IObject"/> or null if not found.</returns>
        public override IObject FindObject(long nOid)
        {
            // Declared before the try so the finally block can read it to log the outcome.
            IObject oObject = null;

            // Only the start message is guarded by IsDebugEnabled; the result messages in the
            // finally block are written without this check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                // InternalFindObject does the search; this method only adds logging around it.
                oObject = InternalFindObject(nOid);
                return oObject;
            }
            catch (Exception ExceptionInstance)
            {
                // The exception is logged at Error level and rethrown with a bare throw, which
                // keeps the original stack trace for the caller.
                Logger.DoLog("Component.FindObject(): Got exception!",
                             Logger.LogLevel.Error, ExceptionInstance);
                throw;
            }
            finally
            {
                // The finally block also runs after an exception; oObject is still null then, so
                // the "did not find" message is written as well as the error.
                if (oObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, oObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Looks for an object and its subobjects defined by its OID.
        /// </summary>
        /// <param name="nOid">A <see cref="int" />.</param>
        /// <returns>The requested <see cref="IObject"/> or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Looks for an object and its subobjects defined by its OID.
        /// </summary>
        /// <param name="nOid">A <see cref="long" />.</param>
        /// <returns>The requested <see cref="IObject"/> or null if not found.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // The scope is created with using, so it is disposed when the block exits, including
            // when the exception is rethrown.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                // Kept outside the try so the finally block can log whether a match was found.
                IObject oObject = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }

                try
                {
                    // InternalFindObjectDeep does the search; the logging and rethrow here work
                    // the same way as in FindObject.
                    oObject = InternalFindObjectDeep(nOid);
                    return oObject;
                }
                catch (Exception ExceptionInstance)
                {
                    Logger.DoLog("Component.FindObjectDeep(): Got exception!",
                                 Logger.LogLevel.Error, ExceptionInstance);
                    throw;
                }
                finally
                {
                    // After a failure oObject is still null, so both the error message and the
                    // "did not find" message appear in the log.
                    if (oObject != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, oObject.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Provides a list of child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">A <see cref="System.Boolean" />.</param>
        /// <param name="nHierarchyLevel">A <see cref="System.Int32" />.</param>
        /// <param name="dictServerObjects">A <see cref="Dictionary&lt;ServerObjectBase, System.Int32&gt;" />.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // As in FindObjectDeep, the scope wraps the whole method and is disposed on every exit
            // path.
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The argument is checked before the try, so a null dictionary throws
                // ArgumentNullException without the error log entry or the completion message.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                }

                try
                {
                    // Results are added to the caller's dictionary, which maps each server object
                    // to an int; the loaded-only flag and the hierarchy level are passed on
                    // unchanged.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ExceptionInstance)
                {
                    Logger.DoLog("Component.GetChildServerObjects(): Got exception!",
                                 Logger.LogLevel.Error, ExceptionInstance);
                    throw;
                }
                finally
                {
                    // The count reported is the size of the whole dictionary, so entries already
                    // present before the call are counted too. For example, a dictionary holding 3
                    // entries that gains 2 is logged as returning 5 objects.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                                 bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Provides a list of child sub objects.
        /// </summary>
        /// <param name="childObjects">A <see cref="List&lt;IObject&gt;" />.</param><exception cref="System.ArgumentNullException">Thrown if childObjects is null.</exception>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike GetChildServerObjects there is no scope or start/finish logging here; only
            // the null check and the error log remain.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                // Child sub-objects are appended to the caller's list by
                // InternalGetChildSubObjects.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ExceptionInstance)
            {
                // Failures are logged at Error level and rethrown unchanged to the caller.
                Logger.DoLog("Component.GetChildSubObjects(): Got exception!",
                             Logger.LogLevel.Error, ExceptionInstance);
                throw;
            }
        }

        /// <summary>
        /// Finds the server object with the given id in the hierarchy of server objects.
        /// </summary>
        /// <param name="nServerObjectId">A <see cref="int" />.</param>
        /// <returns>The server object or null, if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and forwards it to the long overload; every int value
            // converts without loss.
            return FindServerObject((long) nServerObjectId);
        }
    }
}
