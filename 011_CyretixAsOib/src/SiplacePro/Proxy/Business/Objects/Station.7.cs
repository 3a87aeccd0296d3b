/*
 * Reverses single-property edits on a station and walks the station's four sub-object fields:
 * comments, hardware configuration, external links and static vision system. Undo swaps a backing
 * field with the value stored in the undo operation and writes the replaced value back into that
 * operation. The find, child-collection and reference methods each visit the four fields in that
 * same order. Each of them then hands over to an On... hook for anything they do not cover. Every
 * traversal method logs any exception it catches and rethrows it with the original stack trace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Business.Utilities;
using Cyretix.As.Oib.Common.Proxy.Exceptions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.SharedObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DynamicEvents;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Describes a station of an SMT line.
    /// </summary>
    public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IRestrictionTargetBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
        #region Undo

        /// <summary>
        /// Only the first entry of the operation is read, and its Id selects the backing field. The
        /// field and the stored value are then exchanged. For example, if _fieldOffsetX is 12.5 and
        /// the stored value is 10.0, the field becomes 10.0 and the operation then holds 12.5.
        /// Calling Undo again with the same operation would therefore swap them back. Each case
        /// casts the stored object to the field's exact type, so a boxed value of another type
        /// throws InvalidCastException.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Any later entries in the operation are ignored here, so one call undoes exactly one
            // property.
            UndoProperty up0 = operation[0];
            var propertyId = up0.Id;
            object val = up0.Value;
            object previousValue;

            // Most cases are plain value swaps. HardwareConfiguration and StaticVisionSystem also
            // move the parent link and the sub-object cache entry. Ids not listed fall through to
            // OnCustomUndo.
            switch(propertyId)
			{
                case PropertyId.Station_CanScanComponentBarcodes:
                    // The log shows the field's current value before the swap and the value about
                    // to be restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCanScanComponentBarcodes + "] Orig Value = [" + val + "].", "Undo");
                    
                    // The current value is saved before assignment, because after the next line it
                    // could no longer be recovered to hand back to the operation.
                    previousValue = _fieldCanScanComponentBarcodes;
                    _fieldCanScanComponentBarcodes = (bool)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_HasPCBBarcodeReadingSystem:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHasPCBBarcodeReadingSystem + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldHasPCBBarcodeReadingSystem;
                    _fieldHasPCBBarcodeReadingSystem = (bool)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldOffsetX;
                    _fieldOffsetX = (double)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldOffsetY;
                    _fieldOffsetY = (double)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldOffsetZ;
                    _fieldOffsetZ = (double)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_SkipPCB:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSkipPCB + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldSkipPCB;
                    // Unboxing to the enum type works only if the stored object is a
                    // SkipBoardWithUnknownBarcode or a boxed value of the enum's underlying type.
                    _fieldSkipPCB = (SkipBoardWithUnknownBarcode)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_IPName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPName + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldIPName;
                    _fieldIPName = (string)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_IPAddress:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPAddress + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldIPAddress;
                    // The address is held as an int, so the stored value must be a boxed int. A
                    // boxed long or a string would make this cast throw.
                    _fieldIPAddress = (int)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_FixedConveyorRailDefaultDistanceOffset:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFixedConveyorRailDefaultDistanceOffset + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldFixedConveyorRailDefaultDistanceOffset;
                    _fieldFixedConveyorRailDefaultDistanceOffset = (double)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_Allow407TraceSOKO:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAllow407TraceSOKO + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldAllow407TraceSOKO;
                    _fieldAllow407TraceSOKO = (bool)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_MaxNumberOfPlacementsPerGantry:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxNumberOfPlacementsPerGantry + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldMaxNumberOfPlacementsPerGantry;
                    // This is a value swap only, with no range check. Whatever int was recorded in
                    // the operation is written back as is.
                    _fieldMaxNumberOfPlacementsPerGantry = (int)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_TraceabilitySystem:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTraceabilitySystem + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldTraceabilitySystem;
                    _fieldTraceabilitySystem = (bool)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_HardwareConfiguration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHardwareConfiguration + "] Orig Value = [" + val + "].", "Undo");

                    // The outgoing configuration is detached only when it exists and differs from
                    // the one being restored. If the same object comes back, it keeps its parent
                    // and cache entry and is not torn down and rebuilt.
                    if(_fieldHardwareConfiguration != null && _fieldHardwareConfiguration != (HardwareConfiguration)val)
                    {
                        _fieldHardwareConfiguration.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    previousValue = _fieldHardwareConfiguration;
                    _fieldHardwareConfiguration = (HardwareConfiguration)val;

                    // If the restored value is null, the station is simply left with no hardware
                    // configuration and nothing is attached.
                    if(_fieldHardwareConfiguration != null)
                    {
                        // The restored configuration is re-attached to this station and registered
                        // in this station's sub-object cache. This mirrors the detach above, so
                        // parent and cache stay consistent with the field.
                        _fieldHardwareConfiguration.SetParent(this, false, true);
                        _fieldHardwareConfiguration.AddToServerObjectSubObjectCache(this);
                    }
                    // The operation receives the object that was just replaced, which may be null,
                    // so a repeated Undo re-attaches it through the same path.
                    val = previousValue;
                    break;
                case PropertyId.Station_EnableAlternativeComponents:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldEnableAlternativeComponents + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldEnableAlternativeComponents;
                    _fieldEnableAlternativeComponents = (bool)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_OddShapedComponentOption:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOddShapedComponentOption + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldOddShapedComponentOption;
                    _fieldOddShapedComponentOption = (bool)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_SoftwareVersion:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldSoftwareVersion;
                    _fieldSoftwareVersion = (string)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_DefaultStationTopologyConfiguration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDefaultStationTopologyConfiguration + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldDefaultStationTopologyConfiguration;
                    // Unlike the hardware configuration and static vision system cases, this
                    // object-typed field is swapped without any parent or cache changes.
                    _fieldDefaultStationTopologyConfiguration = (StationTopologyConfiguration)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_WhisperDownTheLine:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldWhisperDownTheLine + "] Orig Value = [" + val + "].", "Undo");
                    
                    previousValue = _fieldWhisperDownTheLine;
                    _fieldWhisperDownTheLine = (bool)val;
                    val = previousValue;
                    break;
                case PropertyId.Station_StaticVisionSystem:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID 
                        + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStaticVisionSystem + "] Orig Value = [" + val + "].", "Undo");

                    // This is the same detach, re-attach and cache pattern as the hardware
                    // configuration case, applied to the static vision system field.
                    if(_fieldStaticVisionSystem != null && _fieldStaticVisionSystem != (StaticVisionSystem)val)
                    {
                        _fieldStaticVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    previousValue = _fieldStaticVisionSystem;
                    _fieldStaticVisionSystem = (StaticVisionSystem)val;

                    // A null restored value leaves the station without a static vision system.
                    if(_fieldStaticVisionSystem != null)
                    {
                        _fieldStaticVisionSystem.SetParent(this, false, true);
                        _fieldStaticVisionSystem.AddToServerObjectSubObjectCache(this);
                    }
                    val = previousValue;
                    break;
                default:
                    // Property ids this switch does not know are delegated. The hook returns the
                    // value that must be stored back into the operation for the swap to stay
                    // reversible.
                    val = OnCustomUndo(propertyId, val);
                    break;
            }
            // The operation now holds the value that was in effect before this call, not the one
            // it was restored to.
            up0.Value = val;
        }
        #endregion Undo

        #region Client Find Functions
        /// <summary>
        /// The search returns this station when the id matches its own OID. Otherwise the lookup is
        /// delegated to InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if(OID == nOid)
                {
                    return this;
                }
                
                // No search through the four sub-object fields happens here. Any further search
                // depends entirely on InternalFindSubObject.
                return InternalFindSubObject(nOid);
            }
            catch(Exception ex)
            {
                // The failure is logged with the method name. The bare throw rethrows the same
                // exception and keeps its original stack trace.
                Logger.DoLog("Station.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This is a depth-first search. It checks the station itself, then each non-null
        /// sub-object field in the fixed order, and finally OnInternalFindObjectDeep. The first
        /// match wins, so an id found under comments is returned before the later fields are looked
        /// at.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject obj = null;
                if(OID == nOid)
                {
                    return this;
                }
				
                if(_fieldComments != null)
                {
                    // The child's own subtree is searched before its OID is compared. When neither
                    // matches, the search moves on to the next field.
                    obj = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if(obj != null)
                    {
                        return obj;
                    }
                    
                    // The child itself is also checked directly, so a match is found even if the
                    // child's deep search does not report its own OID.
                    if(((IObject)_fieldComments).OID == nOid)
                    {
                        return _fieldComments;
                    }
                }

                if(_fieldHardwareConfiguration != null)
                {
                    obj = ((InternalIObject)_fieldHardwareConfiguration).InternalFindObjectDeep(nOid);
                    if(obj != null)
                    {
                        return obj;
                    }
                    
                    if(((IObject)_fieldHardwareConfiguration).OID == nOid)
                    {
                        return _fieldHardwareConfiguration;
                    }
                }

                if(_fieldExternalLinks != null)
                {
                    obj = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if(obj != null)
                    {
                        return obj;
                    }
                    
                    if(((IObject)_fieldExternalLinks).OID == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                }

                if(_fieldStaticVisionSystem != null)
                {
                    obj = ((InternalIObject)_fieldStaticVisionSystem).InternalFindObjectDeep(nOid);
                    if(obj != null)
                    {
                        return obj;
                    }
                    
                    if(((IObject)_fieldStaticVisionSystem).OID == nOid)
                    {
                        return _fieldStaticVisionSystem;
                    }
                }

                // None of the four fields matched, so the result comes from the hook and may be
                // null.
                obj = OnInternalFindObjectDeep(nOid);
                return obj;
            }
            catch(Exception ex)
            {
                Logger.DoLog("Station.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This follows the same ordered walk as the deep search, but it compares the station's OID
        /// against a server object id. Each child is asked through its own
        /// InternalFindServerObject. No direct OID check is made on the child here, so whether a
        /// child matches itself depends on that child's implementation.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject obj = null;
                if(OID == nServerObjectId)
                {
                    return this;
                }
				
                if(_fieldComments != null)
                {
                    obj = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if(obj != null)
                    {
                        return obj;
                    }
                }

                if(_fieldHardwareConfiguration != null)
                {
                    obj = ((InternalIObject)_fieldHardwareConfiguration).InternalFindServerObject(nServerObjectId);
                    if(obj != null)
                    {
                        return obj;
                    }
                }

                if(_fieldExternalLinks != null)
                {
                    obj = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if(obj != null)
                    {
                        return obj;
                    }
                }

                if(_fieldStaticVisionSystem != null)
                {
                    obj = ((InternalIObject)_fieldStaticVisionSystem).InternalFindServerObject(nServerObjectId);
                    if(obj != null)
                    {
                        return obj;
                    }
                }

                // This is the fallback when no sub-object field produced a result. The hook's
                // answer is returned unchanged, even if it is null.
                obj = OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch(Exception ex)
            {
                Logger.DoLog("Station.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Client Find Functions

        #region GetChildren

        /// <summary>
        /// Server objects below this station are added to the shared dictionary, with their
        /// hierarchy level stored as the value. Sub-objects flagged as resource objects are skipped
        /// and not descended into. bOnlyIncludeLoaded is passed through unchanged for the children
        /// to interpret.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so children see one level deeper than the
                // station. For example, a call with 0 passes 1 to every child and to the hook. The
                // parameter is passed by value, so the caller's level is not changed.
                nHierarchyLevel++;
                if(_fieldComments != null && ((IObject)_fieldComments).IsResourceObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if(_fieldHardwareConfiguration != null && ((IObject)_fieldHardwareConfiguration).IsResourceObject == false)
                {
                    ((InternalIObject)_fieldHardwareConfiguration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if(_fieldExternalLinks != null && ((IObject)_fieldExternalLinks).IsResourceObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if(_fieldStaticVisionSystem != null && ((IObject)_fieldStaticVisionSystem).IsResourceObject == false)
                {
                    ((InternalIObject)_fieldStaticVisionSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook runs after the four fields and receives the already incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("Station.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sub-objects are appended to the caller's list. Both resource objects and named objects
        /// are excluded. A child flagged either way is neither added nor descended into.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                if(_fieldComments != null && ((IObject)_fieldComments).IsResourceObject == false && ((IObject)_fieldComments).IsNamedObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if(_fieldHardwareConfiguration != null && ((IObject)_fieldHardwareConfiguration).IsResourceObject == false && ((IObject)_fieldHardwareConfiguration).IsNamedObject == false)
                {
                    ((InternalIObject)_fieldHardwareConfiguration).InternalGetChildSubObjects(childObjects);
                }

                if(_fieldExternalLinks != null && ((IObject)_fieldExternalLinks).IsResourceObject == false && ((IObject)_fieldExternalLinks).IsNamedObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                if(_fieldStaticVisionSystem != null && ((IObject)_fieldStaticVisionSystem).IsResourceObject == false && ((IObject)_fieldStaticVisionSystem).IsNamedObject == false)
                {
                    ((InternalIObject)_fieldStaticVisionSystem).InternalGetChildSubObjects(childObjects);
                }

                // The hook runs last, so anything it adds follows the entries from the four
                // fields.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("Station.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion GetChildren
		
        #region References

        /// <summary>
        /// The result is true when the OID belongs to this station or appears anywhere under its
        /// four sub-object fields. Otherwise OnInternalIsReferencedInHierarchy decides. The walk
        /// stops at the first hit and uses the same field order as the find methods.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if(OID == nOid)
                {
                    return true;
                }
				
                if(_fieldComments != null)
                {
                    // The child's subtree is asked first. The child's own OID is then compared, so
                    // a match on the child itself counts even if its recursive check does not
                    // report it.
                    if(((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    
                    if(((IObject)_fieldComments).OID == nOid)
                    {
                        return true;
                    }
                }

                if(_fieldHardwareConfiguration != null)
                {
                    if(((InternalIObject)_fieldHardwareConfiguration).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    
                    if(((IObject)_fieldHardwareConfiguration).OID == nOid)
                    {
                        return true;
                    }
                }

                if(_fieldExternalLinks != null)
                {
                    if(((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    
                    if(((IObject)_fieldExternalLinks).OID == nOid)
                    {
                        return true;
                    }
                }

                if(_fieldStaticVisionSystem != null)
                {
                    if(((InternalIObject)_fieldStaticVisionSystem).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    
                    if(((IObject)_fieldStaticVisionSystem).OID == nOid)
                    {
                        return true;
                    }
                }
                // Only reached when no field matched, so a false here means the id was not found
                // through the station or any of its sub-object fields.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                // The failure is logged with the method name and rethrown, so callers never see a
                // false result in place of an error.
                Logger.DoLog("Station.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion References
    }
}
