/*
 * Restores single property values of a tray reserve type from an undo entry, and finds or walks
 * the objects below it by OID. Undo reads one property entry and swaps the recorded value with the
 * live field. It then writes the displaced value back into the same entry, so for the properties
 * listed here, applying that entry again swaps the values back. The find methods test this object
 * first, then the child references in one fixed order (Fiducials, ReceptacleMatrix,
 * PickUpPlaceYRules, Comments, DefaultFeederType, AssignedTrayFeederTypes, ExternalLinks), then
 * fall back to an On… hook. InternalGetChildServerObjects walks the same children, skipping
 * resource objects, and each method logs and rethrows any exception it catches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.CommunicationHandling;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class TrayReserveType : ServerObjectBase, Interfaces.ITrayReserveType, IUndo
    {
        #region Rollback

        /// <summary>
        /// Applies one undo step as a swap rather than a plain restore: the backing field gets the
        /// recorded value and the entry gets the value the field held. Example: CycleTime holds 40
        /// and the entry holds 25; afterwards the field holds 25 and the entry holds 40, so a
        /// second call with the same entry gives 40 again. Fields are assigned directly here, not
        /// through their property setters.
        /// </summary>
        void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only the first entry of the operation is read and rewritten; any further entries are
            // left as they are by this method.
            Architecture.Rollback.UndoProperty objectPart = operation[0];

            // The id picks which backing field is swapped; ids with no case below go to
            // OnCustomUndo.
            PropertyId property = objectPart.Id;
            // The recorded value arrives boxed as object and must unbox to the field's exact type.
            // A boxed long for an int field raises InvalidCastException, and null for an int,
            // double or bool field raises NullReferenceException.
            object oldValue = objectPart.Value;
            // Each listed case runs the same steps in the same order: log the live and recorded
            // values, keep the live value in a local, assign the cast recorded value to the field,
            // and put the kept value into oldValue.
            switch (property)
            {
                case PropertyId.TrayReserveType_Species:
                    // The message shows the live value before the swap next to the recorded one; a
                    // null recorded value prints as nothing, because the conditional yields null
                    // and string concatenation treats null as empty.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldSpecies.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    // The live value is saved before the field is overwritten; swapping these two
                    // lines would lose it and put the restored value back into the undo entry.
                    object Species = _fieldSpecies;
                    // The cast must match the type of the field exactly, or the unboxing fails.
                    _fieldSpecies = (Types.ReserveSpecies)oldValue;
                    oldValue = Species;
                    break;
                case PropertyId.TrayReserveType_PickUpPlaceY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldPickUpPlaceY.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object PickUpPlaceY = _fieldPickUpPlaceY;
                    _fieldPickUpPlaceY = (PickUpPlaceY)oldValue;
                    oldValue = PickUpPlaceY;
                    break;
                case PropertyId.TrayReserveType_UsersFirstReceptacle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldUsersFirstReceptacle.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object UsersFirstReceptacle = _fieldUsersFirstReceptacle;
                    _fieldUsersFirstReceptacle = (UsersFirstReceptacle)oldValue;
                    oldValue = UsersFirstReceptacle;
                    break;
                case PropertyId.TrayReserveType_CycleTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldCycleTime.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object CycleTime = _fieldCycleTime;
                    // Unboxing to int does not convert numbers: the entry must hold a boxed int,
                    // not a long, short or double.
                    _fieldCycleTime = (int)oldValue;
                    oldValue = CycleTime;
                    break;
                case PropertyId.TrayReserveType_HeadWaitTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldHeadWaitTime.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object HeadWaitTime = _fieldHeadWaitTime;
                    _fieldHeadWaitTime = (int)oldValue;
                    oldValue = HeadWaitTime;
                    break;
                case PropertyId.TrayReserveType_FirstReceptacleLocationX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldFirstReceptacleLocationX.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object FirstReceptacleLocationX = _fieldFirstReceptacleLocationX;
                    // Double fields such as this location coordinate follow the same rule: a boxed
                    // float or int in the entry does not unbox to double.
                    _fieldFirstReceptacleLocationX = (double)oldValue;
                    oldValue = FirstReceptacleLocationX;
                    break;
                case PropertyId.TrayReserveType_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object SizeX = _fieldSizeX;
                    _fieldSizeX = (double)oldValue;
                    oldValue = SizeX;
                    break;
                case PropertyId.TrayReserveType_FirstReceptacleLocationY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldFirstReceptacleLocationY.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object FirstReceptacleLocationY = _fieldFirstReceptacleLocationY;
                    _fieldFirstReceptacleLocationY = (double)oldValue;
                    oldValue = FirstReceptacleLocationY;
                    break;
                case PropertyId.TrayReserveType_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object SizeY = _fieldSizeY;
                    _fieldSizeY = (double)oldValue;
                    oldValue = SizeY;
                    break;
                case PropertyId.TrayReserveType_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldOffsetZeroPointX.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object OffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (double)oldValue;
                    oldValue = OffsetZeroPointX;
                    break;
                case PropertyId.TrayReserveType_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldOffsetZeroPointY.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object OffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)oldValue;
                    oldValue = OffsetZeroPointY;
                    break;
                case PropertyId.TrayReserveType_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object Color = _fieldColor;
                    _fieldColor = (Color)oldValue;
                    oldValue = Color;
                    break;
                case PropertyId.TrayReserveType_ConsiderComponentHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldConsiderComponentHeight.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object ConsiderComponentHeight = _fieldConsiderComponentHeight;
                    // Bool fields need a boxed bool; null here cannot be unboxed and fails before
                    // the field changes.
                    _fieldConsiderComponentHeight = (bool)oldValue;
                    oldValue = ConsiderComponentHeight;
                    break;
                case PropertyId.TrayReserveType_AsymmetricDefaultMarginX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldAsymmetricDefaultMarginX.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object AsymmetricDefaultMarginX = _fieldAsymmetricDefaultMarginX;
                    _fieldAsymmetricDefaultMarginX = (MarginX)oldValue;
                    oldValue = AsymmetricDefaultMarginX;
                    break;
                case PropertyId.TrayReserveType_AsymmetricDefaultMarginY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldAsymmetricDefaultMarginY.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object AsymmetricDefaultMarginY = _fieldAsymmetricDefaultMarginY;
                    _fieldAsymmetricDefaultMarginY = (MarginY)oldValue;
                    oldValue = AsymmetricDefaultMarginY;
                    break;
                case PropertyId.TrayReserveType_DefaultFeederSpeedProfile:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldDefaultFeederSpeedProfile.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object DefaultFeederSpeedProfile = _fieldDefaultFeederSpeedProfile;
                    _fieldDefaultFeederSpeedProfile = (int)oldValue;
                    oldValue = DefaultFeederSpeedProfile;
                    break;
                case PropertyId.TrayReserveType_AsymmetricMargins:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldAsymmetricMargins.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object AsymmetricMargins = _fieldAsymmetricMargins;
                    _fieldAsymmetricMargins = (bool)oldValue;
                    oldValue = AsymmetricMargins;
                    break;
                case PropertyId.TrayReserveType_PickUpPlaceX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldPickUpPlaceX.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object PickUpPlaceX = _fieldPickUpPlaceX;
                    _fieldPickUpPlaceX = (PickUpPlaceX)oldValue;
                    oldValue = PickUpPlaceX;
                    break;
                case PropertyId.TrayReserveType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldBaseTypeID.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object BaseTypeID = _fieldBaseTypeID;
                    _fieldBaseTypeID = (ResourceIDs)oldValue;
                    oldValue = BaseTypeID;
                    break;
                case PropertyId.TrayReserveType_DefaultFeederType:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldDefaultFeederType?.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    // Unlike the value cases, this property holds a child object, so the parent
                    // link and this server object's sub-object cache must follow the swap. The
                    // current child is detached only when it is not null and is not the very
                    // instance being restored. If the entry holds that same instance, it stays
                    // attached and is just registered again below.
                    if (_fieldDefaultFeederType != null && !ReferenceEquals(_fieldDefaultFeederType, (Interfaces.IFeederType)oldValue))
                    {
                        ((ObjectBase)_fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    // The displaced child is kept typed as IFeederType. When it differs from the
                    // restored one it has already lost its parent and cache entry at this point.
                    Interfaces.IFeederType DefaultFeederType = _fieldDefaultFeederType;
                    _fieldDefaultFeederType = (Interfaces.IFeederType)oldValue;
                    // A null recorded value leaves the property empty with nothing attached.
                    // Otherwise the restored child gets this object as its parent and is added to
                    // this object's sub-object cache, so later lookups and cache queries see it.
                    if (_fieldDefaultFeederType != null)
                    {
                        ((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
                        ((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
                    }
                    // The displaced child, which may be null, goes into the entry. A second Undo
                    // with the same entry then detaches the restored child and reattaches this
                    // one.
                    oldValue = DefaultFeederType;
                    break;
                case PropertyId.TrayReserveType_IncompleteTrayDescription:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldIncompleteTrayDescription.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object IncompleteTrayDescription = _fieldIncompleteTrayDescription;
                    _fieldIncompleteTrayDescription = (bool)oldValue;
                    oldValue = IncompleteTrayDescription;
                    break;
                case PropertyId.TrayReserveType_OverallHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldOverallHeight.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object OverallHeight = _fieldOverallHeight;
                    _fieldOverallHeight = (double)oldValue;
                    oldValue = OverallHeight;
                    break;
                case PropertyId.TrayReserveType_NIndexFirstReceptacle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldNIndexFirstReceptacle.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object NIndexFirstReceptacle = _fieldNIndexFirstReceptacle;
                    _fieldNIndexFirstReceptacle = (int)oldValue;
                    oldValue = NIndexFirstReceptacle;
                    break;
                case PropertyId.TrayReserveType_MIndexFirstReceptacle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property.ToString() +
                        "] Value ] [" + _fieldMIndexFirstReceptacle.ToString() + "] Orig Value = [" +
                        (oldValue == null ? (null) : (oldValue.ToString())) + "].", "Undo");
                    object MIndexFirstReceptacle = _fieldMIndexFirstReceptacle;
                    _fieldMIndexFirstReceptacle = (int)oldValue;
                    oldValue = MIndexFirstReceptacle;
                    break;
                default:
                    {
                        // Ids not handled above are passed to OnCustomUndo. Its return value
                        // becomes what is stored back into the entry, so that method decides
                        // whether the entry can be reapplied.
                        oldValue = OnCustomUndo(property, oldValue);
                        break;
                    }
            }
            // Writing the displaced value back into the same entry is what lets it serve for the
            // reverse step. Without this line, a repeated call would apply the same recorded value
            // again.
            objectPart.Value = oldValue;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// This int overload only widens the id to long and forwards it; callers get an Obsolete
        /// warning pointing them to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow lookup: a match on this object's own OID returns this object. Any other id is
        /// handed to InternalFindSubObject, and its result, which may be null, is returned
        /// unchanged.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Is it this object?
                if (OID_Long == nOid)
                {
                    // The own OID is tested first, so this object wins over any sub object with
                    // the same id.
                    return this;
                }

                // Check member of sub objects
                return InternalFindSubObject(nOid);
            }
            catch (Exception theCaughtException)
            {
                // Failures are logged at error level with the exception attached.
                Logger.DoLog("TrayReserveType.InternalFindObject(): Got exception!", Logger.LogLevel.Error,
                    theCaughtException);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers still see where it started.
                throw;
            }
        }

        /// <summary>
        /// Same widening as the other int overload: the id is cast to long and the long overload
        /// does the search.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep lookup: for each child reference that is not null, the OID stored on that reference
        /// is compared first, then the child searches its own subtree. The first hit in the fixed
        /// order below is returned, so if two children could match the same OID, the earlier one
        /// wins. If no child matches, OnInternalFindObjectDeep gives the result, which may be null.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Reused for each child search; a null result just moves the search on to the next
                // child.
                IObject theFoundObject = null;

                // Is it this object?
                if (OID_Long == nOid)
                {
                    // A match here returns before any child is visited, so no subtree is searched
                    // needlessly.
                    return this;
                }

                // Check Fiducials
                if (_fieldFiducials != null)
                {
                    // Get the raw object Reference
                    if (_fieldFiducials.OID_Long == nOid)
                    {
                        // The reference held in the field is itself returned once its own OID
                        // matches.
                        return _fieldFiducials;
                    }
                    // Check the object which the reference references
                    theFoundObject = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    // A child that found nothing returns null and the search continues; any other
                    // result ends the search at once.
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check ReceptacleMatrix
                if (_fieldReceptacleMatrix != null)
                {
                    // Get the raw object Reference
                    if (_fieldReceptacleMatrix.OID_Long == nOid)
                    {
                        return _fieldReceptacleMatrix;
                    }
                    // Check the object which the reference references
                    theFoundObject = ((InternalIObject)_fieldReceptacleMatrix).InternalFindObjectDeep(nOid);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check PickUpPlaceYRules
                if (_fieldPickUpPlaceYRules != null)
                {
                    // Get the raw object Reference
                    if (_fieldPickUpPlaceYRules.OID_Long == nOid)
                    {
                        return _fieldPickUpPlaceYRules;
                    }
                    // Check the object which the reference references
                    theFoundObject = ((InternalIObject)_fieldPickUpPlaceYRules).InternalFindObjectDeep(nOid);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check Comments
                if (_fieldComments != null)
                {
                    // Get the raw object Reference
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    // Check the object which the reference references
                    theFoundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check DefaultFeederType
                if (_fieldDefaultFeederType != null)
                {
                    // Undo above can replace this child, so after an undo this lookup finds the
                    // restored instance and no longer the displaced one.
                    if (_fieldDefaultFeederType.OID_Long == nOid)
                    {
                        return _fieldDefaultFeederType;
                    }
                    theFoundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check AssignedTrayFeederTypes
                if (_fieldAssignedTrayFeederTypes != null)
                {
                    // Get the raw object Reference
                    if (_fieldAssignedTrayFeederTypes.OID_Long == nOid)
                    {
                        return _fieldAssignedTrayFeederTypes;
                    }
                    // Check the object which the reference references
                    theFoundObject = ((InternalIObject)_fieldAssignedTrayFeederTypes).InternalFindObjectDeep(nOid);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check ExternalLinks
                if (_fieldExternalLinks != null)
                {
                    // Get the raw object Reference
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    // Check the object which the reference references
                    theFoundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Reached only when neither this object nor any child matched; the hook's answer,
                // null included, is the method's result.
                theFoundObject = OnInternalFindObjectDeep(nOid);
                return theFoundObject;
            }
            catch (Exception theCaughtException)
            {
                // Same logging and rethrow as the other lookup methods; the exception is not
                // swallowed.
                Logger.DoLog("TrayReserveType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error,
                    theCaughtException);
                throw;
            }
        }

        /// <summary>
        /// The int id is widened to long and passed on unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Server-object lookup differs from the deep lookup: a child's OID is not compared here.
        /// Each child decides, through its own InternalFindServerObject, whether it or something
        /// below it matches. The order of children and the first-hit rule are the same as in
        /// InternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Holds each child's answer in turn; null means the next child is asked.
                IObject theFoundObject = null;

                // Are we the server object we are looking for?
                if (OID_Long == nServerObjectId)
                {
                    // A match on this object's own OID returns at once, before any child is asked.
                    return this;
                }

                // Check Fiducials
                if (_fieldFiducials != null)
                {
                    // The child does the whole check for this branch, including comparing its own
                    // id.
                    theFoundObject = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check ReceptacleMatrix
                if (_fieldReceptacleMatrix != null)
                {
                    theFoundObject = ((InternalIObject)_fieldReceptacleMatrix).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check PickUpPlaceYRules
                if (_fieldPickUpPlaceYRules != null)
                {
                    theFoundObject = ((InternalIObject)_fieldPickUpPlaceYRules).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check Comments
                if (_fieldComments != null)
                {
                    theFoundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check DefaultFeederType
                if (_fieldDefaultFeederType != null)
                {
                    theFoundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check AssignedTrayFeederTypes
                if (_fieldAssignedTrayFeederTypes != null)
                {
                    theFoundObject = ((InternalIObject)_fieldAssignedTrayFeederTypes).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Check ExternalLinks
                if (_fieldExternalLinks != null)
                {
                    theFoundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (theFoundObject != null)
                    {
                        return theFoundObject;
                    }
                }

                // Only called when every child returned null; its result, which may be null, is
                // returned as is.
                theFoundObject = OnInternalFindServerObject(nServerObjectId);
                return theFoundObject;
            }
            catch (Exception theCaughtException)
            {
                Logger.DoLog("TrayReserveType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error,
                    theCaughtException);
                throw;
            }
        }

        /// <summary>
        /// Gathers server objects below this one into dictServerObjects, with the hierarchy level
        /// as the value. Nothing is added to the dictionary here directly: the children add their
        /// entries, and the hook handles anything for this object's own level. A child flagged
        /// IsResourceObject is skipped, so nothing below it is visited from this method.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Any exception from a child or from the hook is logged and rethrown below, which
            // stops the walk at that point and leaves whatever entries were already added.
            try
            {
                // The level is raised once, before the children are visited, so each direct child
                // and the hook get the same value: called with 2, each of them receives 3. The int
                // is passed by value, so the caller's own count does not change.
                ++nHierarchyLevel;

                // Get child objects of the Fiducials
                if (_fieldFiducials != null && !_fieldFiducials.IsResourceObject)
                {
                    ((InternalIObject)_fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded,
                        nHierarchyLevel, dictServerObjects);
                }

                // Get child objects of the ReceptacleMatrix
                if (_fieldReceptacleMatrix != null && !_fieldReceptacleMatrix.IsResourceObject)
                {
                    ((InternalIObject)_fieldReceptacleMatrix).InternalGetChildServerObjects(bOnlyIncludeLoaded,
                        nHierarchyLevel, dictServerObjects);
                }

                // Get child objects of the PickUpPlaceYRules
                if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject)
                {
                    ((InternalIObject)_fieldPickUpPlaceYRules).InternalGetChildServerObjects(bOnlyIncludeLoaded,
                        nHierarchyLevel, dictServerObjects);
                }

                // Get child objects of the Comments
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded,
                        nHierarchyLevel, dictServerObjects);
                }

                // Get child objects of the DefaultFeederType
                if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject)
                {
                    ((InternalIObject)_fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded,
                        nHierarchyLevel, dictServerObjects);
                }

                // Get child objects of the AssignedTrayFeederTypes
                if (_fieldAssignedTrayFeederTypes != null && !_fieldAssignedTrayFeederTypes.IsResourceObject)
                {
                    ((InternalIObject)_fieldAssignedTrayFeederTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded,
                        nHierarchyLevel, dictServerObjects);
                }

                // Get child objects of the ExternalLinks
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded,
                        nHierarchyLevel, dictServerObjects);
                }

                // Get child objects of this object
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception theCaughtException)
            {
                // Errors are logged with the exception and then rethrown, so callers of the walk
                // still see the failure.
                Logger.DoLog("TrayReserveType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error,
                    theCaughtException);
                throw;
            }
        }

        #endregion
    }
}
