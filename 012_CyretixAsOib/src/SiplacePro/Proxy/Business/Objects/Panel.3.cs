/*
 * Applies server update notifications to a Panel's property fields, reverses single property
 * changes for undo, and searches the objects a panel holds by OID. Notifications and undo both
 * switch on PropertyId, write the same backing fields, and hand any id they do not list to a
 * custom hook. The public Find, GetChild and IsReferenced methods wrap their Internal
 * counterparts: they log a debug start line, log and rethrow any exception, and log the outcome in
 * a finally block. The Internal searches walk child panels, fiducial list, polygon points and
 * height measurement points in that order. The deep and server variants also follow the placement
 * list reference, loading it from its id coupler when needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Cyretix.As.Oib.Common.Proxy.ExtendedDotNet.Type;
using Cyretix.As.Oib.Common.Proxy.ExtendedDotNet.Type.Collections;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Connect.ServiceBindingProvider.ConnectFaultHandling;
using Cyretix.As.Oib.SiplacePro.Contracts.Connect.ServiceParameters.ServiceMethodContracts.PanelService;
using Cyretix.As.Oib.SiplacePro.Contracts.Connect.ServiceParameters.ServiceMethodContracts.PlacementListService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Controls.Logic.Filter;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.RefreshLogic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.BusinessRules;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Utilities;

#region Usings

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Class

    /// <summary>
    /// Panel
    /// 
    /// (Component, PCB)
    /// </summary>
    public sealed partial class Panel : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
    
        #region Public Overrides

        #region ProcessUpdateNotification

        /// <summary>
        /// Walks the notification's packets in order and routes each one by property id to its
        /// backing field, so a later packet for the same property in one notification is applied
        /// after an earlier one. Ids with no case here go to OnCustomProcessUpdateNotification,
        /// which lets properties handled elsewhere in the partial class receive their updates
        /// through the same loop.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // The packet version is read once and passed with the property id into each
                // SetVersionAndUpdate call, so that helper receives the server's version together
                // with the new value and the field passed by reference.
                int version = notificationUpdatePacket.Version;
                // PropertyId_Int is cast to the PropertyId enum; an integer matching none of the
                // cases is not an error and simply falls to the default branch.
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.Panel_Color:

                        // Color takes its value from the packet's ColorValue rather than NewValue
                        // and is written straight into the field, without going through the
                        // version-aware helper the other properties use.
                        _fieldColor = notificationUpdatePacket.ColorValue;
                        break;

                    case PropertyId.Panel_CoordSys:

						// NewValue is typed object, so every cast in this switch is an unboxing or
						// reference cast: the packet must carry exactly the target type, for
						// example a boxed int sent for a double property throws
						// InvalidCastException here.
						SetVersionAndUpdate(PropertyId.Panel_CoordSys, version, ref _fieldCoordSys, (CoordSys)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Panel_OffsetZeroPointX:

						SetVersionAndUpdate(PropertyId.Panel_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Panel_OffsetZeroPointY:

						SetVersionAndUpdate(PropertyId.Panel_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Panel_FiducialList:

                        // Unlike the value-type casts, a null NewValue casts to a null
                        // FiducialList without throwing, so the list field can be set to null by a
                        // notification.
                        var fiducialList = (FiducialList)notificationUpdatePacket.NewValue;

						SetVersionAndUpdate(PropertyId.Panel_FiducialList, version, ref _fieldFiducialList, fiducialList);

                        break;

                    case PropertyId.Panel_Height:

						SetVersionAndUpdate(PropertyId.Panel_Height, version, ref _fieldHeight, (double)notificationUpdatePacket.NewValue);
                        break;

					case PropertyId.Panel_Transparent:

						// Transparent is unboxed as bool; a packet carrying any other boxed type
						// throws before the field is touched.
						SetVersionAndUpdate(PropertyId.Panel_Transparent, version, ref _fieldTransparent, (bool)notificationUpdatePacket.NewValue);
						break;

					case PropertyId.Panel_TransparencyLevel:

						// TransparencyLevel is unboxed as int, so the packet must hold an int and
						// not, say, a double or byte.
						SetVersionAndUpdate(PropertyId.Panel_TransparencyLevel, version, ref _fieldTransparencyLevel, (int)notificationUpdatePacket.NewValue);
						break;

                    case PropertyId.Panel_CorrectionMethod:

						// CorrectionMethod is unboxed straight into the PositionCorrectionMethod
						// enum; a boxed enum of that type or its underlying integer type passes
						// this cast.
						SetVersionAndUpdate(PropertyId.Panel_CorrectionMethod, version, ref _fieldCorrectionMethod, (PositionCorrectionMethod)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Panel_CountAsAssembledPCB:

						SetVersionAndUpdate(PropertyId.Panel_CountAsAssembledPCB, version, ref _fieldCountAsAssembledPCB, (bool)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Panel_HeightMeasurementPoints:

                        // Height measurement points arrive with the same FiducialList type as the
                        // fiducial list, and a null value likewise casts without error.
                        var heightMeasurementPoints = (FiducialList)notificationUpdatePacket.NewValue;

						SetVersionAndUpdate(PropertyId.Panel_HeightMeasurementPoints, version, ref _fieldHeightMeasurementPoints, heightMeasurementPoints);

                        break;

                    case PropertyId.Panel_Angle:

						SetVersionAndUpdate(PropertyId.Panel_Angle, version, ref _fieldAngle, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Panel_OffsetX:

						SetVersionAndUpdate(PropertyId.Panel_OffsetX, version, ref _fieldOffsetX, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Panel_OffsetY:

						SetVersionAndUpdate(PropertyId.Panel_OffsetY, version, ref _fieldOffsetY, (double)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.Panel_PlacementListRef:

						// The placement list travels as a long OID, not as an object, so
						// SetVersionAndUpdateReference receives both the cached PlacementList
						// field and its id coupler to keep the reference and its id together.
						SetVersionAndUpdateReference(PropertyId.Panel_PlacementListRef, version, ref _fieldPlacementList, _fieldPlacementListId, (long)notificationUpdatePacket.NewValue);
                        break;

                    default:

                        // Any property id this switch does not know is forwarded unchanged, packet
                        // and all, so custom properties get the same per-packet handling.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }                        
        
        #endregion                        
        
        #region FindObject
		
        /// <summary>
        /// This will search an object in this object the oid should be int because 
        /// in SiplaceConnect the old notation ist still in use.
        /// </summary>
        /// <param name="nOid">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long keeps every int value, negative ones included, so this overload
            // only forwards to the long version.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This will search an object in this object the oid should be long because 
        /// in SiplaceConnect the new notation is used.
        /// </summary>
        /// <param name="nOid">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        public override IObject FindObject(long nOid)
        {
            // Starts as null so the finally block reports not found whenever InternalFindObject
            // throws before assigning a result.
            IObject iObjectReturn = null;
            // Only the start message is guarded by IsDebugEnabled; the result messages in the
            // finally block are logged on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // A shallow search: it looks into the panel's owned lists but does not follow the
                // placement list reference, which only the deep and server searches do.
                iObjectReturn = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Panel.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrowing with a bare throw keeps the original stack trace after the error has
                // been logged.
                throw;
            }
            finally
            {
                // The finally block runs on success and on exception; after an exception the
                // result is still null, so a not-found line is written after the error line.
                if (iObjectReturn != null)
                {
                    Logger.DoLog("Panel[{2}].FindObject({0}) found object type: {1}", nOid, iObjectReturn.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Panel[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return iObjectReturn;
        }

        /// <summary>
        /// Searches this object and all children always deep (also in non-composite objects).
        /// This will search an object in this object the oid should be int because 
        /// in SiplaceConnect the old notation ist still in use.
        /// </summary>
        /// <param name="nOid">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches this object and all children always deep (also in non-composite objects).
        /// This will search an object in this object the oid should be long because 
        /// in SiplaceConnect the new notation is used.
        /// </summary>
        /// <param name="nOid">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            // Null start value means a thrown exception is reported as not found in the finally
            // block, after the error entry.
            IObject iObjectReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                // Unlike FindObject, this path may load the placement list from its coupler and
                // search inside it, so a call can create that object as a side effect.
                iObjectReturn = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Panel.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (iObjectReturn != null)
                {
                    Logger.DoLog("Panel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, iObjectReturn.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Panel[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return iObjectReturn;
        }
        
        #endregion   
     
        #region GetChildServerObjects
        
        /// <summary>
        /// Gathers server objects below this panel into the caller's dictionary, which acts as an
        /// accumulator across calls; the logged count includes any entries that were already in it
        /// before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits before the try block, so a missing dictionary raises
            // ArgumentNullException without an error log entry and without the finally block
            // reading Count on null.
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
                // Both flags pass through unchanged; how loaded-only filtering and hierarchy depth
                // are applied is decided by InternalGetChildServerObjects.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Panel.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logged in finally, so the count is reported even when collection failed part way
                // and entries were only partly added.
                Logger.DoLog("Panel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);                
            }
        }

        /// <summary>
        /// Fills the caller's list with sub-objects; unlike the other wrappers it writes no start
        /// or result log and only logs an exception before rethrowing it.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                // Checked before the try, so a null list is reported to the caller without an
                // error log entry.
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Panel.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region FindServerObject

        /// <summary>
        /// Find a ServerObject starting from this Object. Non-ServerObjects will be ignored. The method tries
        /// to find a ServerObject by its OID. The oid should be int because in SiplaceConnect the old notation
        /// ist still in use.
        /// </summary>
        /// <param name="nServerObjectId">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and forwards; no value is lost in the conversion.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Find a ServerObject starting from this Object. Non-ServerObjects will be ignored. The method tries
        /// to find a ServerObject by its OID. The oid should be long because in SiplaceConnect the new 
        /// notation is used.
        /// </summary>
        /// <param name="nServerObjectId">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Null start value lets the finally block report not found when the internal search
            // throws.
            IObject iObjectReturn = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // The internal search skips this panel's own OID and matches only server objects
                // reached through the owned lists and the placement list reference.
                iObjectReturn = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Panel.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (iObjectReturn != null)
                {
                    Logger.DoLog("Panel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, iObjectReturn.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Panel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return iObjectReturn;
        }
         
        #endregion

        #region IsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens to long and forwards, so both overloads share one implementation.
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts false, so if the internal check throws, the finally block logs false just
            // before the exception continues to the caller.
            bool bReturn = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                // The actual reference check is left to InternalIsReferencedInHierarchy; this
                // method only adds logging and error reporting.
                bReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("Panel.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Panel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
            }

            return bReturn;
        }

        #endregion

        #region Undo

        /// <summary>
        /// Swaps one property between its current and recorded value: only the first entry of the
        /// operation is read, the field is set to the recorded value, and the replaced value is
        /// kept in origValue. Ids not listed go to OnCustomUndo, mirroring the notification
        /// dispatch.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId prop_id = undoProperty.Id; object origValue = undoProperty.Value;
            switch (prop_id)
            {
                case PropertyId.Panel_Color:
                    // Logged before the write so the entry shows both the value being replaced and
                    // the value being restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldColor + "] Orig Value = [" + origValue + "].", "Undo");

                    // The current value is boxed before it is overwritten; for example a Color red
                    // with recorded value blue leaves the field blue and origValue red.
                    object temp_Color = _fieldColor;
					// origValue must hold exactly a boxed Color; any other type throws
					// InvalidCastException and leaves the field unchanged.
					_fieldColor = (Color)origValue;
                    origValue = temp_Color;
                    break;

                case PropertyId.Panel_CoordSys:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldCoordSys + "] Orig Value = [" + origValue + "].", "Undo");

                    // Same swap for the coordinate system: the old CoordSys is kept while the
                    // recorded one is written back.
                    object temp_CoordSys = _fieldCoordSys;
                    _fieldCoordSys = (CoordSys)origValue;
                    origValue = temp_CoordSys;
                    break;

                case PropertyId.Panel_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + origValue + "].", "Undo");

                    // Example: current offset 2.5 and recorded 0.0 leave the field at 0.0 and
                    // origValue holding 2.5.
                    object temp_OffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (double)origValue;
                    origValue = temp_OffsetZeroPointX;
                    break;

                case PropertyId.Panel_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + origValue + "].", "Undo");

                    object temp_OffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)origValue;
                    origValue = temp_OffsetZeroPointY;
                    break;
                
                case PropertyId.Panel_Height:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldHeight + "] Orig Value = [" + origValue + "].", "Undo");

                    object temp_Height = _fieldHeight;
                    // The recorded value must be a boxed double; a boxed int here throws before
                    // the field changes.
                    _fieldHeight = (double)origValue;
                    origValue = temp_Height;
                    break;

				case PropertyId.Panel_Transparent:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldTransparent.ToString() + "] Orig Value = [" + origValue + "].", "Undo");

					object temp_Transparent = _fieldTransparent;
					// Transparent is restored from a boxed bool, and the replaced flag moves into
					// origValue.
					_fieldTransparent = (bool)origValue;
					origValue = temp_Transparent;
					break;

				case PropertyId.Panel_TransparencyLevel:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + origValue + "].", "Undo");

					object temp_TransparencyLevel = _fieldTransparencyLevel;
					// TransparencyLevel must have been recorded as a boxed int for this unboxing
					// to succeed.
					_fieldTransparencyLevel = (int)origValue;
					origValue = temp_TransparencyLevel;
					break;	
                
                case PropertyId.Panel_CorrectionMethod:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldCorrectionMethod + "] Orig Value = [" + origValue + "].", "Undo");

                    object temp_CorrectionMethod = _fieldCorrectionMethod;
                    // Restores the correction method enum from its recorded boxed value; the
                    // previous method is kept in origValue.
                    _fieldCorrectionMethod = (PositionCorrectionMethod)origValue;
                    origValue = temp_CorrectionMethod;
                    break;

                case PropertyId.Panel_CountAsAssembledPCB:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldCountAsAssembledPCB.ToString() + "] Orig Value = [" + origValue + "].", "Undo");

                    object temp_CountAsAssembledPCB = _fieldCountAsAssembledPCB;
                    // Restores CountAsAssembledPCB from a boxed bool and keeps the replaced flag
                    // in origValue.
                    _fieldCountAsAssembledPCB = (bool)origValue;
                    origValue = temp_CountAsAssembledPCB;
                    break;

                case PropertyId.Panel_Angle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldAngle + "] Orig Value = [" + origValue + "].", "Undo");

                    object temp_Angle = _fieldAngle;
                    // Example: an angle of 90.0 with recorded 0.0 leaves the field at 0.0 and
                    // origValue holding 90.0.
                    _fieldAngle = (double)origValue;
                    origValue = temp_Angle;
                    break;

                case PropertyId.Panel_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + origValue + "].", "Undo");

                    object temp_OffsetX = _fieldOffsetX;
                    // OffsetX is swapped the same way as the other doubles, with the recorded
                    // value required to be a boxed double.
                    _fieldOffsetX = (double)origValue;
                    origValue = temp_OffsetX;
                    break;

                case PropertyId.Panel_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + origValue + "].", "Undo");

                    object temp_OffsetY = _fieldOffsetY;
                    // OffsetY follows the same swap, with the previous offset kept in origValue.
                    _fieldOffsetY = (double)origValue;
                    origValue = temp_OffsetY;
                    break;

                case PropertyId.Panel_PlacementListRef:
                    
                    #region PlacementList

                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + prop_id + "] Value ] [" + _fieldPlacementList + "] Orig Value = [" + origValue + "].", "Undo");
                    // For the placement list both the cached object and its id coupler must stay
                    // in step, so the old object is kept and the coupler is rewritten after the
                    // object is restored.
                    object temp_PlacementListId = _fieldPlacementList;
                    // A null recorded value casts without error, which restores the state where no
                    // placement list was attached.
                    _fieldPlacementList = (PlacementList)origValue;
                    if (_fieldPlacementList != null)
                    {
                        // The coupler takes the restored list's OID in the current session, so
                        // later id-based lookups find the same object.
                        _fieldPlacementListId.SetOID(_fieldPlacementList.OID_Long, SessionInstance);
                    }
                    else
                    {
                        // Zero is written as the id when no placement list is restored, clearing
                        // the coupler together with the object field.
                        _fieldPlacementListId.SetOID(0,SessionInstance);
                    }                    
                    origValue = temp_PlacementListId;
                    break;

                #endregion

                default: 
					// The custom hook receives the id and recorded value and returns a value that
					// takes the place of origValue, like the swaps above.
					origValue = OnCustomUndo(prop_id, origValue);
					break;
            }
        }

        #endregion          

        #region InternalFindObject

        /// <summary>
        /// This will search an object in this object the oid should be int because 
        /// in SiplaceConnect the old notation ist still in use.
        /// </summary>
        /// <param name="nOid">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// This will search an object in this object the oid should be long because 
        /// in SiplaceConnect the new notation is used.
        /// </summary>
        /// <param name="nOid">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        public override IObject InternalFindObject(long nOid)
        {
            // Checks this panel, then each owned container by its own OID and then inside it, in
            // the fixed order child panels, fiducials, polygon points, height measurement points;
            // the first match wins, so if two objects shared an OID the earlier container's object
            // is returned.
            try
            {
                IObject iObjectReturn;

                // The panel itself is matched first, before any child is searched.
                if (OID_Long == nOid)
                {
                    return this;
                }

                IObject iObjectCurrent = null;
                // Each container is optional; a null one is skipped and the search moves to the
                // next.
                if (_fieldChildPanels != null)
                {
                    if (_fieldChildPanels.OID_Long == nOid)
                    {
                        return _fieldChildPanels;
                    }
                    
                    // Recurses through the container's own InternalFindObject, so nested objects
                    // at any depth inside it can match.
                    iObjectCurrent = _fieldChildPanels.InternalFindObject(nOid);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                if (_fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid)
                    {
                        return _fieldFiducialList;
                    }
                    
                    iObjectCurrent = _fieldFiducialList.InternalFindObject(nOid);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }
                    
                    iObjectCurrent = _fieldPolygonPoints.InternalFindObject(nOid);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                if (_fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid)
                    {
                        return _fieldHeightMeasurementPoints;
                    }
                    
                    iObjectCurrent = _fieldHeightMeasurementPoints.InternalFindObject(nOid);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }

                // Reached only when nothing owned matched; the hook's result, null included,
                // becomes the return value.
                iObjectCurrent = OnInternalFindObject(nOid);
                iObjectReturn = iObjectCurrent;
                return iObjectReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Panel.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order and first-match rule as InternalFindObject, but each container is searched
        /// with its deep variant and the placement list reference is followed as well.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject iObjectCurrent = null;
                // The panel itself matches before any child is examined.
                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldChildPanels != null)
                {
                    if (_fieldChildPanels.OID_Long == nOid)
                    {
                        return _fieldChildPanels;
                    }

                    // Uses InternalFindObjectDeep on the container so the deep search continues
                    // through its descendants too.
                    iObjectCurrent = _fieldChildPanels.InternalFindObjectDeep(nOid);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                if (_fieldFiducialList != null)
                {
                    if (_fieldFiducialList.OID_Long == nOid)
                    {
                        return _fieldFiducialList;
                    }

                    iObjectCurrent = _fieldFiducialList.InternalFindObjectDeep(nOid);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                if (_fieldPolygonPoints != null)
                {
                    if (_fieldPolygonPoints.OID_Long == nOid)
                    {
                        return _fieldPolygonPoints;
                    }

                    iObjectCurrent = _fieldPolygonPoints.InternalFindObjectDeep(nOid);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                if (_fieldHeightMeasurementPoints != null)
                {
                    if (_fieldHeightMeasurementPoints.OID_Long == nOid)
                    {
                        return _fieldHeightMeasurementPoints;
                    }

                    iObjectCurrent = _fieldHeightMeasurementPoints.InternalFindObjectDeep(nOid);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                // Lazy load: when no placement list object is cached but the coupler's id is
                // loaded, it is fetched or created through the session; if IsLoaded is false the
                // placement list is skipped entirely.
                if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
                {
                    // The result is stored in the field, so later searches, notifications and undo
                    // work with the same instance.
                    _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                }
                // Checked again because the lazy load above may still leave the field null.
                if (_fieldPlacementList != null)
                {
                    if (_fieldPlacementList.OID_Long == nOid)
                    {
                        return _fieldPlacementList;
                    }

                    // The search continues into the placement list itself, which the shallow
                    // InternalFindObject never does.
                    iObjectCurrent = _fieldPlacementList.InternalFindObjectDeep(nOid);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }

                // Fallback hook for custom objects when no owned object or the placement list
                // matched.
                iObjectCurrent = OnInternalFindObjectDeep(nOid);
                return iObjectCurrent;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Panel.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region InternalFindServerObject

        /// <summary>
        /// Find a ServerObject starting from this Object. Non-ServerObjects will be ignored. The method tries
        /// to find a ServerObject by its OID. The oid should be int because in SiplaceConnect the old notation
        /// ist still in use.
        /// </summary>
        /// <param name="nServerObjectId">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Find a ServerObject starting from this Object. Non-ServerObjects will be ignored. The method tries
        /// to find a ServerObject by its OID. The oid should be long because in SiplaceConnect the new 
        /// notation is used.
        /// </summary>
        /// <param name="nServerObjectId">the oid that we are looking for</param>
        /// <returns>null if the object is not found and the found element otherwise</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // Panel derives from NonServerObjectBase, so its own OID and the containers' own OIDs
            // are not compared here; each container is asked to find a server object inside it, in
            // the same order as the other searches.
            try
            {
                IObject iObjectCurrent = null;

                if (_fieldChildPanels != null)
                {
                    // The first container returning a non-null server object ends the search.
                    iObjectCurrent = _fieldChildPanels.InternalFindServerObject(nServerObjectId);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                if (_fieldFiducialList != null)
                {
                    iObjectCurrent = _fieldFiducialList.InternalFindServerObject(nServerObjectId);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                if (_fieldPolygonPoints != null)
                {
                    iObjectCurrent = _fieldPolygonPoints.InternalFindServerObject(nServerObjectId);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                if (_fieldHeightMeasurementPoints != null)
                {
                    iObjectCurrent = _fieldHeightMeasurementPoints.InternalFindServerObject(nServerObjectId);
                    if (iObjectCurrent != null)
                    {
                        return iObjectCurrent;
                    }
                }
                // Matches on the coupler's OID directly, so the placement list is only
                // instantiated when it is the object being sought; it is not searched inside,
                // unlike the deep search.
                if (_fieldPlacementListId.IsLoaded && _fieldPlacementListId.OID == nServerObjectId)
                {
                    if (_fieldPlacementList == null)
                    {
                        // Loaded only on a match, and cached so later calls reuse the same
                        // instance.
                        _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance, _fieldPlacementListId);
                    }                                           
                    // Logged on every placement list match regardless of debug level.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPlacementList.ObjectType);
                    return _fieldPlacementList;
                }

                // When neither the containers nor the placement list match, the hook's result,
                // possibly null, is returned.
                iObjectCurrent = OnInternalFindServerObject(nServerObjectId);
                return iObjectCurrent;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Panel.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion          

        #endregion

    }

    #endregion
}
