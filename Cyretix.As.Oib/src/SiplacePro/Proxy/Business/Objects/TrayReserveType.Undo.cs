/*
 * Restores single property values from an UndoOperation and finds or collects objects in the child
 * tree of a tray reserve type. IUndo.Undo writes the stored value into the field named by the
 * property id and hands the value it replaced back through the same UndoProperty, so applying an
 * operation again reverses it. The find methods compare an OID against this object first and then
 * walk seven child-object fields in a fixed order, depth-first, ending with an overridable hook
 * when nothing matches. InternalGetChildServerObjects descends into the same fields, skipping
 * resource objects, and passes an incremented hierarchy level down. Every method with a try block
 * logs any exception at Error level and rethrows it.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType, IReserveType, IObject, IDeserializationCallback, IProxy, IUndo
    {
        #region Undo operations
        /// <summary>
        /// Only the first UndoProperty of the operation is read. The field named by its Id takes
        /// the stored value, and the field's previous value is written back into that UndoProperty.
        /// Example: SizeX is 12.5 and the stored value is 10.0; afterwards SizeX is 10.0 and
        /// undoProperty.Value is 12.5, so a second call with the same operation puts 12.5 back.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            // val starts as the value to restore and is then reused to carry the displaced field
            // value out to the UndoProperty.
            object val = undoProperty.Value;
            switch (propertyId)
            {
                case PropertyId.TrayReserveType_Species:
                    // The log records the current field value before it is overwritten and the
                    // value about to be restored. Only the stored value is null-checked in the
                    // message.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSpecies.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldSpecies;
                    // tmpObj holds the old value before the field is overwritten. The cast must
                    // match the field type exactly, or it throws before the field or val changes.
                    this._fieldSpecies = (ReserveSpecies)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_PickUpPlaceY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldPickUpPlaceY.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldPickUpPlaceY;
                    this._fieldPickUpPlaceY = (PickUpPlaceY)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_UsersFirstReceptacle:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldUsersFirstReceptacle.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldUsersFirstReceptacle;
                    this._fieldUsersFirstReceptacle = (UsersFirstReceptacle)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_CycleTime:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCycleTime.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldCycleTime;
                    // Unboxing needs a boxed Int32. A null throws NullReferenceException, and a
                    // boxed long or short throws InvalidCastException. In both cases the field and
                    // undoProperty.Value stay as they were.
                    this._fieldCycleTime = (Int32)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_HeadWaitTime:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldHeadWaitTime.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldHeadWaitTime;
                    this._fieldHeadWaitTime = (Int32)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_FirstReceptacleLocationX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFirstReceptacleLocationX.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldFirstReceptacleLocationX;
                    // Needs a boxed Double. A boxed float or int does not unbox to Double and
                    // throws InvalidCastException.
                    this._fieldFirstReceptacleLocationX = (Double)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_SizeX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeX.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldSizeX;
                    this._fieldSizeX = (Double)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_FirstReceptacleLocationY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFirstReceptacleLocationY.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldFirstReceptacleLocationY;
                    this._fieldFirstReceptacleLocationY = (Double)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_SizeY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeY.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldSizeY;
                    this._fieldSizeY = (Double)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_OffsetZeroPointX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldOffsetZeroPointX;
                    this._fieldOffsetZeroPointX = (Double)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_OffsetZeroPointY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldOffsetZeroPointY;
                    this._fieldOffsetZeroPointY = (Double)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_Color:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldColor.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldColor;
                    // System.Drawing.Color is a struct, so a null stored value cannot be unboxed
                    // here.
                    this._fieldColor = (System.Drawing.Color)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_ConsiderComponentHeight:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldConsiderComponentHeight.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldConsiderComponentHeight;
                    // Boolean flags follow the same swap: the old flag goes back into the
                    // UndoProperty for the reverse step.
                    this._fieldConsiderComponentHeight = (Boolean)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_AsymmetricDefaultMarginX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAsymmetricDefaultMarginX.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldAsymmetricDefaultMarginX;
                    this._fieldAsymmetricDefaultMarginX = (MarginX)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_AsymmetricDefaultMarginY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAsymmetricDefaultMarginY.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldAsymmetricDefaultMarginY;
                    this._fieldAsymmetricDefaultMarginY = (MarginY)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_DefaultFeederSpeedProfile:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldDefaultFeederSpeedProfile.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldDefaultFeederSpeedProfile;
                    this._fieldDefaultFeederSpeedProfile = (Int32)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_AsymmetricMargins:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAsymmetricMargins.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldAsymmetricMargins;
                    this._fieldAsymmetricMargins = (Boolean)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_PickUpPlaceX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldPickUpPlaceX.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldPickUpPlaceX;
                    this._fieldPickUpPlaceX = (PickUpPlaceX)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_BaseTypeID:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldBaseTypeID.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldBaseTypeID;
                    // The cast names the fully qualified ResourceIDs type, so the stored value
                    // must be of exactly that type.
                    this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_DefaultFeederType:
                    // DefaultFeederType is a child object reference, so the log guards both the
                    // current field and the stored value against null.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + ((this._fieldDefaultFeederType == null) ? null : this._fieldDefaultFeederType.ToString()) + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    // The current feeder type is detached from this object only when it is being
                    // replaced by a different instance. The casts to object force a reference
                    // comparison, so an overloaded equality operator is not used. If the stored
                    // value is the same instance, it is not detached, and it is attached again
                    // below.
                    if ((_fieldDefaultFeederType != null) && ((object)_fieldDefaultFeederType != (object)(IFeederType)val))
                    {
                        ((ObjectBase)this._fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    {object tmpObj = (IFeederType)this._fieldDefaultFeederType;
                    // A null stored value clears the child. A non-null value of a type that does
                    // not implement IFeederType throws InvalidCastException here.
                    this._fieldDefaultFeederType = (IFeederType)val;
                    // Mirrors the detach above: a restored instance gets this object as parent and
                    // is added to the sub-object cache, so it can be found again as part of this
                    // object's subtree. Nothing is attached when the property was restored to
                    // null.
                    if (this._fieldDefaultFeederType != null)
                    {
                        ((ObjectBase)this._fieldDefaultFeederType).SetParent(this, false, true);
                                            ((ObjectBase)this._fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
                                        }
                    // The detached old instance is handed back through the UndoProperty, so a
                    // later reverse step can attach it again through this same branch.
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_IncompleteTrayDescription:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldIncompleteTrayDescription.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldIncompleteTrayDescription;
                    this._fieldIncompleteTrayDescription = (Boolean)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_OverallHeight:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldOverallHeight.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldOverallHeight;
                    this._fieldOverallHeight = (Double)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_NIndexFirstReceptacle:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldNIndexFirstReceptacle.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldNIndexFirstReceptacle;
                    // The N and M receptacle indexes are restored as plain Int32 values, with the
                    // same exact-type unboxing rule as the other integer fields.
                    this._fieldNIndexFirstReceptacle = (Int32)val;
                    val = tmpObj;}
                    break;
                case PropertyId.TrayReserveType_MIndexFirstReceptacle:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldMIndexFirstReceptacle.ToString() + "] Orig Value = [" + (val != null ? val.ToString() : null) + "].", "Undo");
                    {object tmpObj = this._fieldMIndexFirstReceptacle;
                    this._fieldMIndexFirstReceptacle = (Int32)val;
                    val = tmpObj;}
                    break;
                // Any PropertyId not listed above goes to OnCustomUndo. Its return value is what
                // gets stored back in the UndoProperty for the reverse step.
                default:
                    val = OnCustomUndo(propertyId, val);
                    break;
            }
            // Writing the displaced value back makes the operation reversible. If a cast above
            // threw, this line is never reached and the UndoProperty keeps its old value.
            undoProperty.Value = val;
        }
        #endregion

        #region Internal methods
        
        /// <summary>
        /// The int overload only widens to long, which keeps every value, e.g. -5 becomes -5L, and
        /// then uses the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Shallow lookup: returns this object when its OID matches, otherwise whatever
        /// InternalFindSubObject returns for the id.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return this.InternalFindSubObject(nOid);
                }
            }
            catch(Exception ex)
            {
                // The bare throw rethrows the same exception with its stack trace after the error
                // is logged with the method name.
                Logger.DoLog("TrayReserveType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Depth-first search over the child fields in this fixed order: Fiducials,
        /// ReceptacleMatrix, PickUpPlaceYRules, Comments, DefaultFeederType,
        /// AssignedTrayFeederTypes, ExternalLinks. The first match wins. If an OID such as 42
        /// appeared both inside Comments and inside ExternalLinks, the object under Comments would
        /// be returned.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                //variables
                IObject foundObject = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    // A null child field is skipped, and the search moves on to the next field.
                    if (this._fieldFiducials != null)
                    {
                        // The child itself is compared before its subtree is searched, so a direct
                        // child is returned without the recursive call.
                        if (this._fieldFiducials.OID_Long == nOid)
                        {
                            return this._fieldFiducials;
                        }
                        else
                        {
                            // Each child must implement InternalIObject. Otherwise the cast
                            // throws, and the catch below logs and rethrows the exception.
                            foundObject = ((InternalIObject)this._fieldFiducials).InternalFindObjectDeep(nOid);
                            if (foundObject != null)
                            {
                               // A null result from the child only means its subtree has no match,
                               // so the search continues with the next field.
                               return foundObject;
                            }
                        }
                    }
                    // ReceptacleMatrix is searched only after the whole Fiducials subtree has
                    // missed.
                    if (this._fieldReceptacleMatrix != null)
                    {
                        if (this._fieldReceptacleMatrix.OID_Long == nOid)
                        {
                            return this._fieldReceptacleMatrix;
                        }
                        else
                        {
                            foundObject = ((InternalIObject)this._fieldReceptacleMatrix).InternalFindObjectDeep(nOid);
                            if (foundObject != null)
                            {
                               return foundObject;
                            }
                        }
                    }
                    if (this._fieldPickUpPlaceYRules != null)
                    {
                        if (this._fieldPickUpPlaceYRules.OID_Long == nOid)
                        {
                            return this._fieldPickUpPlaceYRules;
                        }
                        else
                        {
                            foundObject = ((InternalIObject)this._fieldPickUpPlaceYRules).InternalFindObjectDeep(nOid);
                            if (foundObject != null)
                            {
                               return foundObject;
                            }
                        }
                    }
                    if (this._fieldComments != null)
                    {
                        if (this._fieldComments.OID_Long == nOid)
                        {
                            return this._fieldComments;
                        }
                        else
                        {
                            foundObject = ((InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                            if (foundObject != null)
                            {
                               return foundObject;
                            }
                        }
                    }
                    // DefaultFeederType is the same child object that IUndo.Undo attaches and
                    // detaches, so whatever instance the last undo left in place is what gets
                    // searched.
                    if (this._fieldDefaultFeederType != null)
                    {
                        if (this._fieldDefaultFeederType.OID_Long == nOid)
                        {
                            return this._fieldDefaultFeederType;
                        }
                        else
                        {
                            foundObject = ((InternalIObject)this._fieldDefaultFeederType).InternalFindObjectDeep(nOid);
                            if (foundObject != null)
                            {
                               return foundObject;
                            }
                        }
                    }
                    if (this._fieldAssignedTrayFeederTypes != null)
                    {
                        if (this._fieldAssignedTrayFeederTypes.OID_Long == nOid)
                        {
                            return this._fieldAssignedTrayFeederTypes;
                        }
                        else
                        {
                            foundObject = ((InternalIObject)this._fieldAssignedTrayFeederTypes).InternalFindObjectDeep(nOid);
                            if (foundObject != null)
                            {
                               return foundObject;
                            }
                        }
                    }
                    if (this._fieldExternalLinks != null)
                    {
                        if (this._fieldExternalLinks.OID_Long == nOid)
                        {
                            return this._fieldExternalLinks;
                        }
                        else
                        {
                            foundObject = ((InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                            if (foundObject != null)
                            {
                               return foundObject;
                            }
                        }
                    }
                    
                    // After all seven fields miss, OnInternalFindObjectDeep gets the final say.
                    // Its result, possibly null, is returned unchanged.
                    foundObject = this.OnInternalFindObjectDeep(nOid);
                    
                    return foundObject;
                }
            }
            catch(Exception ex)
            {
                Logger.DoLog("TrayReserveType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        
        /// <summary>
        /// Same widening pass-through as the other int overloads.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Unlike the deep find, children are not compared here by their own OID. Each child's
        /// InternalFindServerObject decides whether it or something below it matches the id. This
        /// object's own OID_Long is still compared with the server object id first.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                //variables
                IObject foundObject = null;
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }
                else
                {
                    if (this._fieldFiducials != null)
                    {
                        // The field order matches the deep find, so a duplicate id resolves to the
                        // earlier field's subtree here as well.
                        foundObject = ((InternalIObject)this._fieldFiducials).InternalFindServerObject(nServerObjectId);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }
                    if (this._fieldReceptacleMatrix != null)
                    {
                        foundObject = ((InternalIObject)this._fieldReceptacleMatrix).InternalFindServerObject(nServerObjectId);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }
                    if (this._fieldPickUpPlaceYRules != null)
                    {
                        foundObject = ((InternalIObject)this._fieldPickUpPlaceYRules).InternalFindServerObject(nServerObjectId);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }
                    if (this._fieldComments != null)
                    {
                        foundObject = ((InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }
                    if (this._fieldDefaultFeederType != null)
                    {
                        foundObject = ((InternalIObject)this._fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }
                    if (this._fieldAssignedTrayFeederTypes != null)
                    {
                        foundObject = ((InternalIObject)this._fieldAssignedTrayFeederTypes).InternalFindServerObject(nServerObjectId);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }
                    if (this._fieldExternalLinks != null)
                    {
                        foundObject = ((InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                        if (foundObject != null)
                        {
                            return foundObject;
                        }
                    }

                    // When every child returns null, OnInternalFindServerObject decides the
                    // result, which may be null.
                    foundObject = this.OnInternalFindServerObject(nServerObjectId);
                    return foundObject;
                }
            }
            catch(Exception ex)
            {
                // Logged with this method's name and rethrown unchanged, as in the find methods
                // above.
                Logger.DoLog("TrayReserveType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }        

        
        /// <summary>
        /// Collects server objects below this one into dictServerObjects, keyed by object with a
        /// hierarchy level. The level is raised by one before descending. For example, called with
        /// 0, every child and the hook receive 1. The caller's own value is unchanged because the
        /// int is passed by value. This body adds no entries itself; any entries come from the
        /// children's calls and the hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Incremented once, not per child, so all seven children and the hook share the
                // same level.
                nHierarchyLevel++;
                // Children flagged IsResourceObject are skipped together with their whole subtree,
                // as are null children.
                if ((this._fieldFiducials != null) && this._fieldFiducials.IsResourceObject == false)
                {
                    ((InternalIObject)this._fieldFiducials).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldReceptacleMatrix != null) && this._fieldReceptacleMatrix.IsResourceObject == false)
                {
                    ((InternalIObject)this._fieldReceptacleMatrix).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldPickUpPlaceYRules != null) && this._fieldPickUpPlaceYRules.IsResourceObject == false)
                {
                    ((InternalIObject)this._fieldPickUpPlaceYRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldComments != null) && this._fieldComments.IsResourceObject == false)
                {
                    ((InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The default feeder type is walked only when it is owned here rather than being a
                // resource object.
                if ((this._fieldDefaultFeederType != null) && this._fieldDefaultFeederType.IsResourceObject == false)
                {
                    ((InternalIObject)this._fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldAssignedTrayFeederTypes != null) && this._fieldAssignedTrayFeederTypes.IsResourceObject == false)
                {
                    ((InternalIObject)this._fieldAssignedTrayFeederTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // bOnlyIncludeLoaded and the dictionary are passed to each child unchanged.
                if ((this._fieldExternalLinks != null) && this._fieldExternalLinks.IsResourceObject == false)
                {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                // The hook runs last and receives the same incremented level as the children.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                // Any failure in a child walk is logged and rethrown, so entries already added by
                // earlier children stay in the dictionary.
                Logger.DoLog("TrayReserveType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }        
        #endregion
    }
}
