/*
 * Provides lookup and undo support for the Component proxy object, within one part of a larger
 * partial class. FindServerObject and IsReferencedInHierarchy each wrap an internal implementation
 * in the same pattern: an optional debug entry log, an error log that rethrows, and a result log
 * written in a finally block. IUndo.Undo restores one property from an UndoOperation entry by
 * swapping the stored value with the current field, so the same entry then holds what is needed to
 * redo the change. InternalFindObject checks this object and then its sub objects.
 * InternalFindObjectDeep walks each child field in a fixed order, recursing into each child,
 * loading the component shape from its id when needed, and finally passing the search to an
 * extension hook. The int overloads are marked obsolete and only widen the id to long before
 * forwarding.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Runtime.CompilerServices;
    using Cyretix.As.Oib.Common.Proxy.App;
    using Cyretix.As.Oib.Common.DTOs;
    using Cyretix.As.Oib.Common.Types;
    using Cyretix.As.Oib.Common.Proxy.COM;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Domains;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Json;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using System.Linq.Expressions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Application;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;
    using Newtonsoft.Json;

    public sealed partial class Component : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IRestrictionObjectBase
    {
        /// <summary>
        /// Looks up a server object by id through InternalFindServerObject and logs the outcome;
        /// the lookup logic itself lives in that internal method, and this wrapper only adds
        /// logging and rethrows any failure unchanged.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) // Interface IObjectBase
        {
            // Starts as null so the finally block has a defined value to test even when the
            // internal lookup throws before assigning anything.
            IObject pFoundObject = null;

            // The entry message is built only when debug logging is enabled, which avoids
            // formatting the string and calling ToString on every lookup.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})"
                                                      , nServerObjectId
                                                      , this.ToString());
            }

            try
            {
                // Delegates to the long overload of InternalFindServerObject; the obsolete int
                // overload at the end of this part forwards to the same method.
                pFoundObject = this.InternalFindServerObject( nServerObjectId );
            }
            catch (Exception ex)
            {
                // The exception is logged at Error level here and then rethrown, so callers still
                // see the original failure.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                // A bare throw keeps the original stack trace, which a throw ex would reset.
                throw;
            }
            finally
            {
                // The finally block runs on both success and failure; when the internal call
                // throws, pFoundObject is still null, so an error is followed by a "did not find
                // Object" log line as well.
                if (pFoundObject != null )
                {
                    // This result log is not guarded by IsDebugEnabled, so it is written on every
                    // call that reaches the finally block; the {2} placeholder takes
                    // this.ToString() and {1} takes the runtime type name of the found object.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}"
                                                          , nServerObjectId
                                                          , pFoundObject.GetType().Name
                                                          , this.ToString());
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object"
                                                          , nServerObjectId
                                                          , this.ToString());
                }
            }
            // Returns null when nothing matched; callers must handle a null result rather than
            // expect an exception.
            return pFoundObject;
        }

        /// <summary>
        /// Kept for callers that still pass an int id; any int converts to long without loss, so
        /// both overloads see the same id value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) // Interface IObjectBase 
        {
            // The explicit cast picks the long overload; without it the call would resolve back to
            // this int overload and recurse endlessly.
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Reports whether the given OID is referenced within this object's hierarchy, using
        /// InternalIsReferencedInHierarchy for the answer and adding logging around it.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) // Interface IObjectBase
        {
            // The context scope is disposed when the using block exits, whether by return or by a
            // rethrown exception, so it covers all the logging in this method.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Defaults to false so that the finally log has a value even if the internal check
                // throws.
                bool blnReturnValue = false;

                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})"
                                                          , nOid
                                                          , this.ToString());
                }
                try
                {
                    // The internal method holds the actual reference test; this wrapper does not
                    // change its result.
                    blnReturnValue = this.InternalIsReferencedInHierarchy( nOid );
                }
                catch (Exception ex)
                {
                    // Logs the failure at Error level and rethrows it, so a failed check never
                    // silently turns into a false result for the caller.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Because this runs in finally, a call that throws still logs "returning:
                    // False" just before the exception leaves the method.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}"
                                                          , nOid
                                                          , blnReturnValue
                                                          , this.ToString());
                }
                // Returned outside the try block, so this line is reached only when the internal
                // check completed without an exception.
                return blnReturnValue;
            }
        }

        // @cmember Undo operation on this object
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the entry at index 0 is read; entries beyond the first in the operation are not
            // touched by this method.
            UndoProperty undoProperty = operation[0]; // currently there is only one object per operation supported
            // The stored numeric id is cast to PropertyId; any value without a matching case below
            // falls through to the default branch.
            PropertyId id = (PropertyId)undoProperty.Id;
            // valueOld holds the value to restore now; each case replaces it with the field's
            // current value so that it can be written back into the undo entry.
            object valueOld = undoProperty.Value;

            // Each case swaps the values: it saves the current field, assigns the stored value,
            // then puts the saved value in valueOld. For example, if the current value is 5 and
            // the entry holds 3, the field becomes 3 and the entry becomes 5, so applying the same
            // entry again restores 5.
            switch(id)
            {
                // undo simple data fields
                case PropertyId.Component_ActionProperties :
                    // The log is written before the change, so "Value" shows the current field and
                    // "Orig Value" shows the value about to be restored.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldActionProperties.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    // Boxes the current value before it is overwritten; without this copy, the
                    // value needed to write back into the undo entry would be lost.
                    object _valueActionProperties = _fieldActionProperties;

                    // This is an unboxing cast, so the stored object must be a boxed Int32; a null
                    // or a differently typed value throws here, and the field keeps its current
                    // value.
                    _fieldActionProperties = (System.Int32)valueOld;
                    // From here valueOld carries the pre-undo value, which is written back into
                    // undoProperty after the switch.
                    valueOld = _valueActionProperties;
                    break;
                // Same swap pattern as the case above, for another Int32 field; a 0 in the entry
                // is restored as 0 and is not treated as missing.
                case PropertyId.Component_MaxSetupCount :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMaxSetupCount.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueMaxSetupCount = _fieldMaxSetupCount;

                    _fieldMaxSetupCount = (System.Int32)valueOld;
                    valueOld = _valueMaxSetupCount;
                    break;
                case PropertyId.Component_ComponentsPerReel :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldComponentsPerReel.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueComponentsPerReel = _fieldComponentsPerReel;

                    _fieldComponentsPerReel = (System.Int32)valueOld;
                    valueOld = _valueComponentsPerReel;
                    break;
                case PropertyId.Component_ValidationMode :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldValidationMode.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueValidationMode = _fieldValidationMode;

                    // The stored object is unboxed as the ValidationMode enum type; the swap is
                    // otherwise the same as for the integer fields.
                    _fieldValidationMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ValidationMode)valueOld;
                    valueOld = _valueValidationMode;
                    break;
                case PropertyId.Component_RejectFeeder :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldRejectFeeder.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueRejectFeeder = _fieldRejectFeeder;

                    // Boolean fields use the same swap; an entry holding false restores false, and
                    // the current true value goes back into the entry.
                    _fieldRejectFeeder = (System.Boolean)valueOld;
                    valueOld = _valueRejectFeeder;
                    break;
                case PropertyId.Component_DippingActive :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDippingActive.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueDippingActive = _fieldDippingActive;

                    _fieldDippingActive = (System.Boolean)valueOld;
                    valueOld = _valueDippingActive;
                    break;
                // Same swap pattern as the other Int32 fields, using the number of repicks field.
                case PropertyId.Component_NumberOfRepicks :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldNumberOfRepicks.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueNumberOfRepicks = _fieldNumberOfRepicks;

                    _fieldNumberOfRepicks = (System.Int32)valueOld;
                    valueOld = _valueNumberOfRepicks;
                    break;
                // undo object field
                case PropertyId.Component_DefaultReserveTypeRef:
                    // Reference-typed case: the null-conditional call is used because this field,
                    // unlike the value-typed ones, can be null, and a null value is logged as
                    // empty.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldDefaultReserveType?.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    // The current child is detached only when it is a different instance from the
                    // one being restored; if both are the same reference, the detach step is
                    // skipped and the object is only attached again below.
                    if (_fieldDefaultReserveType != null
                        && !ReferenceEquals( _fieldDefaultReserveType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType)valueOld ))
                            ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)_fieldDefaultReserveType).RemoveFromSubObjectCacheAndSetParentNull();

                    // The old reference is held in a typed local, then stored in valueOld so that
                    // the entry can bring this instance back later.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType _valueDefaultReserveType = _fieldDefaultReserveType;
                    // A null in the entry is valid here and leaves the property without a default
                    // reserve type; the cast fails only if a non-null object of another type was
                    // stored.
                    _fieldDefaultReserveType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType)valueOld;

                    // The restored child is attached to this component again through SetParent and
                    // added to the server object sub-object cache, reversing what the detach step
                    // does for the replaced instance.
                    if (_fieldDefaultReserveType != null)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)_fieldDefaultReserveType).SetParent(this, false, true);
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)_fieldDefaultReserveType).AddToServerObjectSubObjectCache(this);
                    }
                    
                    // The detached old instance goes back into the entry, so redoing this change
                    // restores that instance and runs the same detach and attach steps in reverse.
                    valueOld = _valueDefaultReserveType;
                    break;
                case PropertyId.Component_Pitch :
                    // Same swap pattern as the other Int32 fields, for the pitch value.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPitch.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valuePitch = _fieldPitch;

                    _fieldPitch = (System.Int32)valueOld;
                    valueOld = _valuePitch;
                    break;
                case PropertyId.Component_ComponentType :
                    // Enum swap for the component type: the stored object is unboxed as
                    // ComponentType and the current value goes back into the entry.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldComponentType.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueComponentType = _fieldComponentType;

                    _fieldComponentType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentType)valueOld;
                    valueOld = _valueComponentType;
                    break;
                case PropertyId.Component_ShortageTracking :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldShortageTracking.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueShortageTracking = _fieldShortageTracking;

                    _fieldShortageTracking = (System.Boolean)valueOld;
                    valueOld = _valueShortageTracking;
                    break;
                case PropertyId.Component_OrientationCheckByOperator :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOrientationCheckByOperator.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueOrientationCheckByOperator = _fieldOrientationCheckByOperator;

                    _fieldOrientationCheckByOperator = (System.Boolean)valueOld;
                    valueOld = _valueOrientationCheckByOperator;
                    break;
                case PropertyId.Component_MeasurePickupPositionPerPick :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMeasurePickupPositionPerPick.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueMeasurePickupPositionPerPick = _fieldMeasurePickupPositionPerPick;

                    _fieldMeasurePickupPositionPerPick = (System.Boolean)valueOld;
                    valueOld = _valueMeasurePickupPositionPerPick;
                    break;
                case PropertyId.Component_ScanIndividualBarcode :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldScanIndividualBarcode.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueScanIndividualBarcode = _fieldScanIndividualBarcode;

                    _fieldScanIndividualBarcode = (System.Boolean)valueOld;
                    valueOld = _valueScanIndividualBarcode;
                    break;
                case PropertyId.Component_VerifyElectrical :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldVerifyElectrical.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueVerifyElectrical = _fieldVerifyElectrical;

                    _fieldVerifyElectrical = (System.Boolean)valueOld;
                    valueOld = _valueVerifyElectrical;
                    break;
                case PropertyId.Component_AlternativeTrackHandling :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAlternativeTrackHandling.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueAlternativeTrackHandling = _fieldAlternativeTrackHandling;

                    // Enum swap for alternative track handling; the cast needs the stored object
                    // to be a boxed enum value of a compatible type.
                    _fieldAlternativeTrackHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.AlternativeTrackHandling)valueOld;
                    valueOld = _valueAlternativeTrackHandling;
                    break;
                case PropertyId.Component_ScanIndividualBarcodeOnBottom :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldScanIndividualBarcodeOnBottom.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueScanIndividualBarcodeOnBottom = _fieldScanIndividualBarcodeOnBottom;

                    _fieldScanIndividualBarcodeOnBottom = (System.Boolean)valueOld;
                    valueOld = _valueScanIndividualBarcodeOnBottom;
                    break;
                case PropertyId.Component_AutomaticPitchLearning :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAutomaticPitchLearning.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueAutomaticPitchLearning = _fieldAutomaticPitchLearning;

                    _fieldAutomaticPitchLearning = (System.Boolean)valueOld;
                    valueOld = _valueAutomaticPitchLearning;
                    break;
                case PropertyId.Component_AutomaticPitchLearningCycle :
                    // Int32 swap for the automatic pitch learning cycle, identical in form to the
                    // other integer cases.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAutomaticPitchLearningCycle.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueAutomaticPitchLearningCycle = _fieldAutomaticPitchLearningCycle;

                    _fieldAutomaticPitchLearningCycle = (System.Int32)valueOld;
                    valueOld = _valueAutomaticPitchLearningCycle;
                    break;
                case PropertyId.Component_AutomaticOrientationCheckSettings :
                    // Second reference case: PeriodSettings is handled like the default reserve
                    // type, but its detach and attach members are called directly, with no cast to
                    // ObjectBase.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAutomaticOrientationCheckSettings?.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    // Detaches the current settings object only when it differs from the restored
                    // one, so restoring the same instance does not drop its sub-object cache
                    // entry.
                    if (_fieldAutomaticOrientationCheckSettings != null && !ReferenceEquals( _fieldAutomaticOrientationCheckSettings, (PeriodSettings)valueOld ))
                        _fieldAutomaticOrientationCheckSettings.RemoveFromSubObjectCacheAndSetParentNull();

                    PeriodSettings _valueAutomaticOrientationCheckSettings = _fieldAutomaticOrientationCheckSettings;
                    _fieldAutomaticOrientationCheckSettings = (PeriodSettings)valueOld;

                    // Attaches the restored settings to this component and adds them to the
                    // sub-object cache, the same steps used for the default reserve type; nothing
                    // is attached when null is restored.
                    if (_fieldAutomaticOrientationCheckSettings != null)
                    {
                        _fieldAutomaticOrientationCheckSettings.SetParent(this, false, true);
                        _fieldAutomaticOrientationCheckSettings.AddToServerObjectSubObjectCache(this);
                    }
                    
                    valueOld = _valueAutomaticOrientationCheckSettings;
                    break;
                case PropertyId.Component_PrePickMeasurementErrorBehavior :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldPrePickMeasurementErrorBehavior.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valuePrePickMeasurementErrorBehavior = _fieldPrePickMeasurementErrorBehavior;

                    // Enum swap for the pre-pick measurement error behaviour, following the same
                    // pattern as the other enum cases.
                    _fieldPrePickMeasurementErrorBehavior = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrePickMeasurementErrorBehavior)valueOld;
                    valueOld = _valuePrePickMeasurementErrorBehavior;
                    break;
                case PropertyId.Component_IndividualBarcodeVerification :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldIndividualBarcodeVerification.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueIndividualBarcodeVerification = _fieldIndividualBarcodeVerification;

                    _fieldIndividualBarcodeVerification = (System.Boolean)valueOld;
                    valueOld = _valueIndividualBarcodeVerification;
                    break;
                // The component shape case is handled differently: no parent or cache changes are
                // made, and the id holder _fieldComponentShapeId is kept in step with the restored
                // reference instead.
                case PropertyId.Component_ComponentShapeRef:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldComponentShape?.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    ComponentShape _valueComponentShape = _fieldComponentShape;
                    _fieldComponentShape = (ComponentShape)valueOld;
                    // Keeping the id in step matters because InternalFindObjectDeep can rebuild
                    // the shape from this id when the field is null; a stale id could bring back a
                    // shape that the undo removed.
                    if (this._fieldComponentShape != null)
                        this._fieldComponentShapeId.SetOID(this._fieldComponentShape.OID_Long, this.SessionInstance);
                    else
                        this._fieldComponentShapeId.SetOID(0L, this.SessionInstance);

                    // The replaced shape instance goes into the entry, so a redo restores that
                    // instance and sets the id from it again.
                    valueOld = _valueComponentShape;
                    break;
                case PropertyId.Component_OrientationCheckMode :
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldOrientationCheckMode.ToString() + "] Orig Value = [" + (valueOld == null ? null : valueOld.ToString()) + "].", "Undo");
                    object _valueOrientationCheckMode = _fieldOrientationCheckMode;

                    // Enum swap for the orientation check mode, unboxed as ActivationMode.
                    _fieldOrientationCheckMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ActivationMode)valueOld;
                    valueOld = _valueOrientationCheckMode;
                    break;
                default :
                    // Ids without a case here are passed to OnCustomUndo, which must return the
                    // value to store back in the entry; whatever it returns, including null,
                    // replaces the entry's value.
                    valueOld = this.OnCustomUndo(id, valueOld);
                    break;
            }
            // write value object back to undo property
            undoProperty.Value = valueOld;
        }
       
        /// <summary>
        /// Obsolete int form that only widens the id to long; it finds the same object the long
        /// overload finds for that value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) // Interface Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Performs a shallow lookup: it matches this object's own OID first and otherwise passes
        /// the search to InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid) // Interface Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject
        {
            try
            {
                // The self check comes first, so a sub object with the same OID as this component
                // is never returned by this method.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // Any exception from the sub-object search is logged by the catch below and then
                // rethrown to the caller.
                return this.InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Obsolete int form of the deep search; the cast only selects the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) // Interface Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Performs a depth-first search across the child fields in a fixed order and returns the
        /// first match; if one OID can be reached through two fields, the field checked earlier
        /// decides which object is returned.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) // Interface Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject
        {
            try
            {
                // Shared by every branch; a null after a recursive call means that branch found
                // nothing, and the search moves on to the next field.
                IObject returnObject = null;

                // This object matches before any of its children are checked.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // Each block below follows the same pattern: skip a null field, return the child
                // itself if its OID matches, otherwise search inside it and return any hit found
                // there.
                if (this._fieldBarcodes != null)
                {
                    if (this._fieldBarcodes.OID_Long == nOid)
                    {
                        return this._fieldBarcodes;
                    }

                    // The cast to InternalIObject gives access to the recursive
                    // InternalFindObjectDeep method for the barcodes child.
                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBarcodes).InternalFindObjectDeep(nOid);
                
                    // A non-null result ends the whole search at this point, so the fields listed
                    // after this one are not visited.
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldReserveTypes != null)
                {
                    if (this._fieldReserveTypes.OID_Long == nOid)
                    {
                        return this._fieldReserveTypes;
                    }

                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReserveTypes).InternalFindObjectDeep(nOid);
                
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // Checked after the reserve types collection; if the default reserve type can also
                // be reached through that collection, the earlier branch returns it first.
                if (this._fieldDefaultReserveType != null)
                {
                    if (this._fieldDefaultReserveType.OID_Long == nOid)
                    {
                        return this._fieldDefaultReserveType;
                    }
                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultReserveType).InternalFindObjectDeep(nOid);
                    
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return this._fieldComments;
                    }

                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return this._fieldExternalLinks;
                    }

                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // The alternative shape definitions child follows the same check-then-recurse
                // pattern as the fields before it.
                if (this._fieldAlternativeComponentShapeDefinitions != null)
                {
                    if (this._fieldAlternativeComponentShapeDefinitions.OID_Long == nOid)
                    {
                        return this._fieldAlternativeComponentShapeDefinitions;
                    }
                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAlternativeComponentShapeDefinitions).InternalFindObjectDeep(nOid);
                    
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldElectricalEntity != null)
                {
                    if (this._fieldElectricalEntity.OID_Long == nOid)
                    {
                        return this._fieldElectricalEntity;
                    }
                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldElectricalEntity).InternalFindObjectDeep(nOid);
                    
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldElectricalVerificationHandling != null)
                {
                    if (this._fieldElectricalVerificationHandling.OID_Long == nOid)
                    {
                        return this._fieldElectricalVerificationHandling;
                    }
                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldElectricalVerificationHandling).InternalFindObjectDeep(nOid);
                    
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldFrontBacksideOffsetMeasurement != null)
                {
                    if (this._fieldFrontBacksideOffsetMeasurement.OID_Long == nOid)
                    {
                        return this._fieldFrontBacksideOffsetMeasurement;
                    }

                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFrontBacksideOffsetMeasurement).InternalFindObjectDeep(nOid);
                
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldCrackedDieInspection != null)
                {
                    if (this._fieldCrackedDieInspection.OID_Long == nOid)
                    {
                        return this._fieldCrackedDieInspection;
                    }

                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCrackedDieInspection).InternalFindObjectDeep(nOid);
                
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldIndividualPickupRejectRateHandling != null)
                {
                    if (this._fieldIndividualPickupRejectRateHandling.OID_Long == nOid)
                    {
                        return this._fieldIndividualPickupRejectRateHandling;
                    }
                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldIndividualPickupRejectRateHandling).InternalFindObjectDeep(nOid);
                    
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // The automatic orientation check settings field is the PeriodSettings child that
                // Undo can replace, so after an undo the search sees the restored instance.
                if (this._fieldAutomaticOrientationCheckSettings != null)
                {
                    if (this._fieldAutomaticOrientationCheckSettings.OID_Long == nOid)
                    {
                        return this._fieldAutomaticOrientationCheckSettings;
                    }

                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAutomaticOrientationCheckSettings).InternalFindObjectDeep(nOid);
                
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldAdditionalProcessingSteps != null)
                {
                    if (this._fieldAdditionalProcessingSteps.OID_Long == nOid)
                    {
                        return this._fieldAdditionalProcessingSteps;
                    }

                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAdditionalProcessingSteps).InternalFindObjectDeep(nOid);
                
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // When the shape field is empty but its id holder reports it is loaded, the shape
                // is fetched or created from that id and cached in the field; the search therefore
                // has a side effect, and later searches reuse the cached instance.
                if (this._fieldComponentShape == null && this._fieldComponentShapeId.IsLoaded)
                {
                    this._fieldComponentShape = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ComponentShape>(this.SessionInstance, this._fieldComponentShapeId);
                }
                // If the id is not loaded and the field is still null, the shape subtree is
                // skipped entirely rather than fetched.
                if (this._fieldComponentShape != null)
                {
                    if (this._fieldComponentShape.OID_Long == nOid)
                    {
                        return this._fieldComponentShape;
                    }

                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComponentShape).InternalFindObjectDeep(nOid);
                
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // The effective default reserve type is searched after the component shape and
                // before the effective and plain default feeder types; this order decides which
                // field wins if an OID is reachable from more than one.
                if (this._fieldEffectiveDefaultReserveType != null)
                {
                    if (this._fieldEffectiveDefaultReserveType.OID_Long == nOid)
                    {
                        return this._fieldEffectiveDefaultReserveType;
                    }
                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldEffectiveDefaultReserveType).InternalFindObjectDeep(nOid);
                    
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (this._fieldEffectiveDefaultFeederType != null)
                {
                    if (this._fieldEffectiveDefaultFeederType.OID_Long == nOid)
                    {
                        return this._fieldEffectiveDefaultFeederType;
                    }
                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldEffectiveDefaultFeederType).InternalFindObjectDeep(nOid);
                    
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // The plain default feeder type is the last built-in child searched, so a match
                // reachable only through it is found after all the other fields have been checked.
                if (this._fieldDefaultFeederType != null)
                {
                    if (this._fieldDefaultFeederType.OID_Long == nOid)
                    {
                        return this._fieldDefaultFeederType;
                    }
                    returnObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
                    
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // Falls back to the OnInternalFindObjectDeep hook when no built-in child matched;
                // its result, null included, is returned as it stands.
                returnObject = this.OnInternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch (Exception ex)
            {
                // Logs any failure from any branch, including the lazy shape load, then rethrows
                // it without changing the exception.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Component.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Obsolete int form of the server object lookup that FindServerObject relies on.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the id and calls the long overload, which does the actual lookup.
            return this.InternalFindServerObject((long)nServerObjectId);
        }
    } // class Component
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
