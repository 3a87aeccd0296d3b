/*
 * Lets a ClusterJob take part in the proxy's object tree: it lists its children, finds objects by
 * OID either on one level or through the whole hierarchy, checks whether an OID is referenced, and
 * undoes single-property changes. The public wrappers hand the work to the matching Internal
 * methods, log any failure and rethrow it. Undo swaps a stored property value with the current
 * one. For each reference it updates both the object field and the matching Id coupler, so the two
 * stay consistent. The deep search reads the same fields, and it fills a reference field from its
 * coupler when the coupler is loaded but the object has not yet been resolved.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject, IObject, IDeserializationCallback, IProxy, IUndo
    {

        #region Methods
        #region public

        /// <summary>
        /// Returns this object's direct children.
        /// </summary>
        /// <param name="childObjects">List of child objects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The argument is checked before the try block, so a missing list fails at once and
            // the catch below never logs it as an internal error.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // The caller's list is passed straight through, and InternalGetChildSubObjects
                // adds the direct children to it; this wrapper adds only logging around that call.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterJob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see where the fault really happened and not this wrapper.
                throw;
            }

        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Converting from int to long always gives the same number, so an int OID such as -5
            // or 12345 finds exactly what the long overload would find.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Returns the server object with the specified ID.
        /// </summary>
        /// <returns>Server object</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // The result starts as null so that, if the search throws, the finally block reports
            // "did not find" rather than a stale value.
            IObject objReturn = null;

            // Only the start message is guarded by the debug check; the result messages in finally
            // are logged without that check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                // The lookup itself is in InternalFindServerObject; the int version of that
                // method, further down, only widens the OID and calls the long version.
                objReturn = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterJob.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block runs on success and on failure alike; when an exception was
                // thrown, objReturn is still null, so the "did not find" line is written before
                // the exception reaches the caller.
                if (null != objReturn)
                {
                    // The found object's runtime type name is logged, which shows which kind of
                    // object in the hierarchy owned the OID.
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return objReturn;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // The int OID widens to long without loss and is searched through the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks whether this object or any child objects contain a reference to an instance of the
        /// server object with the specified ID.
        /// </summary>
        /// <param name="nOid">The OID of the server object searched for</param>
        /// <returns>True if reference is found, otherwise false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // The flag starts as false, so a search that throws is logged as "returning: False" in
            // finally, even though the exception, not false, is what reaches the caller.
            bool bReturn = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                // The walk over this object and its children is done by
                // InternalIsReferencedInHierarchy; this method adds logging and the rethrow.
                bReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterJob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This line runs even when an exception was thrown, and then it logs the initial
                // false.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, ToString());
            }

            return bReturn;
        }
        #endregion public
        #region IUndo Members

        /// <summary>
        /// As an explicit interface member, this can only be called through an IUndo reference.
        /// Only the first property entry of the operation is read, and the value stored in that
        /// entry is exchanged with the field's current value.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Index 0 is the only entry used; any further entries in the operation are ignored by
            // this method.
            UndoProperty propertyId = operation[0];
            PropertyId id = propertyId.Id;
            object dataValue = propertyId.Value;

            // Every known property case follows the same steps: log, remember the current value,
            // assign the stored value, sync any Id coupler, then hand the old value back through
            // dataValue.
            switch (id)
            {
                case PropertyId.ClusterJob_SetupRefRef:
                    {
                        // The message shows the current field value and the value about to be
                        // restored, under the "Undo" category; null values are shown through the
                        // null-conditional operator.
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldSetupRef?.ToString()
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");
                        Setup v = _fieldSetupRef;
                        // The cast accepts null, which clears the reference; a stored value of any
                        // type other than Setup makes the cast throw before the field changes.
                        _fieldSetupRef = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup)dataValue;

                        // The coupler must carry the same OID as the object field, because the
                        // deep search resolves a missing object from this coupler.
                        if (null != _fieldSetupRef)
                        {
                            // For example, restoring a Setup whose OID_Long is 42 sets the coupler
                            // to 42.
                            _fieldSetupRefId.SetOID(_fieldSetupRef.OID_Long, SessionInstance);
                        }
                        else
                        {
                            // A cleared reference is written as OID 0 in the coupler.
                            _fieldSetupRefId.SetOID(0L, SessionInstance);
                        }
                        // The replaced Setup becomes the entry's value, so applying this same
                        // operation again would swap the two values back.
                        dataValue = v;
                        break;
                    }

                case PropertyId.ClusterJob_OptimizerId:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldOptimizerId
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");
                        // This string property has no coupler or parent link, so a plain swap of
                        // the two values is enough; null is a valid value.
                        string v = _fieldOptimizerId;
                        _fieldOptimizerId = (string)dataValue;
                        dataValue = v;
                        break;
                    }

                case PropertyId.ClusterJob_XMLClusterKeyData:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldXMLClusterKeyData?.ToString()
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");

                        // The current stream is detached from this parent and dropped from the
                        // sub-object cache only when it is a different instance from the one being
                        // restored. The object cast makes this a reference comparison, so the
                        // restored instance is not detached just before being attached again.
                        if (_fieldXMLClusterKeyData != null && (object)_fieldXMLClusterKeyData != dataValue)
                        {
                            _fieldXMLClusterKeyData.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        StreamWrapper v = _fieldXMLClusterKeyData;
                        // The cast allows null, in which case no stream is attached below and the
                        // property is left empty.
                        _fieldXMLClusterKeyData = (StreamWrapper)dataValue;

                        if (null != _fieldXMLClusterKeyData)
                        {
                            // The restored stream is made a child of this object and registered in
                            // the server object's sub-object cache, so lookups by OID can find it
                            // again.
                            _fieldXMLClusterKeyData.SetParent(this, false, true);
                            _fieldXMLClusterKeyData.AddToServerObjectSubObjectCache(this);
                        }
                        // The detached stream is stored in the entry; if the undo is applied
                        // again, it is the stream that gets reattached.
                        dataValue = v;
                        break;
                    }

                case PropertyId.ClusterJob_JobFolder:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldJobFolder?.ToString()
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");
                        Folder v = _fieldJobFolder;
                        // Folder references are handled the same way as the Setup reference: the
                        // object field and its Id coupler change together, and null maps to OID 0.
                        _fieldJobFolder = (Folder)dataValue;

                        if (_fieldJobFolder != null)
                        {
                            // The job folder coupler now holds the restored folder's OID, for
                            // example 7 for a folder whose OID_Long is 7.
                            _fieldJobFolderId.SetOID(_fieldJobFolder.OID_Long, SessionInstance);
                        }
                        else
                        {
                            _fieldJobFolderId.SetOID(0L, SessionInstance);
                        }
                        dataValue = v;
                        break;
                    }

                case PropertyId.ClusterJob_RecipeFolder:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldRecipeFolder?.ToString()
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");
                        Folder v = _fieldRecipeFolder;
                        // The recipe folder uses its own field and coupler, which are separate
                        // from the job, setup and table folders even though all have the type
                        // Folder.
                        _fieldRecipeFolder = (Folder)dataValue;

                        if (_fieldRecipeFolder != null)
                        {
                            _fieldRecipeFolderId.SetOID(_fieldRecipeFolder.OID_Long, SessionInstance);
                        }
                        else
                        {
                            _fieldRecipeFolderId.SetOID(0L, SessionInstance);
                        }
                        dataValue = v;
                        break;
                    }

                case PropertyId.ClusterJob_SetupFolder:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldSetupFolder?.ToString()
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");
                        Folder v = _fieldSetupFolder;
                        // The restored setup folder, or null, replaces the current one; its
                        // coupler is updated on the next lines.
                        _fieldSetupFolder = (Folder)dataValue;

                        if (_fieldSetupFolder != null)
                        {
                            _fieldSetupFolderId.SetOID(_fieldSetupFolder.OID_Long, SessionInstance);
                        }
                        else
                        {
                            _fieldSetupFolderId.SetOID(0L, SessionInstance);
                        }
                        dataValue = v;
                        break;
                    }

                case PropertyId.ClusterJob_TableFolder:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldTableFolder?.ToString()
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");
                        Folder v = _fieldTableFolder;
                        // The table folder is swapped in the same way, with OID 0 in the coupler
                        // when the restored value is null.
                        _fieldTableFolder = (Folder)dataValue;

                        if (_fieldTableFolder != null)
                        {
                            _fieldTableFolderId.SetOID(_fieldTableFolder.OID_Long, SessionInstance);
                        }
                        else
                        {
                            _fieldTableFolderId.SetOID(0L, SessionInstance);
                        }
                        dataValue = v;
                        break;
                    }

                case PropertyId.ClusterJob_InventoryRef:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldInventory?.ToString()
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");
                        Inventory v = _fieldInventory;
                        // The cast must succeed for the inventory to change; a null value clears
                        // the reference and sets the coupler to 0.
                        _fieldInventory = (Inventory)dataValue;

                        if (null != _fieldInventory)
                        {
                            _fieldInventoryId.SetOID(_fieldInventory.OID_Long, SessionInstance);
                        }
                        else
                        {
                            _fieldInventoryId.SetOID(0L, SessionInstance);
                        }
                        dataValue = v;
                        break;
                    }

                case PropertyId.ClusterJob_RestrictionRef:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldRestriction?.ToString()
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");
                        OptRestrictions v = _fieldRestriction;
                        // The restriction reference keeps the same pairing of object field and
                        // _fieldRestrictionId coupler as the other references.
                        _fieldRestriction = (OptRestrictions)dataValue;

                        if (null != _fieldRestriction)
                        {
                            _fieldRestrictionId.SetOID(_fieldRestriction.OID_Long, SessionInstance);
                        }
                        else
                        {
                            _fieldRestrictionId.SetOID(0L, SessionInstance);
                        }
                        dataValue = v;
                        break;
                    }

                case PropertyId.ClusterJob_SplitTableModeSetting:
                    {
                        // No null-conditional is needed here because the field is an enum value
                        // and always has a value.
                        Logger.DoLog("Object [" + ObjectTypeName
                            + "] OID [" + OID_Long.ToString()
                            + "] PropertyId [" + id.ToString()
                            + "] Value ] [" + _fieldSplitTableModeSetting.ToString()
                            + "] Orig Value = [" + (dataValue == null ? dataValue : dataValue.ToString()) + "].", "Undo");
                        SplitTableMode v = _fieldSplitTableModeSetting;
                        // This is an unboxing cast: the stored value must be a boxed
                        // SplitTableMode, and a null stored value throws here instead of clearing
                        // the setting.
                        _fieldSplitTableModeSetting = (SplitTableMode)dataValue;
                        dataValue = v;
                        break;
                    }

                default:
                    {
                        // Property IDs not handled above go to OnCustomUndo, which gets the stored
                        // value and returns the value to keep in the entry, following the same
                        // swap contract as the cases above.
                        dataValue = OnCustomUndo(id, dataValue);
                        break;
                    }
            }

            // The displaced value is written back into the same entry, which leaves the operation
            // holding the state as it was just before this call.
            propertyId.Value = dataValue;
        }

        #endregion IUndo Members
        #region protected
        #region Find

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the int OID and delegates to the long overload; the result is the same for
            // any int value.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Intenal function to find an object below a single level.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This is a single-level search: first this object, then only what
                // InternalFindSubObject finds directly below it.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterJob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Internal function to find an object (this + all child objects).
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objReturn = null;

                // The deep search checks this object first and then each member in a fixed order;
                // the first match is returned, so the order matters if an OID could appear under
                // more than one branch.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Check references that are loaded
                if (_fieldSetupRef == null && _fieldSetupRefId.IsLoaded)
                {
                    _fieldSetupRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
                }

                if (_fieldSetupRef != null)
                {
                    if (_fieldSetupRef.OID_Long == nOid)
                    {
                        return _fieldSetupRef;
                    }

                    // If the Setup itself does not match, the search goes into its own hierarchy
                    // through the internal interface, and a non-null hit ends the search.
                    objReturn = ((InternalIObject)_fieldSetupRef).InternalFindObjectDeep(nOid);

                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // Check composition objects
                if (_fieldJobs != null)
                {
                    if (_fieldJobs.OID_Long == nOid)
                    {
                        return _fieldJobs;
                    }

                    // Each composed collection or stream is searched by its own
                    // InternalFindObjectDeep, so its entries and their descendants are covered.
                    objReturn = ((InternalIObject)_fieldJobs).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                if (_fieldCompMaxSetupCounts != null)
                {
                    if (_fieldCompMaxSetupCounts.OID_Long == nOid)
                    {
                        return _fieldCompMaxSetupCounts;
                    }

                    objReturn = ((InternalIObject)_fieldCompMaxSetupCounts).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                if (_fieldXMLClusterParams != null)
                {
                    if (_fieldXMLClusterParams.OID_Long == nOid)
                    {
                        return _fieldXMLClusterParams;
                    }

                    objReturn = ((InternalIObject)_fieldXMLClusterParams).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // The key-data stream attached by Undo is searched here, so an object restored by
                // undo can be found again by OID.
                if (_fieldXMLClusterKeyData != null)
                {
                    if (_fieldXMLClusterKeyData.OID_Long == nOid)
                    {
                        return _fieldXMLClusterKeyData;
                    }

                    objReturn = ((InternalIObject)_fieldXMLClusterKeyData).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                if (_fieldClusterRecipes != null)
                {
                    if (_fieldClusterRecipes.OID_Long == nOid)
                    {
                        return _fieldClusterRecipes;
                    }

                    objReturn = ((InternalIObject)_fieldClusterRecipes).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                if (_fieldRecipesInAllClusters != null)
                {
                    if (_fieldRecipesInAllClusters.OID_Long == nOid)
                    {
                        return _fieldRecipesInAllClusters;
                    }

                    objReturn = ((InternalIObject)_fieldRecipesInAllClusters).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                if (_fieldRecipesInclusive != null)
                {
                    if (_fieldRecipesInclusive.OID_Long == nOid)
                    {
                        return _fieldRecipesInclusive;
                    }

                    objReturn = ((InternalIObject)_fieldRecipesInclusive).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                if (_fieldRecipesExclusive != null)
                {
                    if (_fieldRecipesExclusive.OID_Long == nOid)
                    {
                        return _fieldRecipesExclusive;
                    }

                    objReturn = ((InternalIObject)_fieldRecipesExclusive).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // Check references that are loaded
                if (_fieldJobFolder == null && _fieldJobFolderId.IsLoaded)
                {
                    _fieldJobFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldJobFolderId);
                }

                if (_fieldJobFolder != null)
                {
                    if (_fieldJobFolder.OID_Long == nOid)
                    {
                        return _fieldJobFolder;
                    }

                    objReturn = ((InternalIObject)_fieldJobFolder).InternalFindObjectDeep(nOid);

                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // Check references that are loaded
                if (_fieldRecipeFolder == null && _fieldRecipeFolderId.IsLoaded)
                {
                    _fieldRecipeFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldRecipeFolderId);
                }

                if (_fieldRecipeFolder != null)
                {
                    if (_fieldRecipeFolder.OID_Long == nOid)
                    {
                        return _fieldRecipeFolder;
                    }

                    objReturn = ((InternalIObject)_fieldRecipeFolder).InternalFindObjectDeep(nOid);

                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // Check references that are loaded
                if (_fieldSetupFolder == null && _fieldSetupFolderId.IsLoaded)
                {
                    _fieldSetupFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldSetupFolderId);
                }

                if (_fieldSetupFolder != null)
                {
                    if (_fieldSetupFolder.OID_Long == nOid)
                    {
                        return _fieldSetupFolder;
                    }

                    objReturn = ((InternalIObject)_fieldSetupFolder).InternalFindObjectDeep(nOid);

                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // Check references that are loaded
                if (_fieldTableFolder == null && _fieldTableFolderId.IsLoaded)
                {
                    _fieldTableFolder = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Folder>(SessionInstance, _fieldTableFolderId);
                }

                if (_fieldTableFolder != null)
                {
                    if (_fieldTableFolder.OID_Long == nOid)
                    {
                        return _fieldTableFolder;
                    }

                    objReturn = ((InternalIObject)_fieldTableFolder).InternalFindObjectDeep(nOid);

                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // Check references that are loaded
                if (_fieldInventory == null && _fieldInventoryId.IsLoaded)
                {
                    // The inventory reference is resolved from its coupler like the folders, and
                    // then searched before the restriction reference.
                    _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
                }

                if (_fieldInventory != null)
                {
                    if (_fieldInventory.OID_Long == nOid)
                    {
                        return _fieldInventory;
                    }

                    objReturn = ((InternalIObject)_fieldInventory).InternalFindObjectDeep(nOid);

                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // Check references that are loaded
                if (_fieldRestriction == null && _fieldRestrictionId.IsLoaded)
                {
                    // The restriction reference is the last lazily resolved reference; after it,
                    // only the comment and external link compositions remain to be searched.
                    _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
                }

                if (_fieldRestriction != null)
                {
                    if (_fieldRestriction.OID_Long == nOid)
                    {
                        return _fieldRestriction;
                    }

                    objReturn = ((InternalIObject)_fieldRestriction).InternalFindObjectDeep(nOid);

                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // Check composition objects
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    objReturn = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // Check composition objects
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    objReturn = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (null != objReturn)
                    {
                        return objReturn;
                    }
                }
                // When nothing built in matches, the OnInternalFindObjectDeep hook gets the last
                // chance, and its result is returned directly; null means the OID is not in this
                // hierarchy.
                objReturn = OnInternalFindObjectDeep(nOid);

                return objReturn;
            }
            catch (Exception ex)
            {
                // The error log names this method, and then the same exception is rethrown to the
                // caller.
                Logger.DoLog("ClusterJob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // The int OID widens to long, and InternalFindServerObject(long) does the lookup.
            return InternalFindServerObject((long)nServerObjectId);
        }

        #endregion Find
        #endregion protected
        #endregion Methods

    }
}
