/*
 * Keeps this proxy's cached property fields in step with change notifications from the server, and
 * wraps the object-tree navigation helpers with logging. ProcessUpdateNotification walks every
 * packet of an update, picks the private field that matches the packet's PropertyId, unboxes
 * NewValue to that field's type, and passes field, value and packet version to
 * SetVersionAndUpdate, or to SetVersionAndUpdateReference for the mapping-rules reference. Ids
 * with no case here go to OnCustomProcessUpdateNotification. Each navigation method delegates to
 * its Internal counterpart, logs and rethrows any exception, and all but GetChildSubObjects log a
 * debug start line and an outcome line.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;


    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Class CadWizardFormat.
    /// </summary>
    public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Notification Processing
        
        /// <summary>
        /// Applies the property changes of a notification update to the private fields
        /// of this server object.
        /// </summary>
        internal override void ProcessUpdateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Loop through each packet in the notification update so we can update the server object
            foreach (NotificationUpdatePacket theNotificationUpdatePacket in notificationUpdate.Packets)
            {
                // Get the version of the Notification Packet
                int theVersion = theNotificationUpdatePacket.Version;

                // Take the PropertyId and dispatch to correct action, updating the private field
                switch ((PropertyId)theNotificationUpdatePacket.PropertyId_Int)
                {
                    // Every case has the same shape: the PropertyId names both the field and the
                    // type that NewValue is unboxed to. The cast is an unboxing conversion, so
                    // NewValue must hold a boxed double here. A boxed int or float throws
                    // InvalidCastException, and null throws NullReferenceException. Nothing
                    // catches that exception, so it leaves the loop: packets before it stay
                    // applied and packets after it are skipped.
                    case PropertyId.CadWizardFormat_BottomOffsetX:
                        SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_BottomOffsetX, theVersion, ref _fieldBottomOffsetX, (double)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_BottomOffsetY:
                        SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_BottomOffsetY, theVersion, ref _fieldBottomOffsetY, (double)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_UnitType:
                        // UnitType is kept as a plain int, not as an enum, so any integer in the
                        // packet is stored without a range check at this level.
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_UnitType, theVersion, ref _fieldUnitType, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_UnitMultiplier:
                        SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_UnitMultiplier, theVersion, ref _fieldUnitMultiplier, (double)theNotificationUpdatePacket.NewValue);
                        break;
                    // Boolean flags unbox the same way as the numbers, so a null NewValue throws
                    // here instead of clearing the flag.
                    case PropertyId.CadWizardFormat_CreateComponent:
                        SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_CreateComponent, theVersion, ref _fieldCreateComponent, (bool)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_CreatePackageForm:
                        SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_CreatePackageForm, theVersion, ref _fieldCreatePackageForm, (bool)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_LegalChars:
                        // For string fields the cast is a reference conversion, so a null NewValue
                        // passes through and is handed on as null. Any other boxed type still
                        // throws InvalidCastException.
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_LegalChars, theVersion, ref _fieldLegalChars, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_CommentLine:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_CommentLine, theVersion, ref _fieldCommentLine, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    // Radix is stored as received; no check that it is a usable base is done in
                    // this method.
                    case PropertyId.CadWizardFormat_Radix:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Radix, theVersion, ref _fieldRadix, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_RefDesPos:
                        // The Pos fields from here on are all int slots that SetVersionAndUpdate
                        // updates one at a time. A packet changes only the field it names, so two
                        // Pos fields can hold the same number after a run of updates.
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_RefDesPos, theVersion, ref _fieldRefDesPos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_ComponentPos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_ComponentPos, theVersion, ref _fieldComponentPos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_PackageFormPos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_PackageFormPos, theVersion, ref _fieldPackageFormPos, (int)theNotificationUpdatePacket.NewValue);
                        break;

                    // X, Y and angle positions are ints like the other Pos fields, while the
                    // offsets further down are doubles. A packet must carry the matching boxed
                    // type for its id.
                    case PropertyId.CadWizardFormat_XPosition:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_XPosition, theVersion, ref _fieldXPosition, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_YPosition:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_YPosition, theVersion, ref _fieldYPosition, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_AnglePosition:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_AnglePosition, theVersion, ref _fieldAnglePosition, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_SidePos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_SidePos, theVersion, ref _fieldSidePos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_CommentPos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_CommentPos, theVersion, ref _fieldCommentPos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    // Top and bottom names are separate string fields, updated independently by
                    // their own packets.
                    case PropertyId.CadWizardFormat_TopName:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_TopName, theVersion, ref _fieldTopName, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_BottomName:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_BottomName, theVersion, ref _fieldBottomName, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_TopRotateDirection:
                        // NewValue is unboxed straight to the RotationDirection enum, so the
                        // packet must box a value that the runtime accepts as that enum.
                        SetVersionAndUpdate<RotationDirection>(PropertyId.CadWizardFormat_TopRotateDirection, theVersion, ref _fieldTopRotateDirection, (RotationDirection)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_BottomRotateDirection:
                        SetVersionAndUpdate<RotationDirection>(PropertyId.CadWizardFormat_BottomRotateDirection, theVersion, ref _fieldBottomRotateDirection, (RotationDirection)theNotificationUpdatePacket.NewValue);
                        break;
                    // Angle offsets are doubles, so a boxed int angle such as 90 throws
                    // InvalidCastException rather than being widened to 90.0.
                    case PropertyId.CadWizardFormat_TopAngleOffset:
                        SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_TopAngleOffset, theVersion, ref _fieldTopAngleOffset, (double)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_BottomAngleOffset:
                        SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_BottomAngleOffset, theVersion, ref _fieldBottomAngleOffset, (double)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_TopSideOrient:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_TopSideOrient, theVersion, ref _fieldTopSideOrient, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_BottomSideOrient:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_BottomSideOrient, theVersion, ref _fieldBottomSideOrient, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    // TCDAO is used as it stands; it is updated like every other bool field.
                    case PropertyId.CadWizardFormat_TCDAO:
                        SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_TCDAO, theVersion, ref _fieldTCDAO, (bool)theNotificationUpdatePacket.NewValue);
                        break;
                    // The delimiter is a string, so it may hold more than one character or be
                    // null; this method stores it without checking it.
                    case PropertyId.CadWizardFormat_FieldDelimiter:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_FieldDelimiter, theVersion, ref _fieldFieldDelimiter, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    // Folder fields are plain strings; no path validation happens when they are
                    // updated from a notification.
                    case PropertyId.CadWizardFormat_ComponentFolder:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentFolder, theVersion, ref _fieldComponentFolder, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_PackageFormFolder:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_PackageFormFolder, theVersion, ref _fieldPackageFormFolder, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_ComponentReadFolder:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentReadFolder, theVersion, ref _fieldComponentReadFolder, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_ComponentShapeReadFolder:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentShapeReadFolder, theVersion, ref _fieldComponentShapeReadFolder, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_CADShape:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_CADShape, theVersion, ref _fieldCADShape, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_CADDescription:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_CADDescription, theVersion, ref _fieldCADDescription, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_ComponentDescription:
                        SetVersionAndUpdate<string>(PropertyId.CadWizardFormat_ComponentDescription, theVersion, ref _fieldComponentDescription, (string)theNotificationUpdatePacket.NewValue);
                        break;
                    // The CAD shape and description positions use the same int pattern as the
                    // earlier Pos fields.
                    case PropertyId.CadWizardFormat_CADShapePos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_CADShapePos, theVersion, ref _fieldCADShapePos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_CADDescriptionPos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_CADDescriptionPos, theVersion, ref _fieldCADDescriptionPos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_ComponentDescriptionPos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_ComponentDescriptionPos, theVersion, ref _fieldComponentDescriptionPos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_LevelPos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_LevelPos, theVersion, ref _fieldLevelPos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_OmitPos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_OmitPos, theVersion, ref _fieldOmitPos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_ExlusivePos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_ExlusivePos, theVersion, ref _fieldExlusivePos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    // The six barcode position fields each have their own PropertyId and field,
                    // one case per slot.
                    case PropertyId.CadWizardFormat_Barcode1Pos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode1Pos, theVersion, ref _fieldBarcode1Pos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_Barcode2Pos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode2Pos, theVersion, ref _fieldBarcode2Pos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_Barcode3Pos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode3Pos, theVersion, ref _fieldBarcode3Pos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_Barcode4Pos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode4Pos, theVersion, ref _fieldBarcode4Pos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_Barcode5Pos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode5Pos, theVersion, ref _fieldBarcode5Pos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_Barcode6Pos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_Barcode6Pos, theVersion, ref _fieldBarcode6Pos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_TransparentPos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_TransparentPos, theVersion, ref _fieldTransparentPos, (int)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_MappingDataPos:
                        SetVersionAndUpdate<int>(PropertyId.CadWizardFormat_MappingDataPos, theVersion, ref _fieldMappingDataPos, (int)theNotificationUpdatePacket.NewValue);
                        break;


                    // Unlike the other cases, NewValue is unboxed as an int, not as the object
                    // type. The object field is passed by ref together with the current id field,
                    // which is passed by value. Turning the id into a CadImportMappingRule, and
                    // any version check, happens inside SetVersionAndUpdateReference.
                    case PropertyId.CadWizardFormat_MappingRulesRef:
                        SetVersionAndUpdateReference<CadImportMappingRule>(PropertyId.CadWizardFormat_MappingRulesRef, theVersion, ref _fieldMappingRules, _fieldMappingRulesId, (int)theNotificationUpdatePacket.NewValue);
                        break;

                    // The top offsets come after the mapping-rules case in this switch, but case
                    // order has no effect on the result because each packet matches exactly one
                    // case.
                    case PropertyId.CadWizardFormat_TopOffsetX:
                        SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_TopOffsetX, theVersion, ref _fieldTopOffsetX, (double)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_TopOffsetY:
                        SetVersionAndUpdate<double>(PropertyId.CadWizardFormat_TopOffsetY, theVersion, ref _fieldTopOffsetY, (double)theNotificationUpdatePacket.NewValue);
                        break;
                    // The recursive-match flags are unboxed as bool like the other flags.
                    case PropertyId.CadWizardFormat_MatchComponentsRecursively:
                        SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_MatchComponentsRecursively, theVersion, ref _fieldMatchComponentsRecursively, (bool)theNotificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.CadWizardFormat_MatchComponentShapesRecursively:
                        SetVersionAndUpdate<bool>(PropertyId.CadWizardFormat_MatchComponentShapesRecursively, theVersion, ref _fieldMatchComponentShapesRecursively, (bool)theNotificationUpdatePacket.NewValue);
                        break;
                    // Also reached when PropertyId_Int is not a named PropertyId value. The cast
                    // to the enum succeeds for any int, so no exception is thrown here and the
                    // packet goes to the custom hook.
                    default:
                        
                        // call custom notification update
                        OnCustomProcessUpdateNotification(theNotificationUpdatePacket);
                        // The loop then continues with the next packet, so one unknown id does not
                        // stop the rest of the update.
                        break;
                }
            }
        }
        
        #endregion
        
        #region Reference Getter/Setter

        #region Navigation Helper

        /// <summary>
        /// internal navigation helper for all child's and subchild's
        /// </summary>
        /// <param name="nOid">the Oid of the object to be found</param>
        /// <returns>IObject</returns>
        public override IObject FindObject(int nOid)
        {
            // Starts as null so the finally block can tell whether a result was produced. If
            // InternalFindObject throws, the finally still sees null and logs "did not find
            // Object" before the exception propagates.
            IObject theIObject = null;

            // will be only logged when log log4net level is set to Debug
            if (Logger.IsDebugEnabled)
            {
                // The check on IsDebugEnabled keeps the ToString call and the formatting out of
                // the normal path. The outcome lines in the finally block have no such check.
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());                
            }

            try
            {
                // The whole search is done by InternalFindObject; this wrapper only adds logging
                // and does not change the result.
                theIObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                // Logs at Error with the exception attached, then rethrows.
                Logger.DoLog("CadWizardFormat.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw keeps the original stack trace, so callers see the failure from
                // InternalFindObject and not from this wrapper.
                throw;
            }
            finally
            {
                // Runs on success and on failure alike. For example, FindObject(42) returning an
                // object logs that object's runtime type name, and a null result logs the
                // not-found line.
                if (theIObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, theIObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }

            // Null means no object with this Oid was found by InternalFindObject; null is not an
            // error.
            return theIObject;
        }

        /// <summary>
        /// internal navigation helper for all child's and subchild's
        /// </summary>
        /// <param name="nOid">the Oid of the object to be found</param>
        /// <returns>IObject</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            // Same pattern as FindObject: null here also means the search threw before producing a
            // result.
            IObject theIObject = null;

            // will be only logged when log log4net level is set to Debug
            if (Logger.IsDebugEnabled)
            {
                // Debug-only start line, gated like the one in FindObject.
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());                
            }

            try
            {
                // Only the delegated call differs from FindObject. How far down the tree the
                // search goes is decided by InternalFindObjectDeep.
                theIObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CadWizardFormat.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrows after logging, so a failed deep search never returns null in place of
                // an exception.
                throw;
            }
            finally
            {
                if (theIObject != null)
                {
                    // The type logged is the runtime type of the found object, which can be any
                    // IObject implementation.
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, theIObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }

            // A null return means not found, the same as in FindObject.
            return theIObject;
        }

        #endregion

        #region reference getter

        /// <summary>
        /// Gets all child Server Objects together with their hierarchy level
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only include loaded server objects. This option must be used very carefully as objects may be in transistion.</param>
        /// <param name="nHierarchyLevel">Hierarchy level of this object</param>
        /// <param name="dictServerObjects">The dictionary to fill</param>
        /// <remarks>
        /// Has to be called under a lock</remarks>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before anything else because the finally block reads
            // dictServerObjects.Count. Without this check a null argument would fail in the
            // finally block instead.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            // will be only logged when log log4net level is set to Debug
            if (Logger.IsDebugEnabled)
            {
                // Logs the flag and the hierarchy level passed in. The level is the caller's value
                // for this object, not a computed one.
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }

            try
            {
                // InternalGetChildServerObjects fills the caller's dictionary in place; nothing is
                // returned. Each entry maps a server object to its hierarchy level.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                // Any entries added before the exception stay in the dictionary when the error is
                // rethrown.
                Logger.DoLog("CadWizardFormat.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Count is the size of the whole dictionary, including entries the caller put
                // there earlier. For example, 5 entries before the call plus 3 added here logs
                // "returning 8 objects". The line is written even when an exception is on its way
                // out.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// External GetChildSubObjects, supports complete objecttree preloading
        /// via calling GetChildSubObject on all valid object references
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The list is filled in place, so a null list is rejected before the internal call is
            // made.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            // Unlike the other wrappers, this one has no debug start line and no outcome log; only
            // failures are logged.
            try
            {
                // InternalGetChildSubObjects appends to the caller's list. Entries already in it
                // are left unchanged by this wrapper.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                // Logged at Error with the exception, then rethrown unchanged.
                Logger.DoLog("CadWizardFormat.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal ServerObject Finder for all children and subchildren
        /// </summary>
        /// <param name="nServerObjectId"></param>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Null until InternalFindServerObject returns, so a thrown exception is logged as "did
            // not find Object" in the finally block.
            IObject theIObject = null;

            // will be only logged when log log4net level is set to Debug
            if (Logger.IsDebugEnabled)
            {
                // The parameter is a server object id, which is passed on as it stands to
                // InternalFindServerObject.
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());                
            }

            try
            {
                // The search itself is fully delegated; this method adds only logging around it.
                theIObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                // The error is logged before the bare rethrow, which keeps the original stack
                // trace.
                Logger.DoLog("CadWizardFormat.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (theIObject != null)
                {
                    // This outcome line is logged without the debug-level check, on every call
                    // that finds an object.
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, theIObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }

            // Returns whatever the internal finder produced, null included.
            return theIObject;
        }

        /// <summary>
        /// Determines whether [the specified server object id] is [referenced in hierarchy].
        /// </summary>
        /// <param name="nOid">the server object id.</param>
        /// <returns><c>true</c> if [the specified server object id] is [referenced in hierarchy]; otherwise, <c>false</c>.</returns>
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            // Defaults to false, so if the internal check throws, the finally block logs false
            // just before the exception propagates.
            bool bObjectIsReferenced = false;

            // will be only logged when log log4net level is set to Debug
            if (Logger.IsDebugEnabled)
            {
                // Debug-only start line, formatted with the Oid and this object's ToString.
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());                
            }

            try
            {
                // The answer comes entirely from InternalIsReferencedInHierarchy; this method only
                // wraps it.
                bObjectIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                // Logs at Error with the exception and rethrows, so a failed check never comes
                // back as false.
                Logger.DoLog("CadWizardFormat.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the result on every call, true or false, with no debug-level check.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bObjectIsReferenced, this.ToString());
            }
            return bObjectIsReferenced;
        }

        #endregion
        #endregion
    }
}
