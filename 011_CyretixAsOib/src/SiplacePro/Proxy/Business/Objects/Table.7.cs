/*
 * Keeps the Table proxy in step with the server and lets callers search its object graph. Incoming
 * update packets are written into the matching property fields, and Undo swaps a recorded value
 * back in. The public Find, GetChild and IsReferenced methods wrap the Internal versions with
 * logging and rethrow. Each Internal method checks this object first, then walks TrackAreas,
 * Comments, TrackInformations, ExternalLinks and Type in that fixed order, and finally calls an
 * On… hook. The Type reference is held twice, as the object `_fieldType` and the OID coupler
 * `_fieldTypeId`. Some lookups build the object from the coupler when it is loaded.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class Table : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Applies a server update by dispatching each packet on its property id and passing the
        /// packet's version and new value to the matching field. Packets are handled in the order
        /// the notification lists them. If two packets name the same property, both are passed on
        /// in turn.
        /// </summary>
        internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // The version travels with every packet and goes to SetVersionAndUpdate together
                // with the value, so each property is versioned on its own rather than per
                // notification.
                int newVersion = notificationUpdatePacket.Version;
                // The packet carries the id as a plain int, which is cast to the PropertyId enum.
                // An int with no matching Table case, including ids that are not defined in the
                // enum, falls to the default branch instead of failing here.
                switch ((global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetX:
                        // The cast unboxes NewValue, so the boxed value must be exactly a double.
                        // A boxed float or int would throw InvalidCastException rather than
                        // convert, and the loop would stop with the remaining packets unapplied.
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetX, newVersion, ref _fieldOffsetX, (double)notificationUpdatePacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetY:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetY, newVersion, ref _fieldOffsetY, (double)notificationUpdatePacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetZ:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetZ, newVersion, ref _fieldOffsetZ, (double)notificationUpdatePacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_Frozen:
                        // Frozen is unboxed as bool and SplitLevel as int. The same exact-type
                        // rule applies: a boxed value of another type throws here.
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_Frozen, newVersion, ref _fieldFrozen, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_SplitLevel:
                        SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_SplitLevel, newVersion, ref _fieldSplitLevel, (int)notificationUpdatePacket.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_TypeRef:
                        // The type reference arrives as an int OID, not as an object. Both the
                        // cached `_fieldType` object and the `_fieldTypeId` coupler are handed
                        // over so the reference helper can work with both from that OID.
                        SetVersionAndUpdateReference(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_TypeRef, newVersion, ref _fieldType, _fieldTypeId, (int)notificationUpdatePacket.NewValue);
                        break;
                    default:
                        // Property ids without a generated case go to the custom hook one packet
                        // at a time. Processing then continues with the next packet.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Public entry for a shallow lookup by OID. It logs start and outcome, delegates to
        /// InternalFindObject and rethrows any exception after logging it at Error level.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            // Only the start message is gated on IsDebugEnabled. The outcome message in the
            // finally block is handed to DoLog whatever this flag says.
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try
            {
                foundObject = this.InternalFindObject(nOid);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                // A bare throw keeps the original exception and stack trace for the caller. This
                // method only adds a log entry.
                throw;
            }
            finally
            {
                // The finally block also runs after an exception. In that case foundObject is
                // still null, so a "did not find" line is logged after the error entry.
                if (foundObject != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return foundObject;
        }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, but it delegates to the deep search, which descends
        /// into the member objects and may materialize the Type object.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try
            {
                foundObject = this.InternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return foundObject;
        }
        
        /// <summary>
        /// Public entry that fills dictServerObjects with child server objects through
        /// InternalGetChildServerObjects. The caller owns the dictionary, and entries already in it
        /// are kept.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The dictionary is checked before any other work because the finally block reads
            // dictServerObjects.Count. A null argument would otherwise cause a second exception
            // there.
            if (dictServerObjects == null) throw new global::System.ArgumentNullException("dictServerObjects");
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size. It includes entries that were
                // present before the call, not just those added by this Table.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Collects child sub-objects into the caller's list through InternalGetChildSubObjects.
        /// Unlike the other wrappers, it logs nothing on success; only an exception is logged, then
        /// rethrown.
        /// </summary>
        public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null) throw new global::System.ArgumentNullException("childObjects");
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Public lookup by server object id. It follows the same log, delegate and rethrow pattern
        /// as FindObject, with InternalFindServerObject doing the search.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try
            {
                foundObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            return foundObject;
        }
        /// <summary>
        /// Answers whether nOid is this Table or occurs among its members, through
        /// InternalIsReferencedInHierarchy. If that call throws, returnValue stays false, and false
        /// is what the finally block logs before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool returnValue = false;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try
            {
                returnValue = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.ToString());
            }
            return returnValue;
        }
        #region Undo

        /// <summary>
        /// Reverts one recorded property change by swapping the field's current value with the
        /// value stored in the undo entry. The displaced value is then written back into that
        /// entry, so applying the same operation again swaps the two values back.
        /// </summary>
        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property entry of the operation is read. Any further entries in the
            // operation are not touched by this method.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            // The stored value is boxed. Each case below unboxes it to the field's exact type, so
            // an entry holding a value of another type throws InvalidCastException.
            object origValue = undoProperty.Value;
            switch (propertyId)
            {
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetX:
                    // Worked example of the swap: if `_fieldOffsetX` is 5.0 and the entry holds
                    // 3.0, the field becomes 3.0 and origValue becomes the boxed 5.0. That 5.0
                    // then ends up in the entry.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetX + "] Orig Value = [" + origValue + "].", "Undo");
                    {object tmp = this._fieldOffsetX; this._fieldOffsetX = (double)origValue; origValue = tmp;}
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetY:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetY + "] Orig Value = [" + origValue + "].", "Undo");
                    {object tmp = this._fieldOffsetY; this._fieldOffsetY = (double)origValue; origValue = tmp;}
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_OffsetZ:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldOffsetZ + "] Orig Value = [" + origValue + "].", "Undo");
                    {object tmp = this._fieldOffsetZ; this._fieldOffsetZ = (double)origValue; origValue = tmp;}
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_Frozen:
                    // Frozen and SplitLevel use the same swap as the offsets. The old field value
                    // is boxed into tmp before the field is overwritten, so it is not lost.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldFrozen + "] Orig Value = [" + origValue + "].", "Undo");
                    {object tmp = this._fieldFrozen; this._fieldFrozen = (bool)origValue; origValue = tmp;}
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_SplitLevel:
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldSplitLevel + "] Orig Value = [" + origValue + "].", "Undo");
                    {object tmp = this._fieldSplitLevel; this._fieldSplitLevel = (int)origValue; origValue = tmp;}
                    break;
                case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Table_TypeRef:
                    // Besides swapping the object, this case resets the `_fieldTypeId` coupler to
                    // the restored object's OID, or to 0 when the restored reference is null. This
                    // keeps the object and the coupler pointing at the same TableType.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldType + "] Orig Value = [" + origValue + "].", "Undo");
                    {object tmp = this._fieldType; this._fieldType = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableType)origValue; this._fieldTypeId.SetOID(((_fieldType == null) ? 0 : _fieldType.OID), this.SessionInstance); origValue = tmp;}
                    break;
                default:
                    // The custom hook gets the stored value and returns the value to put back into
                    // the entry. It must therefore return the field's previous value for a later
                    // reapply to work.
                    origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
            // This write-back is what lets the operation be applied again: the entry now holds the
            // value that was current before this call.
            undoProperty.Value = origValue;
        }

        #endregion

        #region Find Methods
        /// <summary>
        /// Shallow search: it returns this Table if the OID matches, otherwise whatever
        /// InternalFindSubObject returns. It does not descend into the member objects the way
        /// InternalFindObjectDeep does.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                if (this.OID == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Depth-first search: first this Table, then each non-null member in order TrackAreas,
        /// Comments, TrackInformations, ExternalLinks, Type, then the OnInternalFindObjectDeep
        /// hook. The first match wins, so if an OID appeared twice, the earlier member would be
        /// returned.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                #region Check This Object

                if (this.OID == nOid)
                {
                    return this;
                }

                #endregion Check This Object

                if (_fieldTrackAreas != null)
                {
                    // Each member's own deep search runs first. The member's own OID is compared
                    // only after that search returns null.
                    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackAreas)).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackAreas)).OID == nOid)
                    {
                        return _fieldTrackAreas;
                    }


                }

                if (_fieldComments != null)
                {
                    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).OID == nOid)
                    {
                        return _fieldComments;
                    }


                }

                if (_fieldTrackInformations != null)
                {
                    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackInformations)).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackInformations)).OID == nOid)
                    {
                        return _fieldTrackInformations;
                    }


                }

                if (_fieldExternalLinks != null)
                {
                    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).OID == nOid)
                    {
                        return _fieldExternalLinks;
                    }


                }

                // The Type object is built from the coupler only when no object is cached and the
                // coupler is loaded. A deep search can therefore create and cache `_fieldType` as
                // a side effect, which the server-object search does only on an exact OID match.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableType>(SessionInstance, _fieldTypeId);
                }
                // If the coupler was not loaded, `_fieldType` stays null, and the Type branch is
                // skipped entirely.
                if (_fieldType != null)
                {
                    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldType)).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldType)).OID == nOid)
                    {
                        return _fieldType;
                    }
                }

                // Reached only when nothing above matched. The hook's result, possibly null, is
                // returned as is.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Search by server object id: it checks this Table, asks the four collection-like members
        /// to search themselves, then compares the Type reference by coupler OID. If none of these
        /// match, it falls back to the OnInternalFindServerObject hook.
        /// </summary>
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                #region Check This Object

                if (this.OID == nServerObjectId)
                {
                    return this;
                }

                #endregion Check This Object

                // Unlike the deep search, these member blocks do not compare the member's own OID
                // afterwards. A match on the member itself has to come from that member's own
                // InternalFindServerObject.
                if (_fieldTrackAreas != null)
                {
                    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackAreas)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldComments != null)
                {
                    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldTrackInformations != null)
                {
                    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackInformations)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    foundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // The Type reference is matched only by the coupler's OID. The search does not
                // descend into TableType, so objects below it are found only through the hook.
                if (_fieldTypeId.IsLoaded)
                {
                    if (_fieldTypeId.OID == nServerObjectId)
                    {
                        // The Type object is created and cached only on an exact OID match, so a
                        // miss never loads it.
                        if (_fieldType == null)
                        {
                            _fieldType = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableType>(SessionInstance, _fieldTypeId);
                        }

                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                        return _fieldType;
                    }
                }

                // The hook is reached only when neither this Table nor any member produced a
                // match.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region GetChildServerObjects
        /// <summary>
        /// Collects child server objects from the five members into dictServerObjects, then lets
        /// OnInternalGetChildServerObjects add more. The recursion passes the same dictionary down
        /// so all levels fill one collection.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a by-value parameter, so the increment is local. Called with 0,
                // every member and the hook receive 1, and the caller's own value is unchanged.
                nHierarchyLevel++;

                // Resource objects are skipped, together with everything below them.
                if (_fieldTrackAreas != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackAreas)).IsResourceObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackAreas)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldComments != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).IsResourceObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldTrackInformations != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackInformations)).IsResourceObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackInformations)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldExternalLinks != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).IsResourceObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // `_fieldType` is visited only if already materialized. This method never builds
                // it from `_fieldTypeId`, so an unloaded Type contributes nothing.
                if (_fieldType != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldType)).IsResourceObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook runs after all members and receives the already-incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region GetChildSubObject
        /// <summary>
        /// Gathers sub-objects into childObjects by delegating to each member that is neither a
        /// resource object nor a named object, then calls OnInternalGetChildSubObjects. This method
        /// adds nothing to the list itself.
        /// </summary>
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Named objects are excluded here but are still walked by
                // InternalGetChildServerObjects, which only excludes resource objects.
                if (_fieldTrackAreas != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackAreas)).IsResourceObject && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackAreas)).IsNamedObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackAreas)).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldComments != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).IsResourceObject && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).IsNamedObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldTrackInformations != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackInformations)).IsResourceObject && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackInformations)).IsNamedObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackInformations)).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldExternalLinks != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).IsResourceObject && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).IsNamedObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldType != null && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldType)).IsResourceObject && !((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldType)).IsNamedObject)
                {
                    ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldType)).InternalGetChildSubObjects(childObjects);
                }

                // The hook runs last, so anything it adds follows the members' entries in the
                // list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region IsReferencedInHierarchy
        /// <summary>
        /// Returns true as soon as nOid matches this Table, anything inside a member's hierarchy,
        /// or a member itself, checked in the fixed member order. Otherwise the hook's answer is
        /// returned.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (this.OID == nOid)
                {
                    return true;
                }

                // Each member is asked to search its own hierarchy before its own OID is compared,
                // the same order as in the deep search.
                if (_fieldTrackAreas != null)
                {
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackAreas)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackAreas)).OID == nOid)
                    {
                        return true;
                    }
                }

                if (_fieldComments != null)
                {
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldComments)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldComments)).OID == nOid)
                    {
                        return true;
                    }
                }

                if (_fieldTrackInformations != null)
                {
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTrackInformations)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldTrackInformations)).OID == nOid)
                    {
                        return true;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldExternalLinks)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldExternalLinks)).OID == nOid)
                    {
                        return true;
                    }
                }

                // `_fieldType` is used only if already cached, with no lazy load from the coupler.
                // An unloaded Type reference therefore never yields true here, even if its coupler
                // holds nOid.
                if (_fieldType != null)
                {
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldType)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldType)).OID == nOid)
                    {
                        return true;
                    }
                }

                // Returns false unless the hook finds the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

#pragma warning restore 1591
