/*
 * Answers object lookups and applies server-driven property changes for a panel in a proxied
 * object tree. ProcessUpdateNotification walks each packet of a notification and writes the new
 * value into the matching backing field, handing unknown property ids to a custom hook. The public
 * lookup methods wrap their Internal counterparts with logging and rethrow. The Internal methods
 * search the panel itself, then its child panels, fiducial list, polygon points and height
 * measurement points in that fixed order, and fall back to per-class hooks. Only the deep and
 * server-object searches reach the referenced placement list, which they can resolve from its
 * stored id; Undo restores one recorded property value into its field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This section represents the class "Panel"
    /// </summary>
    public sealed partial class Panel : NonServerObjectBase, IUndo
    {
        /// <summary>
        /// Process Update Notifications specific to THIS class
        /// </summary>
        /// <param name="notificationUpdate">data holder of property updates</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are handled one at a time in list order, each independently of the others in
            // the same notification.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet version is read once and passed to each SetVersionAndUpdate call
                // below; the color case and the default branch do not use it.
                int nVersion = packet.Version;
                // The integer id is cast to PropertyId without a range check, so an id with no
                // matching case ends up in the default branch.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    #region properties
                    case PropertyId.Panel_Color:
                        // Color is taken from the packet's ColorValue rather than unboxed from
                        // NewValue, and it bypasses SetVersionAndUpdate, so no version is passed
                        // for this property.
                        _fieldColor = packet.ColorValue;
                        break;

                    case PropertyId.Panel_CoordSys:
                        // Each typed case unboxes NewValue with an explicit cast; if the packet
                        // holds a value of another runtime type, the cast throws
                        // InvalidCastException and the remaining packets in this notification are
                        // not processed.
                        SetVersionAndUpdate(PropertyId.Panel_CoordSys, nVersion, ref _fieldCoordSys, (CoordSys)packet.NewValue);
                        break;

                    case PropertyId.Panel_OffsetZeroPointX:
                        // The X and Y zero-point offsets arrive as separate packets, so a
                        // notification may update one without the other.
                        SetVersionAndUpdate(PropertyId.Panel_OffsetZeroPointX, nVersion, ref _fieldOffsetZeroPointX, (double)packet.NewValue);
                        break;

                    case PropertyId.Panel_OffsetZeroPointY:
                        SetVersionAndUpdate(PropertyId.Panel_OffsetZeroPointY, nVersion, ref _fieldOffsetZeroPointY, (double)packet.NewValue);
                        break;

                    case PropertyId.Panel_FiducialList:
                        // FiducialList and HeightMeasurementPoints both hold a FiducialList
                        // object, and the lookup methods below search both fields as contained
                        // children.
                        SetVersionAndUpdate(PropertyId.Panel_FiducialList, nVersion, ref _fieldFiducialList, (FiducialList)packet.NewValue);
                        break;

                    case PropertyId.Panel_Height:
                        SetVersionAndUpdate(PropertyId.Panel_Height, nVersion, ref _fieldHeight, (double)packet.NewValue);
                        break;

                    case PropertyId.Panel_Transparent:
                        SetVersionAndUpdate(PropertyId.Panel_Transparent, nVersion, ref _fieldTransparent, (bool)packet.NewValue);
                        break;

                    case PropertyId.Panel_TransparencyLevel:
                        // TransparencyLevel is unboxed as int, so a boxed value of another numeric
                        // type, such as a long, fails the cast instead of being converted.
                        SetVersionAndUpdate(PropertyId.Panel_TransparencyLevel, nVersion, ref _fieldTransparencyLevel, (int)packet.NewValue);
                        break;

                    case PropertyId.Panel_CorrectionMethod:
                        SetVersionAndUpdate(PropertyId.Panel_CorrectionMethod, nVersion, ref _fieldCorrectionMethod, (PositionCorrectionMethod)packet.NewValue);
                        break;

                    case PropertyId.Panel_CountAsAssembledPCB:
                        SetVersionAndUpdate(PropertyId.Panel_CountAsAssembledPCB, nVersion, ref _fieldCountAsAssembledPCB, (bool)packet.NewValue);
                        break;

                    case PropertyId.Panel_HeightMeasurementPoints:
                        SetVersionAndUpdate(PropertyId.Panel_HeightMeasurementPoints, nVersion, ref _fieldHeightMeasurementPoints, (FiducialList)packet.NewValue);
                        break;

                    case PropertyId.Panel_Angle:
                        SetVersionAndUpdate(PropertyId.Panel_Angle, nVersion, ref _fieldAngle, (double)packet.NewValue);
                        break;

                    case PropertyId.Panel_OffsetX:
                        SetVersionAndUpdate(PropertyId.Panel_OffsetX, nVersion, ref _fieldOffsetX, (double)packet.NewValue);
                        break;

                    case PropertyId.Panel_OffsetY:
                        SetVersionAndUpdate(PropertyId.Panel_OffsetY, nVersion, ref _fieldOffsetY, (double)packet.NewValue);
                        break;

                    case PropertyId.Panel_PlacementListRef:
                        // The placement list is a reference: the packet carries the referenced
                        // object's id as a long, and both the cached object field and its id
                        // holder are handed to SetVersionAndUpdateReference together.
                        SetVersionAndUpdateReference<PlacementList>(PropertyId.Panel_PlacementListRef, nVersion, ref _fieldPlacementList, _fieldPlacementListId, (long)packet.NewValue);
                        break;
                    #endregion

                    default:
                        // Property ids not listed above are passed packet by packet to
                        // OnCustomProcessUpdateNotification, which receives the raw packet and
                        // therefore its version as well.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// <see cref="IObject.FindObject(int)"/>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int id widens to long without loss, so this overload returns exactly what the
            // long overload returns for the same number, negative ids included.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// <see cref="IObject.FindObject(long)"/>
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // Stays null if InternalFindObject throws, and that null is what the finally block
            // sees in that case.
            IObject result = null;
            // Only the start message is guarded by IsDebugEnabled; the outcome message in the
            // finally block is logged on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // The actual search; this wrapper adds logging only and passes the result through
                // unchanged.
                result = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Panel.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                // Rethrown after logging so callers still see the original failure; because result
                // was never assigned, the finally block then also logs that no object was found.
                throw;
            }
            finally
            {
                if (result == null)
                {
                    Logger.DoLog("Panel[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
                else
                {
                    // GetType().Name is the runtime type, so a match on a child container reports
                    // that container's type rather than Panel.
                    Logger.DoLog("Panel[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
            }
            return result;
        }

        /// <summary>
        /// <see cref="IObject.FindObjectDeep(int)"/>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long losslessly and forwards to the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// <see cref="IObject.FindObjectDeep(long)"/>
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Stays null if the deep search throws, so the finally block logs a miss before the
            // exception leaves this method.
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                // Unlike FindObject, the deep search also follows the placement list reference and
                // can assign the cached placement list field, so this call can change the panel's
                // state.
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Panel.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result == null)
                {
                    Logger.DoLog("Panel[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
                else
                {
                    Logger.DoLog("Panel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
            }
            return result;
        }

        /// <summary>
        /// <see cref="IObject.GetChildServerObjects(bool,int,Dictionary{ServerObjectBase,int})"/>
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before any logging because the finally block reads dictServerObjects.Count;
            // with a null dictionary that read would throw from inside the finally block.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // The dictionary is filled in place and nothing is returned; entries already
                // present before the call stay in it.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Panel.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Count is the dictionary's total after the call: if the caller passed a
                // dictionary already holding 3 entries and 2 new keys were added, the log reports
                // 5, not 2.
                Logger.DoLog("Panel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// <see cref="IObject.GetChildSubObjects(List{IObject})"/>
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike the other wrappers, this one logs nothing on entry or success, only an
            // exception.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Panel.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <see cref="IObject.FindServerObject(int)"/>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens to long losslessly and forwards to the long overload.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// <see cref="IObject.FindServerObject(long)"/>
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // The panel itself is never the answer here; see InternalFindServerObject for what
                // can match.
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("Panel.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result == null)
                {
                    Logger.DoLog("Panel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
                else
                {
                    Logger.DoLog("Panel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
            }
            return result;
        }

        /// <summary>
        /// <see cref="IObject.IsReferencedInHierarchy(int)"/>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens to long losslessly and forwards to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// <see cref="IObject.IsReferencedInHierarchy(long)"/>
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Defaults to false, so if the internal check throws, the finally block logs a false
            // result before the exception is rethrown.
            bool bResult = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Panel.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("Panel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
            }
            return bResult;
        }

        /// <summary>
        /// Explicit interface implementation, so Undo is reachable only through an IUndo reference.
        /// It reads only the first UndoProperty of the operation; any further entries are not
        /// looked at here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty uProp = operation[0];
            PropertyId property = uProp.Id;
            // oldValue is the value recorded before the change; each case casts it back to the
            // field's type, so a null recorded for a value-type field throws
            // NullReferenceException on unboxing.
            object oldValue = uProp.Value;
            // FiducialList and HeightMeasurementPoints have no case here, so undoing either of
            // them goes to OnCustomUndo in the default branch.
            switch (property)
            {
                case PropertyId.Panel_Color:
                {
                    // The log line is built before the field changes, so it shows the current
                    // value followed by the value being restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldColor;
                    // The restored value is written straight into the field, with no version
                    // handling and no notification raised by this method.
                    _fieldColor = (Color)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_CoordSys:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldCoordSys.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldCoordSys;
                    _fieldCoordSys = (CoordSys)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_OffsetZeroPointX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (double)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_OffsetZeroPointY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_Height:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldHeight.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldHeight;
                    _fieldHeight = (double)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_Transparent:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldTransparent.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldTransparent;
                    _fieldTransparent = (bool)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_TransparencyLevel:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldTransparencyLevel.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldTransparencyLevel;
                    _fieldTransparencyLevel = (int)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_CorrectionMethod:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldCorrectionMethod.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldCorrectionMethod;
                    _fieldCorrectionMethod = (PositionCorrectionMethod)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_CountAsAssembledPCB:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldCountAsAssembledPCB.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldCountAsAssembledPCB;
                    _fieldCountAsAssembledPCB = (bool)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_Angle:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldAngle;
                    _fieldAngle = (double)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_OffsetX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldOffsetX;
                    _fieldOffsetX = (double)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_OffsetY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldOffsetY;
                    _fieldOffsetY = (double)oldValue;
                    oldValue = v;
                    return;
                }

                case PropertyId.Panel_PlacementListRef:
                {
                    // Both the current placement list and the recorded old value may be null,
                    // hence the null-conditional calls in the log message.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + property.ToString() + "] Value ] [" + (_fieldPlacementList?.ToString()) + "] Orig Value = [" + (oldValue?.ToString()) + "].", "Undo");
                    object v = _fieldPlacementList;
                    _fieldPlacementList = (PlacementList)oldValue;
                    // The id holder is set to match the restored object so that lookups reading
                    // the id, such as InternalFindServerObject, agree with the cached field; a
                    // null reference maps to id 0.
                    if (_fieldPlacementList != null)
                    {
                        _fieldPlacementListId.SetOID(_fieldPlacementList.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldPlacementListId.SetOID(0, SessionInstance);
                    }
                    oldValue = v;
                    return;
                }

                default:
                    // OnCustomUndo receives the property id and the recorded value for any
                    // property Panel does not handle itself.
                    oldValue = OnCustomUndo(property, oldValue);
                    break;
            }
        }

        /// <summary>
        /// <see cref="InternalIObject.InternalFindObject(int)"/>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens to long losslessly and forwards to the long overload.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// <see cref="InternalIObject.InternalFindObject(long)"/>
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The panel matches itself first, so an id equal to its own OID never reaches the
                // children.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject found;
                // Each child field is null-checked and its own OID is tested before the search
                // descends into it. For a panel with OID 7 whose child panel container has OID 42,
                // looking up 42 returns the container here; an id held only inside the fiducial
                // list gets null from this block and is found in the next one.
                if (_fieldChildPanels != null)
                {
                    if (_fieldChildPanels.OID_Long == nOid)
                    {
                        return _fieldChildPanels;
                    }
                    // Calling the internal search on the child keeps nested levels from adding the
                    // public wrappers' log lines.
                    found = ((InternalIObject)_fieldChildPanels).InternalFindObject(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }

                if (_fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid)
                    {
                        return _fieldFiducialList;
                    }
                    found = ((InternalIObject)_fieldFiducialList).InternalFindObject(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }

                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                    found = ((InternalIObject)_fieldPolygonPoints).InternalFindObject(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid)
                    {
                        return _fieldHeightMeasurementPoints;
                    }
                    found = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObject(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }

                // The shallow search covers contained children only and never follows the
                // placement list reference; anything not found so far is left to
                // OnInternalFindObject.
                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Panel.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <see cref="InternalIObject.InternalFindObjectDeep(int)"/>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// <see cref="InternalIObject.InternalFindObjectDeep(long)"/>
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Same order as InternalFindObject for the contained children, with the placement
                // list reference searched last.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject found;
                if (_fieldChildPanels != null)
                {
                    if (_fieldChildPanels.OID_Long == nOid)
                    {
                        return _fieldChildPanels;
                    }
                    found = ((InternalIObject)_fieldChildPanels).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }

                if (_fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid)
                    {
                        return _fieldFiducialList;
                    }
                    found = ((InternalIObject)_fieldFiducialList).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }

                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                    found = ((InternalIObject)_fieldPolygonPoints).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid)
                    {
                        return _fieldHeightMeasurementPoints;
                    }
                    found = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }

                // the referenced placement list is loaded on demand before it is searched
                if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                {
                    // When the id holder reports IsLoaded as false, the placement list stays null
                    // and the block below is skipped.
                    _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                }

                if (_fieldPlacementList != null)
                {
                    // The resolved placement list is matched and searched like a contained child,
                    // and the field keeps the resolved object for later calls.
                    if (_fieldPlacementList.OID_Long == nOid)
                    {
                        return _fieldPlacementList;
                    }
                    found = ((InternalIObject)_fieldPlacementList).InternalFindObjectDeep(nOid);
                    if (found != null)
                    {
                        return found;
                    }
                }

                // Ids not found in the panel, its children or the placement list go to
                // OnInternalFindObjectDeep.
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Panel.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <see cref="InternalIObject.InternalFindServerObject(int)"/>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// <see cref="InternalIObject.InternalFindServerObject(long)"/>
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // The panel is not matched against its own OID here; only children and the
                // placement list reference can satisfy a server-object lookup.
                IObject found;
                if (_fieldChildPanels != null)
                {
                    // Child containers are asked through their own InternalFindServerObject
                    // without testing their OIDs first, unlike in InternalFindObject.
                    found = ((InternalIObject)_fieldChildPanels).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                    {
                        return found;
                    }
                }

                if (_fieldFiducialList != null)
                {
                    found = ((InternalIObject)_fieldFiducialList).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                    {
                        return found;
                    }
                }

                if (_fieldPolygonPoints != null)
                {
                    found = ((InternalIObject)_fieldPolygonPoints).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                    {
                        return found;
                    }
                }

                if (_fieldHeightMeasurementPoints != null)
                {
                    found = ((InternalIObject)_fieldHeightMeasurementPoints).InternalFindServerObject(nServerObjectId);
                    if (found != null)
                    {
                        return found;
                    }
                }

                // The placement list is matched by the id stored in its id holder, not by the
                // object's OID, so it can match before the object has been resolved.
                if (_fieldPlacementListId.IsLoaded && _fieldPlacementListId.OID == nServerObjectId)
                {
                    if (_fieldPlacementList == null)
                    {
                        // Resolved only after the id has matched, so a lookup for any other id
                        // never assigns the placement list field here.
                        _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                    }
                    // Written on every match, whatever the debug setting.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPlacementList.ObjectType);
                    return _fieldPlacementList;
                }

                // Ids not matched by any child or by the placement list go to
                // OnInternalFindServerObject.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("Panel.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
