/*
 * Implements undo and OID lookup for the Component server object. IUndo.Undo reads the first entry
 * of an undo operation and swaps the entry's value into the matching field. It then writes the
 * replaced value back into the entry, so undoing the same entry again puts the earlier value back.
 * The default reserve type and the automatic orientation check settings are detached from and
 * attached to this component's parent link and sub-object cache as they are swapped, while the
 * component shape is tracked only through its coupler id. The find methods check this object
 * first, then its child fields in a fixed order, and finally fall back to the
 * OnInternalFindObjectDeep and OnInternalFindServerObject hooks; the int overloads only widen the
 * OID to long.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Callbacks;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DAO;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Result;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.PerformanceObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Parameters;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.TClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.PassThrough;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Runtime.Client;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utils;
using Cyretix.As.Oib.BaseClasses.Proxy.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Internals.Properties;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Runtime.Client.LocalConnection;
using Cyretix.As.Oib.SiplacePro.Proxy.Internals.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Performance;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Component
    /// <summary>
    /// Code behind for Component.
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")] 
    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase, IUndo
    {
        /// <summary>
        /// Specialized method to undo changes.
        /// </summary>
        /// <param name="operation">Stores the changes to undo</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the entry at index 0 of the operation is read. Its Id chooses the field to
            // swap, and its Value holds the value to restore.
            UndoProperty current = operation[0];
            PropertyId id = current.Id;
            // undoValue starts as the value to restore. In every typed case below it ends as the
            // value the field held before this call, and that value is written back into the entry
            // at the end.
            object undoValue = current.Value;
        
            // Each case follows the same four steps: log, remember the current field value, assign
            // the cast undo value, then put the remembered value into undoValue. For example, if
            // _fieldPitch is 8 and the entry holds 4, the field becomes 4 and the entry becomes 8,
            // so applying the same entry again restores 8.
            switch(id)
            {
        	    case PropertyId.Component_ActionProperties:
                {
    			    // The log is written before the field changes, so it records the value being
    			    // undone next to the value that will replace it.
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldActionProperties + "] Orig Value = [" + undoValue + "].", "Undo");
				    int _fieldOrgValue__ = _fieldActionProperties;
				    // The unboxing cast requires the entry to hold a boxed int. A null or a value
				    // of another type throws before the assignment, which leaves the field
				    // unchanged.
				    _fieldActionProperties = (int)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_MaxSetupCount:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMaxSetupCount + "] Orig Value = [" + undoValue + "].", "Undo");
				    // The old value is kept in a local because the field is overwritten on the
				    // next line. The local's name is reused in every case, which works only
				    // because each case has its own braces.
				    int _fieldOrgValue__ = _fieldMaxSetupCount;
				    _fieldMaxSetupCount = (int)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_ComponentsPerReel:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentsPerReel + "] Orig Value = [" + undoValue + "].", "Undo");
				    int _fieldOrgValue__ = _fieldComponentsPerReel;
				    _fieldComponentsPerReel = (int)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_ValidationMode:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldValidationMode + "] Orig Value = [" + undoValue + "].", "Undo");
				    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode _fieldOrgValue__ = _fieldValidationMode;
				    // Unboxing to the enum type throws on null, so the field is changed only when
				    // the entry holds a usable value.
				    _fieldValidationMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_RejectFeeder:
                {
    			    // Boolean fields are logged through ToString(), which gives "True" or "False"
    			    // in the message.
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldRejectFeeder.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
				    bool _fieldOrgValue__ = _fieldRejectFeeder;
				    // The cast to bool throws on null or on a value of another type, so the field
				    // keeps its value in that case.
				    _fieldRejectFeeder = (bool)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_DippingActive:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDippingActive.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
				    bool _fieldOrgValue__ = _fieldDippingActive;
				    _fieldDippingActive = (bool)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_NumberOfRepicks:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldNumberOfRepicks + "] Orig Value = [" + undoValue + "].", "Undo");
				    int _fieldOrgValue__ = _fieldNumberOfRepicks;
				    _fieldNumberOfRepicks = (int)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_DefaultReserveTypeRef:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDefaultReserveType + "] Orig Value = [" + undoValue + "].", "Undo");
				    // The current default reserve type is detached from this component's
				    // sub-object cache and parent only when it exists and differs from the value
				    // being restored. The != here compares references, because it is applied to
				    // interface-typed operands. When the entry holds the same object, nothing is
				    // detached.
				    if (_fieldDefaultReserveType != null && _fieldDefaultReserveType != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType)undoValue)
				    {
					    ((ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();
				    }
				    // The original reference is remembered before the swap so it can be stored
				    // back into the undo entry.
				    Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType _fieldOrgValue__ = _fieldDefaultReserveType;
				    _fieldDefaultReserveType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType)undoValue;
				    // A restored non-null reserve type is given this component as parent and
				    // registered in its sub-object cache. Restoring null leaves the field empty
				    // with nothing attached. If the same object was restored, these two calls run
				    // again on an object that was never detached.
				    if (_fieldDefaultReserveType != null)
				    {
					    ((ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true);
					    ((ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
				    }
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_Pitch:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPitch + "] Orig Value = [" + undoValue + "].", "Undo");
				    int _fieldOrgValue__ = _fieldPitch;
				    _fieldPitch = (int)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_ComponentType:
                {
    			    // Enum values in the log message are written by name through string
    			    // concatenation.
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentType + "] Orig Value = [" + undoValue + "].", "Undo");
				    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentType _fieldOrgValue__ = _fieldComponentType;
				    _fieldComponentType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentType)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_ShortageTracking:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldShortageTracking.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
				    bool _fieldOrgValue__ = _fieldShortageTracking;
				    _fieldShortageTracking = (bool)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_OrientationCheckByOperator:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOrientationCheckByOperator.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
				    bool _fieldOrgValue__ = _fieldOrientationCheckByOperator;
				    _fieldOrientationCheckByOperator = (bool)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_MeasurePickupPositionPerPick:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMeasurePickupPositionPerPick.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
				    bool _fieldOrgValue__ = _fieldMeasurePickupPositionPerPick;
				    _fieldMeasurePickupPositionPerPick = (bool)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_ScanIndividualBarcode:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldScanIndividualBarcode.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
				    bool _fieldOrgValue__ = _fieldScanIndividualBarcode;
				    _fieldScanIndividualBarcode = (bool)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_VerifyElectrical:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVerifyElectrical.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
				    bool _fieldOrgValue__ = _fieldVerifyElectrical;
				    _fieldVerifyElectrical = (bool)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_AlternativeTrackHandling:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAlternativeTrackHandling + "] Orig Value = [" + undoValue + "].", "Undo");
				    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeTrackHandling _fieldOrgValue__ = _fieldAlternativeTrackHandling;
				    _fieldAlternativeTrackHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeTrackHandling)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_ScanIndividualBarcodeOnBottom:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldScanIndividualBarcodeOnBottom.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
				    bool _fieldOrgValue__ = _fieldScanIndividualBarcodeOnBottom;
				    _fieldScanIndividualBarcodeOnBottom = (bool)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_AutomaticPitchLearning:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAutomaticPitchLearning.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
				    bool _fieldOrgValue__ = _fieldAutomaticPitchLearning;
				    _fieldAutomaticPitchLearning = (bool)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_AutomaticPitchLearningCycle:
                {
    			    // Plain int field, swapped without range checks, so any int stored in the
    			    // entry is accepted as it is.
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAutomaticPitchLearningCycle + "] Orig Value = [" + undoValue + "].", "Undo");
				    int _fieldOrgValue__ = _fieldAutomaticPitchLearningCycle;
				    _fieldAutomaticPitchLearningCycle = (int)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_AutomaticOrientationCheckSettings:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAutomaticOrientationCheckSettings + "] Orig Value = [" + undoValue + "].", "Undo");
				    // Same detach-then-attach sequence as the default reserve type. The field is
				    // already typed as PeriodSettings, so the parent and cache calls need no cast
				    // to ObjectBase.
				    if (_fieldAutomaticOrientationCheckSettings != null && _fieldAutomaticOrientationCheckSettings != (PeriodSettings)undoValue)
				    {
					    _fieldAutomaticOrientationCheckSettings.RemoveFromSubObjectCacheAndSetParentNull();
				    }
				    // The settings object being replaced is remembered here so it can be stored
				    // back in the entry after the swap.
				    PeriodSettings _fieldOrgValue__ = _fieldAutomaticOrientationCheckSettings;
				    _fieldAutomaticOrientationCheckSettings = (PeriodSettings)undoValue;
				    if (_fieldAutomaticOrientationCheckSettings != null)
				    {
					    _fieldAutomaticOrientationCheckSettings.SetParent(this, false, true);
					    _fieldAutomaticOrientationCheckSettings.AddToServerObjectSubObjectCache(this);
				    }
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_ComponentShapeRef:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentShape + "] Orig Value = [" + undoValue + "].", "Undo");
				    // The component shape is handled as a reference and not as an owned child. Its
				    // parent and sub-object cache are left alone, and only the coupler id is kept
				    // in step with the field.
				    ComponentShape _fieldOrgValue__ = _fieldComponentShape;
				    _fieldComponentShape = (ComponentShape)undoValue;
				    if (_fieldComponentShape != null)
				    {
					    // Setting the coupler OID from the restored shape lets later lookups
					    // through _fieldComponentShapeId resolve the same shape that now sits in
					    // the field.
					    _fieldComponentShapeId.SetOID(_fieldComponentShape.OID_Long, SessionInstance);
				    }
				    else
				    {
					    // Restoring a null shape sets the coupler OID to 0, so the coupler no
					    // longer refers to the replaced shape.
					    _fieldComponentShapeId.SetOID(0, SessionInstance);
				    }
				    undoValue = _fieldOrgValue__;
				    break;
	            }
        	    case PropertyId.Component_OrientationCheckMode:
                {
    			    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOrientationCheckMode + "] Orig Value = [" + undoValue + "].", "Undo");
				    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ActivationMode _fieldOrgValue__ = _fieldOrientationCheckMode;
				    _fieldOrientationCheckMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ActivationMode)undoValue;
				    undoValue = _fieldOrgValue__;
				    break;
	            }
                default:
                    // Property ids without a case here go to OnCustomUndo. Whatever that hook
                    // returns is stored back into the entry.
                    undoValue = OnCustomUndo(id, undoValue);
                    break;
            }
            // Writing the replaced value into the same entry turns it into the inverse operation,
            // so the same entry can later reapply what was just undone.
            current.Value = undoValue;
        }

        /// <summary>
        /// This method looks up the current object graph for an object 
        /// with the specified OID. If the object is not found, null is returned. 
        /// </summary>
        /// <param name="nOid">Meta data identifier</param>
        /// <returns>The object with the specified OID or null if no such object exists.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Every int fits in a long, so this overload only widens the OID and returns the long
            // overload's result unchanged.
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// This method looks up the current object graph for an object 
        /// with the specified OID. If the object is not found, null is returned. 
        /// </summary>
        /// <param name="nOid">Meta data identifier</param>
        /// <returns>The object with the specified OID or null if no such object exists.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object's own OID is checked first, so a match on the component returns
                // before any sub-object search runs.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Any other OID is passed to InternalFindSubObject, and its result, null included,
                // is returned as it is.
                return InternalFindSubObject(nOid);
            }
            catch (System.Exception e)
            {
                // The exception is logged at Error level together with the exception object. It is
                // then rethrown with a bare throw, which keeps the original stack trace, so
                // callers still receive the failure.
                Logger.DoLog("Component.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method tries to find an object in this componend or one of its subordinate classes.
        /// </summary>
        /// <remarks>
        /// Use this method if you know that the searched object is located deeper in your tree.
        /// </remarks>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>The object or null if the OID could not be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // The value is only widened, so the long overload's result, including null, is
            // returned unchanged.
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// This method tries to find an object in this componend or one of its subordinate classes.
        /// </summary>
        /// <remarks>
        /// Use this method if you know that the searched object is located deeper in your tree.
        /// </remarks>
        /// <param name="nOid">The OID to search for</param>
        /// <returns>The object or null if the OID could not be found.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Holds each child's recursive search result. The first non-null result ends the
                // search, so children later in the order are never visited once a match is found.
                IObject __result;
                // The search order is this object, then each child field in the order written
                // below, then the hook. If the same OID could be reached through two fields, the
                // earlier field wins.
                if (OID_Long == nOid)
                {
                    return this;
                }
                // For each non-null child, its own OID is compared directly first, and then its
                // subtree is searched recursively through InternalIObject. Null fields are
                // skipped.
                if (_fieldBarcodes != null)
                {
                    if (_fieldBarcodes.OID_Long == nOid)
                        return _fieldBarcodes;

                    // The explicit cast to InternalIObject exposes the recursive deep search on
                    // the child. A child that does not implement that interface would throw
                    // InvalidCastException here, and that exception is logged and rethrown below.
                    __result = ((InternalIObject)_fieldBarcodes).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldReserveTypes != null)
                {
                    if (_fieldReserveTypes.OID_Long == nOid)
                        return _fieldReserveTypes;

                    __result = ((InternalIObject)_fieldReserveTypes).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                // The default reserve type is searched separately from the reserve types
                // collection, so an object reachable through both is returned from the collection
                // first.
                if (_fieldDefaultReserveType != null)
                {
                    if (_fieldDefaultReserveType.OID_Long == nOid)
                        return _fieldDefaultReserveType;

                    __result = ((InternalIObject)_fieldDefaultReserveType).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                        return _fieldComments;

                    __result = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return _fieldExternalLinks;

                    __result = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldAlternativeComponentShapeDefinitions != null)
                {
                    if (_fieldAlternativeComponentShapeDefinitions.OID_Long == nOid)
                        return _fieldAlternativeComponentShapeDefinitions;

                    __result = ((InternalIObject)_fieldAlternativeComponentShapeDefinitions).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldElectricalEntity != null)
                {
                    if (_fieldElectricalEntity.OID_Long == nOid)
                        return _fieldElectricalEntity;

                    __result = ((InternalIObject)_fieldElectricalEntity).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldElectricalVerificationHandling != null)
                {
                    if (_fieldElectricalVerificationHandling.OID_Long == nOid)
                        return _fieldElectricalVerificationHandling;

                    __result = ((InternalIObject)_fieldElectricalVerificationHandling).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldFrontBacksideOffsetMeasurement != null)
                {
                    if (_fieldFrontBacksideOffsetMeasurement.OID_Long == nOid)
                        return _fieldFrontBacksideOffsetMeasurement;

                    __result = ((InternalIObject)_fieldFrontBacksideOffsetMeasurement).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldCrackedDieInspection != null)
                {
                    if (_fieldCrackedDieInspection.OID_Long == nOid)
                        return _fieldCrackedDieInspection;

                    __result = ((InternalIObject)_fieldCrackedDieInspection).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldIndividualPickupRejectRateHandling != null)
                {
                    if (_fieldIndividualPickupRejectRateHandling.OID_Long == nOid)
                        return _fieldIndividualPickupRejectRateHandling;

                    __result = ((InternalIObject)_fieldIndividualPickupRejectRateHandling).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldAutomaticOrientationCheckSettings != null)
                {
                    if (_fieldAutomaticOrientationCheckSettings.OID_Long == nOid)
                        return _fieldAutomaticOrientationCheckSettings;

                    __result = ((InternalIObject)_fieldAutomaticOrientationCheckSettings).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldAdditionalProcessingSteps != null)
                {
                    if (_fieldAdditionalProcessingSteps.OID_Long == nOid)
                        return _fieldAdditionalProcessingSteps;

                    __result = ((InternalIObject)_fieldAdditionalProcessingSteps).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                // The shape is loaded lazily. If the field is still null but the coupler id is
                // loaded, the shape is fetched or created from the session and kept in the field,
                // so a deep search can change this object's state.
                if (_fieldComponentShape == null && _fieldComponentShapeId.IsLoaded)
                {
                    _fieldComponentShape = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ComponentShape>(SessionInstance, _fieldComponentShapeId);
                }
                // If the coupler is not loaded, the field stays null and the shape branch is
                // skipped without any load.
                if (_fieldComponentShape != null)
                {
                    if (_fieldComponentShape.OID_Long == nOid)
                        return _fieldComponentShape;

                    __result = ((InternalIObject)_fieldComponentShape).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                // The effective default reserve type and feeder types are searched only after the
                // shape, so a lookup that reaches them may already have loaded the shape.
                if (_fieldEffectiveDefaultReserveType != null)
                {
                    if (_fieldEffectiveDefaultReserveType.OID_Long == nOid)
                        return _fieldEffectiveDefaultReserveType;

                    __result = ((InternalIObject)_fieldEffectiveDefaultReserveType).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldEffectiveDefaultFeederType != null)
                {
                    if (_fieldEffectiveDefaultFeederType.OID_Long == nOid)
                        return _fieldEffectiveDefaultFeederType;

                    __result = ((InternalIObject)_fieldEffectiveDefaultFeederType).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                if (_fieldDefaultFeederType != null)
                {
                    if (_fieldDefaultFeederType.OID_Long == nOid)
                        return _fieldDefaultFeederType;

                    __result = ((InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
                    if (__result != null)
                        return __result;
                }

                // When no field matched, the result of the OnInternalFindObjectDeep hook, possibly
                // null, is the result of the whole search.
                __result = OnInternalFindObjectDeep(nOid);
                return __result;
            }
            catch (System.Exception e)
            {
                // Logged at Error level with the exception, then rethrown with a bare throw so the
                // caller sees the original exception and stack trace.
                Logger.DoLog("Component.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method tries to find an object in server object subgraph.
        /// </summary>
        /// <remarks>
        /// This methods supports only server objects and their context callbacks.
        /// Have look at "Context Callbacks and loading on demand" section of the 
        /// documentation for more details.
        /// </remarks>
        /// <param name="nServerObjectId">The OID to search for</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // The value is only widened to long, and the long overload does all the work.
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This method tries to find an object in server object subgraph.
        /// </summary>
        /// <remarks>
        /// This methods supports only server objects and their context callbacks.
        /// Have look at "Context Callbacks and loading on demand" section of the 
        /// documentation for more details.
        /// </remarks>
        /// <param name="nServerObjectId">The OID to search for</param>
        /// <returns></returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Holds the result of each child's server-object search. The first non-null result
                // ends the search.
                IObject foundObject;

                // The component's own OID is matched before any child is consulted.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // Unlike the deep search, a child's OID is not compared here. Each child's own
                // InternalFindServerObject is relied on to recognise its OID and to search below
                // itself.
                if (_fieldBarcodes != null)
                {
                    foundObject = ((InternalIObject)_fieldBarcodes).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldReserveTypes != null)
                {
                    foundObject = ((InternalIObject)_fieldReserveTypes).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldDefaultReserveType != null)
                {
                    foundObject = ((InternalIObject)_fieldDefaultReserveType).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldComments != null)
                {
                    foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldExternalLinks != null)
                {
                    foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldAlternativeComponentShapeDefinitions != null)
                {
                    foundObject = ((InternalIObject)_fieldAlternativeComponentShapeDefinitions).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldElectricalEntity != null)
                {
                    foundObject = ((InternalIObject)_fieldElectricalEntity).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldElectricalVerificationHandling != null)
                {
                    foundObject = ((InternalIObject)_fieldElectricalVerificationHandling).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldFrontBacksideOffsetMeasurement != null)
                {
                    foundObject = ((InternalIObject)_fieldFrontBacksideOffsetMeasurement).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldCrackedDieInspection != null)
                {
                    foundObject = ((InternalIObject)_fieldCrackedDieInspection).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldIndividualPickupRejectRateHandling != null)
                {
                    foundObject = ((InternalIObject)_fieldIndividualPickupRejectRateHandling).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldAutomaticOrientationCheckSettings != null)
                {
                    foundObject = ((InternalIObject)_fieldAutomaticOrientationCheckSettings).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldAdditionalProcessingSteps != null)
                {
                    foundObject = ((InternalIObject)_fieldAdditionalProcessingSteps).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                // The shape is matched only by its coupler OID and is never searched inside. For
                // example, with a loaded coupler of OID 42, a search for 42 loads the shape if
                // needed and returns it, while an OID inside the shape is not found by this
                // branch. An unloaded coupler skips the branch entirely.
                if (_fieldComponentShapeId.IsLoaded && _fieldComponentShapeId.OID == nServerObjectId)
                {
                    if (_fieldComponentShape == null)
                    {
                        // The shape is created from the coupler only when it is actually the
                        // match, and the created object is kept in the field for later use.
                        _fieldComponentShape = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ComponentShape>(SessionInstance, _fieldComponentShapeId);
                    }
                    // Uses the logger's format-argument overload to record which OID was found and
                    // the type of the returned object.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponentShape.ObjectType);
                    return _fieldComponentShape;
                }

                // The remaining reference fields are consulted only when neither this object, the
                // earlier children nor the shape coupler matched.
                if (_fieldEffectiveDefaultReserveType != null)
                {
                    foundObject = ((InternalIObject)_fieldEffectiveDefaultReserveType).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldEffectiveDefaultFeederType != null)
                {
                    foundObject = ((InternalIObject)_fieldEffectiveDefaultFeederType).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                if (_fieldDefaultFeederType != null)
                {
                    foundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                        return foundObject;
                }

                // The OnInternalFindServerObject hook supplies the final answer, which may be
                // null, when nothing above matched.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception e)
            {
                // The exception is logged at Error level and rethrown with a bare throw, which
                // keeps the original stack trace.
                Logger.DoLog("Component.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
    #endregion
}
