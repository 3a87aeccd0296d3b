/*
 * Loads a ComponentPlacement proxy from a service data object and sends its edits back to the
 * service through the session's channel. LoadData copies the scalar fields and registers the
 * object in the session cache. It then builds or re-syncs the AlternativeComponents list, the
 * InspectionTypes dictionary and the PlacementOffset and Accuracy sub-objects. Reload fetches
 * fresh data over the channel and hands it to LoadData, and the OffsetX and OffsetY setters use
 * the same liveness-check and retry loop as Reload. For non-resource objects, the collection
 * handlers wired in LoadData send each list or dictionary change to the service inside a
 * TransactionScope, and every one of these paths locks LockObject.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Configuration;
using System.Drawing;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Internal method
        /// <summary>
        /// Loads the data object into the proxy's object instance fields.
        /// </summary>
        /// <param name="data">The data object.</param>
        internal void LoadData(Contracts.Data.Business.Objects.ComponentPlacement data)
        {
            // Everything below runs under LockObject, so a concurrent Reload, setter or collection
            // handler never sees a half-loaded object. Reload already holds this lock when it
            // calls in, which works because C# locks are re-entrant on the same thread.
            lock (LockObject)
            {            
                // A resource object that has already finished loading returns here unchanged, so a
                // later Reload refreshes none of its fields or collections. Non-resource objects
                // fall through and overwrite everything.
                if (IsLoaded && IsResourceObject)
                {
                    // for performance reasons, if we have already loaded a resource object, do not reload it
                    // NOTE: The only use case for this scenario is for resource objects, because they are passed by reference
                    // Always re-load for non-resource objects because they will always be passed by value and just need to be overwritten every time.
                    return;
                }

                Logger.DoLog("Loading ComponentPlacement with OID: {0}", data.OID_Long);

                // Do not set IsLoaded = true until the LoadData method has completed successfully.
                // This is important to ensure that the object is not used before it is fully loaded.
                IsLoaded = false;

                // OID must be set first because hashing depends on it.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID found in SessionInstance.MapOids is replaced by its mapped
                    // value, and the incoming data object is changed as well. For example, OID -3
                    // with MapOids[-3] = 1207 makes both data.OID_Long and this object's OID 1207.
                    // A negative OID that is missing from the map is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // base.LoadData runs after SetOid and before the cache calls, so the base class
                // sees the final OID.
                base.LoadData(data);

				// hash this object and its sub objects, if any
                SessionInstance.ObjectCache.AddNonServerReference(this.OID_Long, this);
				// Both cache calls key on OID_Long, which is why SetOid has to come first. The
				// object is registered as a reference and as newly created on every load that gets
				// this far.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // The scalar values go straight into the backing fields and bypass the setters, so
                // loading causes no server calls, rollback entries or transactions.
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetX = data.OffsetX;
                _fieldAngle = data.Angle;
                _fieldColor = data.Color;
                _fieldLevel = data.Level;
                _fieldCADShape = data.CADShape;
                _fieldCADDescription = data.CADDescription;
                _fieldComponentDescription = data.ComponentDescription;
                _fieldTransparent = data.Transparent;
                _fieldTransparencyLevel = data.TransparencyLevel;
                _fieldTeachPosition = data.TeachPosition;
                _fieldGlue = data.Glue;
                _fieldOpticalCenteringOfTopSide = data.OpticalCenteringOfTopSide;
                _fieldOmit = data.Omit;
                _fieldExclusive = data.Exclusive;
                _fieldRefDesignator = data.RefDesignator;
                // Only the component's OID is stored here. Clearing _fieldComponent drops any
                // Component object held from an earlier load, so it cannot disagree with the new
                // id.
                _fieldComponentId.SetOID(data.Component_Long, SessionInstance);
                _fieldComponent = null;

                // Associated class - AlternativeComponents
                if (_fieldAlternativeComponents == null)
                {
                    // The object was not already loaded
                    if (IsResourceObject)
                    {
                        // A resource object gets a list with no association id and no change
                        // handlers, so edits to its list are not forwarded to the service.
                        _fieldAlternativeComponents = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<AlternativeComponent>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldAlternativeComponents = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<AlternativeComponent>(SessionInstance, this, AssociationId.ComponentPlacement_m_spAlternativeComponents, false, false);
                        // These five handlers turn list adds, removes, clears, swaps and moves
                        // into service calls. They are attached only in this first-load branch, so
                        // a re-load never attaches them twice.
                        _fieldAlternativeComponents.ListAdding += new ListChangeEvent(OnAlternativeComponentsAdding);
                        _fieldAlternativeComponents.ListRemoving += new ListChangeEvent(OnAlternativeComponentsRemoving);
                        _fieldAlternativeComponents.ListClearing += new ListChangeEvent(OnAlternativeComponentsClearing);
                        _fieldAlternativeComponents.ListSwapping += new ListChangeEvent(OnAlternativeComponentsSwapping);
                        _fieldAlternativeComponents.ListMoving += new ListChangeEvent(OnAlternativeComponentsMoving);
                    }

                    // create new sub objects
                    if (data.AlternativeComponents != null)
                    {
                        foreach (Contracts.Data.Business.Objects.AlternativeComponent AlternativeComponent in data.AlternativeComponents)
                        {
                            // GetOrCreateNonserver returns a proxy for each data item, with the
                            // list as its parent. The proxies are appended with AddInternal in the
                            // order of data.AlternativeComponents.
                            AlternativeComponent newItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AlternativeComponent, AlternativeComponent>(SessionInstance, AlternativeComponent, _fieldAlternativeComponents, AssociationId.ComponentPlacement_m_spAlternativeComponents, false);
                            _fieldAlternativeComponents.AddInternal(newItem, -1);
                        }
                    }
                }
                else // The object was already loaded
                {
                    // re-sync the sub objects to the collection
                    if (data.AlternativeComponents != null)
                    {
                        // The helper returns the proxies for incoming items that the list does not
                        // yet hold, keyed by their position in data.AlternativeComponents. A
                        // position missing from the result belongs to an item the list already
                        // has.
                        Dictionary<long, AlternativeComponent> newIndexesAndObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.AlternativeComponent, AlternativeComponent>(_fieldAlternativeComponents, data.AlternativeComponents);

                        // Gather the new objects in a temp list.
                        // Do not add the new objects directly to the collection, because this could cause unintended events to fire.
                        List<AlternativeComponent> processedObjects = new List<AlternativeComponent>(data.AlternativeComponents.Count);

                        // index walks data.AlternativeComponents in step with the foreach, so it
                        // lines up with the keys of newIndexesAndObjects. The int index widens
                        // implicitly when it is looked up against the long keys.
                        int index = 0;
                        foreach (Contracts.Data.Business.Objects.AlternativeComponent AlternativeComponent in data.AlternativeComponents)
                        {
                            AlternativeComponent objToBeAdded = null;

                            // If newIndexesAndObjects contains the current index, then the object is not in the collection yet, and you need to pull it from newIndexesAndObjects
                            // else, get the item from the collection
                            if (newIndexesAndObjects.ContainsKey(index))
                            {
                                // For example, with three incoming items where only position 1 is
                                // new, position 1 is taken from newIndexesAndObjects and refreshed
                                // with LoadData. Positions 0 and 2 come from GetOrCreateNonserver.
                                objToBeAdded = newIndexesAndObjects[index];
                                objToBeAdded.LoadData(AlternativeComponent);
                            }
                            else
                            {
                                objToBeAdded = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AlternativeComponent, AlternativeComponent>(SessionInstance, AlternativeComponent, _fieldAlternativeComponents, AssociationId.ComponentPlacement_m_spAlternativeComponents, false);
                            }
                            processedObjects.Add(objToBeAdded);
                            index++;
                        }

                        // SyncInternal receives the whole list in incoming order, so the
                        // collection ends up following data.AlternativeComponents.
                        _fieldAlternativeComponents.SyncInternal(processedObjects);
                    }
                    else
                    {
                        // A null incoming list empties the collection on a re-load. On a first
                        // load, the new list is simply left empty.
                        _fieldAlternativeComponents.ClearInternal();
                    }
                }

                // Associated class - PlacementOffset
                if (data.PlacementOffset != null)
                {
                    // The existing sub-object is reused and refreshed in place only when both its
                    // OID and its ObjectType match the incoming data. Any mismatch replaces it
                    // with the proxy from GetOrCreateNonserver, parented to this object.
                    if (_fieldPlacementOffset != null && _fieldPlacementOffset.OID_Long == data.PlacementOffset.OID_Long && _fieldPlacementOffset.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.PlacementOffset.ObjectType_Int)
                    {
                        _fieldPlacementOffset.LoadData(data.PlacementOffset);
                    }
                    else
                    {
                        _fieldPlacementOffset = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PlacementOffset, PlacementOffset>(SessionInstance, data.PlacementOffset, this, AssociationId.ComponentPlacement_m_spPlacementOffset, false);
                    }
                }
                else
                {
                    // When the incoming data has no PlacementOffset, the reference is dropped and
                    // PlacementOffset is null after loading.
                    _fieldPlacementOffset = null;
                }

                // Associated class - InspectionTypes
                if (_fieldInspectionTypes == null)
                {
                    // The object was not already loaded                    
                    List<bool> valueDataMembers = new System.Collections.Generic.List<bool>();
                    // valueDataMembers holds a single false entry and is passed to both
                    // DictionaryProxy constructors below.
                    valueDataMembers.Add(false);

                    if (IsResourceObject)
                    {
                        // As with AlternativeComponents, the resource-object dictionary gets no
                        // association id and no change handlers.
                        _fieldInspectionTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<PlacementPositionInspectionType, PlacementPositionInspection>(SessionInstance, this, false, valueDataMembers);
                    }
                    else
                    {
                        _fieldInspectionTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<PlacementPositionInspectionType, PlacementPositionInspection>(SessionInstance, this, AssociationId.ComponentPlacement_m_spInspectionTypes, false, valueDataMembers);
                        // Adds, removes and clears on the dictionary are forwarded by these
                        // handlers. The dictionary has no swap or move handler.
                        _fieldInspectionTypes.DictionaryAdding += new DictionaryChangeEvent(OnInspectionTypesAdding);
                        _fieldInspectionTypes.DictionaryRemoving += new DictionaryChangeEvent(OnInspectionTypesRemoving);
                        _fieldInspectionTypes.DictionaryClearing += new DictionaryChangeEvent(OnInspectionTypesClearing);
                    }

                    // create new sub objects
                    if (data.InspectionTypes_Int != null)
                    {
                        foreach (KeyValuePair<int, Contracts.Data.Business.Objects.PlacementPositionInspection> kvp in data.InspectionTypes_Int)
                        {
                            // Keys arrive as ints in InspectionTypes_Int and are cast to
                            // PlacementPositionInspectionType. The C# enum cast does not check
                            // that the int is a defined member.
                            PlacementPositionInspectionType Key = (PlacementPositionInspectionType) kvp.Key;
                            Contracts.Data.Business.Objects.PlacementPositionInspection PlacementPositionInspection = kvp.Value;
                            PlacementPositionInspection Item = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PlacementPositionInspection, PlacementPositionInspection>(SessionInstance, PlacementPositionInspection, _fieldInspectionTypes, AssociationId.ComponentPlacement_m_spInspectionTypes, false);
                            _fieldInspectionTypes.AddInternal(Key, Item, -1);
                        }
                    }
                }
                else // The object was already loaded
                {
                    // re-sync the sub objects to the collection
                    if (data.InspectionTypes_Int != null)
                    {
                        Dictionary<PlacementPositionInspectionType, Contracts.Data.Business.Objects.PlacementPositionInspection> newDataObjs;
                        // The helper yields two sets that drive the loops below. Keys in
                        // objsToBeRemoved are removed after the add loop, and keys in newDataObjs
                        // mark existing entries to be replaced.
                        Dictionary<PlacementPositionInspectionType, PlacementPositionInspection> objsToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<PlacementPositionInspectionType, PlacementPositionInspection, Contracts.Data.Business.Objects.PlacementPositionInspection>(_fieldInspectionTypes, data.InspectionTypes_Int, out newDataObjs);

                        foreach (KeyValuePair<int, Contracts.Data.Business.Objects.PlacementPositionInspection> kvp in data.InspectionTypes_Int)
                        {
                            PlacementPositionInspectionType Key = (PlacementPositionInspectionType) kvp.Key;
                            Contracts.Data.Business.Objects.PlacementPositionInspection PlacementPositionInspection = kvp.Value;
                            // A proxy is fetched or created for every incoming entry, even when
                            // the existing entry ends up being kept.
                            PlacementPositionInspection Item = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PlacementPositionInspection, PlacementPositionInspection>(SessionInstance, PlacementPositionInspection, _fieldInspectionTypes, AssociationId.ComponentPlacement_m_spInspectionTypes, false);

                            // Each key falls into one of three cases. Absent keys are added, keys
                            // listed in newDataObjs are removed and re-added with the new proxy,
                            // and any other key keeps its current entry.
                            if (!_fieldInspectionTypes.ContainsKey(Key))
                            {
                                _fieldInspectionTypes.AddInternal(Key, Item, -1);
                            }
                            else if (newDataObjs.ContainsKey(Key))
                            {
                                _fieldInspectionTypes.RemoveInternal(Key);
                                _fieldInspectionTypes.AddInternal(Key, Item, -1);
                            }
                            else
                            {
                                // Item is the same as old item
                                // Do nothing
                            }
                        }

                        // Removals run only after the add-and-replace loop over the incoming data
                        // has finished.
                        foreach (KeyValuePair<PlacementPositionInspectionType, PlacementPositionInspection> kvp in objsToBeRemoved)
                        {
                            _fieldInspectionTypes.RemoveInternal(kvp.Key);
                        }

                        // Add all new nonserver items
                        foreach (KeyValuePair<PlacementPositionInspectionType, PlacementPositionInspection> kvp in objsToBeRemoved)
                        {
                            if (kvp.Value != null)
                            {
                                kvp.Value.SetParent(_fieldInspectionTypes, false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(_fieldInspectionTypes);
                            }
                        }
                    }
                    else
                    {
                        // A null incoming dictionary clears the existing entries on a re-load.
                        _fieldInspectionTypes.ClearInternal();
                    }
                }

                // Associated class - Accuracy
                if (data.Accuracy != null)
                {
                    // Accuracy follows the same rule as PlacementOffset: reuse in place only when
                    // both OID and ObjectType match, otherwise take the proxy from
                    // GetOrCreateNonserver.
                    if (_fieldAccuracy != null && _fieldAccuracy.OID_Long == data.Accuracy.OID_Long && _fieldAccuracy.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.Accuracy.ObjectType_Int)
                    {
                        _fieldAccuracy.LoadData(data.Accuracy);
                    }
                    else
                    {
                        _fieldAccuracy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PlacementAccuracySpecification, PlacementAccuracySpecification>(SessionInstance, data.Accuracy, this, AssociationId.ComponentPlacement_m_spAccuracy, false);
                    }
                }
                else
                {
                    _fieldAccuracy = null;
                }

                if (IsResourceObject)
                {
                    // A resource object is also registered as a static non-server object under its
                    // final OID.
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.ComponentPlacement);
                // OnLoadDataComplete receives the raw data only after every field and sub-object
                // is in place.
                OnLoadDataComplete(data);
                // IsLoaded becomes true only here. If any step above throws, it stays false, and
                // the lock statement still releases LockObject.
                IsLoaded = true;
            }
        }
        #endregion

        #region Public properties

        /// <summary>
        /// The range and default exist only as attribute metadata. The setter below does not
        /// compare the value against them.
        /// </summary>
        [RangeValue(-9999.999, 9999.999)]
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }

            set
            {
                // double.Equals treats two NaN values as equal, unlike ==, so assigning NaN over
                // NaN also returns here. An unchanged value therefore causes no transaction and no
                // server call.
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }

                // The scope opens before the lock is taken and is committed only after the retry
                // loop ends. An exception thrown out of the loop skips Commit, and the using block
                // then disposes the scope.
                using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // retryCounter is passed by ref to ReliableChannelHelper, which may advance
                    // it. Once it reaches MaxNumberOfRetryAttempts the loop ends, and if no write
                    // has succeeded, the field keeps its old value.
                    int retryCounter = 0;

                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // If the service is not started but is initializing, do not do the check alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // When the service is marked down and the session is not
                                    // initializing, this pass only checks liveness. The loop then
                                    // runs again, and the write is sent on a later pass.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // The server write comes first. If it throws, neither the
                                    // rollback entry nor the field change happens, so the local
                                    // value stays in step with the server.
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long,  ServerObjectId, value);
                                    // RollbackManager is given the old value before the backing
                                    // field is overwritten.
                                    RollbackManager.Set(_fieldOffsetY, PropertyId.ComponentPlacement_OffsetY, this);
                                    _fieldOffsetY = value;
                                    // A successful call marks the service alive, so the next
                                    // caller skips the liveness check.
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication and socket failures are handed to the helper
                                // together with the counter, so the loop can retry them.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged and rethrown with a bare throw,
                                // which keeps its original stack trace and ends the retry loop.
                                Logger.DoLog("ComponentPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// OffsetX uses the same attributes and the same setter steps as OffsetY, with its own
        /// backing field and set_OffsetX_Long.
        /// </summary>
        [RangeValue(-9999.999, 9999.999)]
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The X direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }

            set
            {
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }

                using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;

                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // If the service is not started but is initializing, do not do the check alive
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                                else
                                {
                                    // As in OffsetY, the server call comes before the rollback
                                    // entry and the field update, so a failure leaves the local
                                    // value unchanged.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long,  ServerObjectId, value);
                                    RollbackManager.Set(_fieldOffsetX, PropertyId.ComponentPlacement_OffsetX, this);
                                    _fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("ComponentPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    scope.Commit();
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Reloads the current object from the DataModel.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ComponentPlacement.Reload()");
            }

            // Reload uses the same liveness check and retry counter as the property setters.
            int retryCounter = 0;

            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the service is not started but is initializing, do not do the check alive
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // The server returns a full data object, which LoadData applies while
                            // this thread still holds LockObject. For a resource object that is
                            // already loaded, LoadData returns without applying it.
                            Contracts.Data.Business.Objects.ComponentPlacement data = GetChannel().Reload_Long(OID_Long, ParentId_Long,  ServerObjectId);
                            LoadData(data);
                            // IsServiceAlive is set only after LoadData has finished, so an
                            // exception inside LoadData leaves the flag untouched.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication exceptions, including any thrown by LoadData, are
                        // logged and rethrown instead of retried.
                        Logger.DoLog("ComponentPlacement.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region Event Handlers

        private long OnAlternativeComponentsAdding(object sender, ListChangeArgs args)
        {
            // Every handler returns -1 and has no retry loop. A channel error propagates to the
            // collection operation that raised the event, and Commit is skipped.
            long retOid = -1;
            using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Only the add handlers validate session instances, on the item being added,
                // before the server call.
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // The service is told which item was added by its OID, so the item must
                    // already carry its final OID.
                    GetChannel().AlternativeComponentsAdd_Long(OID_Long, ParentId_Long,  ServerObjectId, ((AlternativeComponent)args.Item).OID_Long);
                }

                scope.Commit();
            }

            return retOid;
        }
        private long OnAlternativeComponentsRemoving(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The removed item is identified to the service by its position, which is read
                    // from AlternativeComponents while the handler runs.
                    GetChannel().AlternativeComponentsRemove_Long(OID_Long, ParentId_Long,  ServerObjectId, this.AlternativeComponents.IndexOf((AlternativeComponent)args.Item));
                }

                scope.Commit();
            }

            return retOid;
        }
        private long OnAlternativeComponentsClearing(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Clearing sends only this object's identifiers, with no item data.
                    GetChannel().AlternativeComponentsClear_Long(OID_Long, ParentId_Long,  ServerObjectId);
                }

                scope.Commit();
            }

            return retOid;
        }
        private long OnAlternativeComponentsSwapping(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Value1 and Value2 from the event arguments are passed to the service
                    // unchanged.
                    GetChannel().AlternativeComponentsSwap_Long(OID_Long, ParentId_Long,  ServerObjectId, args.Value1, args.Value2);
                }

                scope.Commit();
            }

            return retOid;
        }

        private long OnAlternativeComponentsMoving(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Moves forward Value1 and Value2 unchanged, the same way swaps do.
                    GetChannel().AlternativeComponentsMove_Long(OID_Long, ParentId_Long,  ServerObjectId, args.Value1, args.Value2);
                }

                scope.Commit();
            }

            return retOid;
        }
        private long OnInspectionTypesAdding(object sender, DictionaryChangeArgs args)
        {
            long retOid = -1;
            using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);
                lock (LockObject)
                {
                    // The enum key is cast back to int to match InspectionTypes_Int, and the value
                    // is sent as its OID.
                    GetChannel().InspectionTypes_IntAdd_Long(OID_Long, ParentId_Long,  ServerObjectId, (int)args.Key, ((PlacementPositionInspection)args.Value).OID_Long);
                }

                scope.Commit();
            }

            return retOid;
        }
        private long OnInspectionTypesRemoving(object sender, DictionaryChangeArgs args)
        {
            long retOid = -1;
            using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Removal is identified by the int key alone, with no value sent.
                    GetChannel().InspectionTypes_IntRemove_Long(OID_Long, ParentId_Long,  ServerObjectId, (int)args.Key);
                }

                scope.Commit();
            }

            return retOid;
        }
        private long OnInspectionTypesClearing(object sender, DictionaryChangeArgs args)
        {
            long retOid = -1;
            using (Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // As with the list, clearing the dictionary sends only this object's
                    // identifiers.
                    GetChannel().InspectionTypes_IntClear_Long(OID_Long, ParentId_Long,  ServerObjectId);
                }

                scope.Commit();
            }

            return retOid;
        }
        #endregion
    }
}
