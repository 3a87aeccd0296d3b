/*
 * Gives a tray reserve type server object three jobs: undoing its property changes, finding
 * objects by OID in the tree below it, and gathering its child objects. The undo method and every
 * search and gather method work on the same _field members. The searches and gathers visit seven
 * child members in one fixed order: Fiducials, ReceptacleMatrix, PickUpPlaceYRules, Comments,
 * DefaultFeederType, AssignedTrayFeederTypes and ExternalLinks. Each one ends by calling an On...
 * hook, and the hook's result stands when no child member matches. The undo method hands property
 * ids it does not list to OnCustomUndo. Any exception in the search or gather methods is logged
 * and then rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utility;
using Cyretix.As.Oib.SiplacePro.Proxy.AutoGenerationTool.Autogen;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Translations.Microsoft;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.SubscribeEvent;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Service.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Service.Common.ServiceCallbackProxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Service.Common.QueryLanguage;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{   
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType, IUndo
    {        
        #region IUndo Properties

        /// <summary>
        /// Swaps one stored property value with the live field. The field takes the value held in
        /// the undo entry, and the entry receives the value the field held before. For example,
        /// with _fieldCycleTime at 120 and the entry holding a boxed 100, the field becomes 100 and
        /// the entry's Value becomes the boxed 120.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read, so each UndoOperation handled here
            // carries a single property change.
            UndoProperty undoProperty = operation[0];
            
            // The property id picks the field to restore. objValue starts as the stored value and
            // ends as the value that was replaced.
            PropertyId nPropertyId = undoProperty.Id;
            object objValue = undoProperty.Value;
            
            // Each case logs first, then keeps the current field in a local, then assigns the
            // unboxed stored value, and finally hands the kept value back through objValue.
            switch (nPropertyId)
            {
                case PropertyId.TrayReserveType_Species:
                    
                    // The log reads objValue.ToString(). A null stored value therefore throws
                    // NullReferenceException here, before anything is assigned, and the field
                    // stays unchanged.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldSpecies.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    // The old value is copied out before the assignment. Otherwise it would be
                    // lost, and the undo entry could not receive it.
                    object objOldValue_Species = _fieldSpecies;
                    // The cast unboxes, so the stored object must box exactly this field's type,
                    // or the cast throws InvalidCastException.
                    _fieldSpecies = (ReserveSpecies)objValue;
                    objValue = objOldValue_Species;
                    break;

                case PropertyId.TrayReserveType_PickUpPlaceY:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldPickUpPlaceY.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_PickUpPlaceY = _fieldPickUpPlaceY;
                    _fieldPickUpPlaceY = (PickUpPlaceY)objValue;
                    objValue = objOldValue_PickUpPlaceY;
                    break;

                case PropertyId.TrayReserveType_UsersFirstReceptacle:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldUsersFirstReceptacle.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_UsersFirstReceptacle = _fieldUsersFirstReceptacle;
                    _fieldUsersFirstReceptacle = (UsersFirstReceptacle)objValue;
                    objValue = objOldValue_UsersFirstReceptacle;
                    break;

                case PropertyId.TrayReserveType_CycleTime:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldCycleTime.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_CycleTime = _fieldCycleTime;
                    // Unboxing requires a boxed int. A boxed long or short holding the same number
                    // throws InvalidCastException instead of being converted.
                    _fieldCycleTime = (int)objValue;
                    objValue = objOldValue_CycleTime;
                    break;

                case PropertyId.TrayReserveType_HeadWaitTime:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldHeadWaitTime.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_HeadWaitTime = _fieldHeadWaitTime;
                    _fieldHeadWaitTime = (int)objValue;
                    objValue = objOldValue_HeadWaitTime;
                    break;

                case PropertyId.TrayReserveType_FirstReceptacleLocationX:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldFirstReceptacleLocationX.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_FirstReceptacleLocationX = _fieldFirstReceptacleLocationX;
                    // The stored value must be a boxed double. A boxed int such as 5 throws here;
                    // it is not widened to 5.0.
                    _fieldFirstReceptacleLocationX = (double)objValue;
                    objValue = objOldValue_FirstReceptacleLocationX;
                    break;

                case PropertyId.TrayReserveType_SizeX:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_SizeX = _fieldSizeX;
                    _fieldSizeX = (double)objValue;
                    objValue = objOldValue_SizeX;
                    break;

                case PropertyId.TrayReserveType_FirstReceptacleLocationY:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldFirstReceptacleLocationY.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_FirstReceptacleLocationY = _fieldFirstReceptacleLocationY;
                    _fieldFirstReceptacleLocationY = (double)objValue;
                    objValue = objOldValue_FirstReceptacleLocationY;
                    break;

                case PropertyId.TrayReserveType_SizeY:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_SizeY = _fieldSizeY;
                    _fieldSizeY = (double)objValue;
                    objValue = objOldValue_SizeY;
                    break;

                case PropertyId.TrayReserveType_OffsetZeroPointX:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_OffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (double)objValue;
                    objValue = objOldValue_OffsetZeroPointX;
                    break;

                case PropertyId.TrayReserveType_OffsetZeroPointY:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_OffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)objValue;
                    objValue = objOldValue_OffsetZeroPointY;
                    break;

                case PropertyId.TrayReserveType_Color:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_Color = _fieldColor;
                    // Color is a struct, so the stored value is unboxed into a fresh copy of the
                    // color.
                    _fieldColor = (System.Drawing.Color)objValue;
                    objValue = objOldValue_Color;
                    break;

                case PropertyId.TrayReserveType_ConsiderComponentHeight:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldConsiderComponentHeight.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_ConsiderComponentHeight = _fieldConsiderComponentHeight;
                    _fieldConsiderComponentHeight = (bool)objValue;
                    objValue = objOldValue_ConsiderComponentHeight;
                    break;

                case PropertyId.TrayReserveType_AsymmetricDefaultMarginX:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldAsymmetricDefaultMarginX.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_AsymmetricDefaultMarginX = _fieldAsymmetricDefaultMarginX;
                    _fieldAsymmetricDefaultMarginX = (MarginX)objValue;
                    objValue = objOldValue_AsymmetricDefaultMarginX;
                    break;

                case PropertyId.TrayReserveType_AsymmetricDefaultMarginY:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldAsymmetricDefaultMarginY.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_AsymmetricDefaultMarginY = _fieldAsymmetricDefaultMarginY;
                    _fieldAsymmetricDefaultMarginY = (MarginY)objValue;
                    objValue = objOldValue_AsymmetricDefaultMarginY;
                    break;

                case PropertyId.TrayReserveType_DefaultFeederSpeedProfile:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldDefaultFeederSpeedProfile.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_DefaultFeederSpeedProfile = _fieldDefaultFeederSpeedProfile;
                    // DefaultFeederSpeedProfile is held as a plain int here, and the stored value
                    // must box an int as well.
                    _fieldDefaultFeederSpeedProfile = (int)objValue;
                    objValue = objOldValue_DefaultFeederSpeedProfile;
                    break;

                case PropertyId.TrayReserveType_AsymmetricMargins:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldAsymmetricMargins.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_AsymmetricMargins = _fieldAsymmetricMargins;
                    _fieldAsymmetricMargins = (bool)objValue;
                    objValue = objOldValue_AsymmetricMargins;
                    break;

                case PropertyId.TrayReserveType_PickUpPlaceX:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldPickUpPlaceX.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_PickUpPlaceX = _fieldPickUpPlaceX;
                    _fieldPickUpPlaceX = (PickUpPlaceX)objValue;
                    objValue = objOldValue_PickUpPlaceX;
                    break;

                case PropertyId.TrayReserveType_BaseTypeID:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldBaseTypeID.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_BaseTypeID = _fieldBaseTypeID;
                    // After the cast, the previous ResourceIDs value is what goes back into the
                    // undo entry.
                    _fieldBaseTypeID = (ResourceIDs)objValue;
                    objValue = objOldValue_BaseTypeID;
                    break;

                case PropertyId.TrayReserveType_DefaultFeederType:
                    
                    // This log line concatenates the values without calling ToString, so a null
                    // feeder type on either side is logged as empty text instead of throwing.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldDefaultFeederType + "] Orig Value = [" + objValue + "].", "Undo");
                    // The feeder type is an owned child object. The current one is detached from
                    // the sub-object cache and its parent is cleared, but only when it is not the
                    // same instance as the incoming one. The != compares interface references, so
                    // it checks identity.
                    if (_fieldDefaultFeederType != null &&
                        _fieldDefaultFeederType != (IFeederType)objValue)
                    {
                        ((ObjectBase)_fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    
                    // The detached object is kept here so the undo entry can receive it later and
                    // attach it again in a future swap.
                    IFeederType objOldValue_DefaultFeederType = _fieldDefaultFeederType;
                    // Unlike the value-type cases, a null stored value is accepted here, and it
                    // leaves the tray reserve type with no default feeder type.
                    _fieldDefaultFeederType = (IFeederType)objValue;
                    // The incoming feeder type is parented to this object and registered in its
                    // sub-object cache. For example, with A current and B stored, A is detached, B
                    // is attached and the entry gets A. If the stored value is A itself, nothing
                    // is detached, and A is parented and added to the cache again.
                    if(_fieldDefaultFeederType != null)
                    {
                        ((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
                        ((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
                    }
                    // The entry receives the interface reference, so the swap hands back the same
                    // feeder type instance.
                    objValue = objOldValue_DefaultFeederType;
                    break;

                case PropertyId.TrayReserveType_IncompleteTrayDescription:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldIncompleteTrayDescription.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_IncompleteTrayDescription = _fieldIncompleteTrayDescription;
                    _fieldIncompleteTrayDescription = (bool)objValue;
                    objValue = objOldValue_IncompleteTrayDescription;
                    break;
                // Same swap as the cases above; OverallHeight must be a boxed double.
                case PropertyId.TrayReserveType_OverallHeight:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldOverallHeight.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_OverallHeight = _fieldOverallHeight;
                    _fieldOverallHeight = (double)objValue;
                    objValue = objOldValue_OverallHeight;
                    break;

                // The N and M first-receptacle indices are restored one at a time, and each one
                // needs a boxed int.
                case PropertyId.TrayReserveType_NIndexFirstReceptacle:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldNIndexFirstReceptacle.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_NIndexFirstReceptacle = _fieldNIndexFirstReceptacle;
                    _fieldNIndexFirstReceptacle = (int)objValue;
                    objValue = objOldValue_NIndexFirstReceptacle;
                    break;

                case PropertyId.TrayReserveType_MIndexFirstReceptacle:
                    
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() +
                                 "] PropertyId [" + nPropertyId.ToString() + "] Value ] [" + _fieldMIndexFirstReceptacle.ToString() + "] Orig Value = [" + objValue.ToString() + "].", "Undo");
                    object objOldValue_MIndexFirstReceptacle = _fieldMIndexFirstReceptacle;
                    _fieldMIndexFirstReceptacle = (int)objValue;
                    objValue = objOldValue_MIndexFirstReceptacle;
                    break;

                default:
                    // Property ids not listed here go to OnCustomUndo. Its return value takes the
                    // place of objValue, so the hook must return the value it replaced for the
                    // swap to stay symmetric.
                    objValue = OnCustomUndo(nPropertyId, objValue);
                    break;
            }
            
            // The replaced value is written back into the entry read from operation[0].
            undoProperty.Value = objValue;            
        }
        #endregion

        #region InternalFindObject methods.

        /// <summary>
        /// Widens the int OID to long and forwards it. Every int converts to long exactly, so both
        /// overloads give the same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow lookup: it matches this object's own OID, and otherwise hands the search to
        /// InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object ends the search before any sub-object is examined.
                if (OID_Long == nOid)
                    return this;

                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                // The error is logged under this method's name, and throw; rethrows the same
                // exception with its stack trace kept.
                Logger.DoLog("TrayReserveType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Int form kept for callers still using int OIDs; it forwards to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Depth-first search. This object is checked first, then each child member, and within
        /// each member the member itself comes before its subtree. The first match wins, so when
        /// two objects share an OID, the earlier member in the fixed order is returned.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Holds the result of each child's recursive search. It is reused across members
                // and stays null until something is found.
                IObject objFoundObject = null;
                
                if (OID_Long == nOid)
                {
                    return this;
                }
                
                // Null members are skipped, so an unset child never stops the search.
                if (_fieldFiducials != null)
                {
                    // The member is compared directly before recursing. This finds it even if its
                    // own deep search does not match itself.
                    if (_fieldFiducials.OID_Long == nOid)
                    {
                        return _fieldFiducials;
                    }
                    
                    // Recursion goes through InternalIObject, because the search methods are
                    // reached through that interface and not the public member type.
                    objFoundObject = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldReceptacleMatrix != null)
                {
                    if (_fieldReceptacleMatrix.OID_Long == nOid)
                    {
                        return _fieldReceptacleMatrix;
                    }
                    
                    // A miss in the receptacle matrix subtree returns null, and the search carries
                    // on with the next member.
                    objFoundObject = ((InternalIObject)_fieldReceptacleMatrix).InternalFindObjectDeep(nOid);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldPickUpPlaceYRules != null)
                {
                    if (_fieldPickUpPlaceYRules.OID_Long == nOid)
                    {
                        return _fieldPickUpPlaceYRules;
                    }
                    
                    objFoundObject = ((InternalIObject)_fieldPickUpPlaceYRules).InternalFindObjectDeep(nOid);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    
                    objFoundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                // The default feeder type is searched like the collections here, even though undo
                // attaches and detaches it as a single owned object.
                if (_fieldDefaultFeederType != null)
                {
                    if (_fieldDefaultFeederType.OID_Long == nOid)
                    {
                        return _fieldDefaultFeederType;
                    }
                    
                    objFoundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldAssignedTrayFeederTypes != null)
                {
                    if (_fieldAssignedTrayFeederTypes.OID_Long == nOid)
                    {
                        return _fieldAssignedTrayFeederTypes;
                    }
                    
                    objFoundObject = ((InternalIObject)_fieldAssignedTrayFeederTypes).InternalFindObjectDeep(nOid);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    
                    objFoundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                // When no member matches, OnInternalFindObjectDeep decides the result, and that
                // result may be null.
                objFoundObject = OnInternalFindObjectDeep(nOid);
                return objFoundObject;
            }
            catch (Exception ex)
            {
                // Logged and rethrown unchanged; the caller sees the original exception.
                Logger.DoLog("TrayReserveType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards the int id to the long overload; an int widens to long without loss.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches for a server object by id. This object is compared directly, but no child
        /// member is: each member is asked to search itself through its own
        /// InternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objFoundObject = null;

                // This object counts as a match when its OID_Long equals the server object id.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // Same member order as the deep search, so the first member whose search returns
                // non-null decides the result.
                if (_fieldFiducials != null)
                {
                    objFoundObject = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldReceptacleMatrix != null)
                {
                    objFoundObject = ((InternalIObject)_fieldReceptacleMatrix).InternalFindServerObject(nServerObjectId);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldPickUpPlaceYRules != null)
                {
                    objFoundObject = ((InternalIObject)_fieldPickUpPlaceYRules).InternalFindServerObject(nServerObjectId);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldComments != null)
                {
                    objFoundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                // The default feeder type takes part in the server-object search whenever it is
                // set.
                if (_fieldDefaultFeederType != null)
                {
                    objFoundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldAssignedTrayFeederTypes != null)
                {
                    objFoundObject = ((InternalIObject)_fieldAssignedTrayFeederTypes).InternalFindServerObject(nServerObjectId);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    objFoundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (objFoundObject != null)
                    {
                        return objFoundObject;
                    }
                }
                // Fallback hook for matches outside the seven members. Null comes back when it
                // finds nothing too.
                objFoundObject = OnInternalFindServerObject(nServerObjectId);
                return objFoundObject;
            }
            catch (Exception ex)
            {
                // Logged at error level and rethrown so the caller can handle it.
                Logger.DoLog("TrayReserveType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion InternalFindObject methods.

        #region InternalGetChild methods

        /// <summary>
        /// Walks the child members and lets each one add its server objects to dictServerObjects,
        /// which all of them share. Nothing in this method adds entries itself, and
        /// bOnlyIncludeLoaded is passed through unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is an int passed by value. Raising it once here gives every child and
                // the hook the level one deeper than this object's, and the caller's own count is
                // left unchanged. For example, a call at level 2 passes 3 to each member.
                nHierarchyLevel++;
                // Resource objects are skipped, so their subtrees never reach the dictionary. Null
                // members are skipped as well.
                if (_fieldFiducials != null &&
                    !_fieldFiducials.IsResourceObject)
                {
                    ((InternalIObject)_fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldReceptacleMatrix != null &&
                    !_fieldReceptacleMatrix.IsResourceObject)
                {
                    ((InternalIObject)_fieldReceptacleMatrix).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldPickUpPlaceYRules != null &&
                    !_fieldPickUpPlaceYRules.IsResourceObject)
                {
                    ((InternalIObject)_fieldPickUpPlaceYRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldComments != null &&
                    !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The default feeder type is walked only when it is set and is not a resource
                // object.
                if (_fieldDefaultFeederType != null &&
                    !_fieldDefaultFeederType.IsResourceObject)
                {
                    ((InternalIObject)_fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldAssignedTrayFeederTypes != null &&
                    !_fieldAssignedTrayFeederTypes.IsResourceObject)
                {
                    ((InternalIObject)_fieldAssignedTrayFeederTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null &&
                    !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the same incremented level and the shared dictionary, so its
                // additions sit at the children's depth.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                // Logged and rethrown; entries added before the failure stay in the dictionary.
                Logger.DoLog("TrayReserveType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects sub-objects into the list, which all members share and which is passed by
        /// reference to each one. Unlike the server-object walk, it carries no level.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Both resource objects and named objects are left out. Only members that are
                // neither are walked for sub-objects.
                if (_fieldFiducials != null &&
                    !_fieldFiducials.IsResourceObject &&
                       !_fieldFiducials.IsNamedObject)
                {
                    ((InternalIObject)_fieldFiducials).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldReceptacleMatrix != null &&
                    !_fieldReceptacleMatrix.IsResourceObject &&
                       !_fieldReceptacleMatrix.IsNamedObject)
                {
                    ((InternalIObject)_fieldReceptacleMatrix).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPickUpPlaceYRules != null &&
                    !_fieldPickUpPlaceYRules.IsResourceObject &&
                       !_fieldPickUpPlaceYRules.IsNamedObject)
                {
                    ((InternalIObject)_fieldPickUpPlaceYRules).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null &&
                    !_fieldComments.IsResourceObject &&
                       !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                // The default feeder type follows the same rule. It is added only when it is
                // neither a resource object nor a named object.
                if (_fieldDefaultFeederType != null &&
                    !_fieldDefaultFeederType.IsResourceObject &&
                       !_fieldDefaultFeederType.IsNamedObject)
                {
                    ((InternalIObject)_fieldDefaultFeederType).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldAssignedTrayFeederTypes != null &&
                    !_fieldAssignedTrayFeederTypes.IsResourceObject &&
                       !_fieldAssignedTrayFeederTypes.IsNamedObject)
                {
                    ((InternalIObject)_fieldAssignedTrayFeederTypes).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null &&
                    !_fieldExternalLinks.IsResourceObject &&
                       !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                // The hook runs last, so its additions follow those from the seven members in the
                // list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                // On failure the list may already hold items from the members walked earlier; the
                // exception is rethrown after logging.
                Logger.DoLog("TrayReserveType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion InternalGetChild methods

        #region InternalIsReferencedInHierarchy

        /// <summary>
        /// Int form of the reference check; it widens the OID and forwards to the long overload of
        /// InternalIsReferencedInHierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        #endregion
    }
}
