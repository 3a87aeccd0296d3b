/*
 * Keeps a client-side proxy of a component placement in step with a remote service. The offset
 * setters send each change over the session channel first. Only after the call succeeds do they
 * record the old value for rollback and store the new one. LoadData copies a data contract into
 * the fields and reconciles the alternative-component list, the inspection-type dictionary and the
 * two child objects against the incoming data, and Reload fetches fresh data and passes it to
 * LoadData. The change handlers subscribed in LoadData forward list and dictionary edits to the
 * service inside a session transaction, and every step is serialized on LockObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using ComponentPlacementDataImpl = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement;
using AlternativeComponentDataImpl = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent;
using PlacementOffsetDataImpl = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset;
using PlacementPositionInspectionDataImpl = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection;
using PlacementAccuracySpecificationDataImpl = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementAccuracySpecification;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
    /// Definition of the Component Placement object.
    /// </summary>
    public sealed partial class ComponentPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
		
		#region Properties
		/// <summary>
		/// Model attributes for the Y offset, with a default of 0 and an allowed range of -9999.999
		/// to 9999.999. The setter below does not check that range itself.
		/// </summary>
		[Model(true),
        Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine."),
        PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
        DefaultValue(0),
        RangeValue(-9999.999, 9999.999)
        ]
        public double OffsetY
		{
			get
			{
                return _fieldOffsetY; 
			}
			// Write path: the service is called first, then the rollback entry is recorded, then
			// the field is updated. A failing call leaves both the local value and the rollback
			// state as they were.
			set
			{
                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
				{
                    // double.Equals treats NaN as equal to NaN, so writing NaN twice in a row is
                    // skipped, as is any write of the current value. Skipped writes make no
                    // service call and create no transaction.
                    if (_fieldOffsetY.Equals(value))
                    {
						return; 
					}
                        // The transaction spans the whole retry loop. The loop ends either by
                        // break after a successful call or when counter reaches
                        // SessionInstance.MaxNumberOfRetryAttempts, and Commit runs in both cases.
                        using (TransactionScope transaction = new TransactionScope(SessionInstance))
                        {
                            // counter is passed by ref to the ReliableChannelHelper methods, which
                            // can advance it. If MaxNumberOfRetryAttempts is 0 or less, the loop
                            // body never runs and the value is not sent.
                            int counter = 0;
                            // Holding LockObject keeps this read-call-write sequence from
                            // interleaving with LoadData, Reload or another setter on the same
                            // object.
                            lock (LockObject)
                            {
                                while (counter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        // While the session is marked not alive and is not
                                        // initializing, this pass only runs the alive check. The
                                        // next pass re-tests the flags. During initialization the
                                        // call goes ahead even if the service is not marked alive.
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        }
                                        else
                                        {
                                            // The object is addressed by its own id, its parent id
                                            // and the server object id. If this throws, the three
                                            // lines below are skipped.
                                            GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                            // The old value is captured before the field is
                                            // overwritten, so a rollback restores the value from
                                            // before this set.
                                            RollbackManager.Set(_fieldOffsetY, PropertyId.ComponentPlacement_OffsetY, this);
                                            
                                            _fieldOffsetY = value;
                                            
                                            // A successful call shows the channel works, so the
                                            // shared session flag is set back to alive for later
                                            // callers.
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException exception)
                                    {
                                        // Communication faults are retried. The helper receives
                                        // counter by ref, and continue starts the next pass while
                                        // still inside the lock.
                                        ReliableChannelHelper.HandleCommunicationError(ref counter, exception, SessionInstance);
                                        continue;
                                    }
                                    catch (System.Net.Sockets.SocketException exception)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref counter, exception, SessionInstance);
                                        continue;
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any other exception is logged and rethrown. Commit is
                                        // never reached, so the transaction is disposed
                                        // uncommitted and the field keeps its old value.
                                        Logger.DoLog("ComponentPlacement:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                            // Reached after a successful break, and also when the retry limit ends
                            // the loop without the value being sent.
                            transaction.Commit();
                        }
				}
			}
		} 

		/// <summary>
		/// Model attributes for the X offset, with the same default and range as OffsetY.
		/// </summary>
		[Model(true),
        Documentation("Offset X vector relative to the parent object in mm's.  The X direction is parallel to the direction the board moves through the printer/placement machine."),
        PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
        DefaultValue(0),
        RangeValue(-9999.999, 9999.999)
        ]
        public double OffsetX
		{
			get
			{
                return _fieldOffsetX; 
			}
			// Same order as the OffsetY setter: skip equal values, then service call, rollback
			// record, field update, and the alive flag.
			set
			{
                using (new Log4NetRuntimeContextScope("set_double OffsetX"))
				{
                    // As with OffsetY, a NaN write is skipped when the field already holds NaN.
                    if (_fieldOffsetX.Equals(value))
                    {
						return; 
					}
                        using (TransactionScope transaction = new TransactionScope(SessionInstance))
                        {
                            int counter = 0;
                            lock (LockObject)
                            {
                                while (counter < SessionInstance.MaxNumberOfRetryAttempts)
                                {
                                    try
                                    {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                        {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                                        }
                                        else
                                        {
                                            // The field is written only after this call returns,
                                            // so a thrown exception leaves _fieldOffsetX
                                            // unchanged.
                                            GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                            // The rollback entry must be recorded before the
                                            // overwrite on the next line, or it would record the
                                            // new value.
                                            RollbackManager.Set(_fieldOffsetX, PropertyId.ComponentPlacement_OffsetX, this);
                                            
                                            _fieldOffsetX = value;
                                            
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException exception)
                                    {
                                        // Socket and communication errors share the same retry
                                        // handling through the by-ref counter.
                                        ReliableChannelHelper.HandleCommunicationError(ref counter, exception, SessionInstance);
                                        continue;
                                    }
                                    catch (System.Net.Sockets.SocketException exception)
                                    {
                                        ReliableChannelHelper.HandleCommunicationError(ref counter, exception, SessionInstance);
                                        continue;
                                    }
                                    catch (Exception ex)
                                    {
                                        // Unexpected errors are logged and rethrown, which skips
                                        // Commit for this transaction.
                                        Logger.DoLog("ComponentPlacement:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }
                            // Commit also runs when the loop ends because the retry count ran out.
                            transaction.Commit();
                        }
				}
			}
		} 

		#endregion // Properties

		#region LoadData and Reload
		
		/// <summary>
		/// Fills this proxy from a data contract; data must not be null because its OID is read for
		/// logging straight away. A resource object that is already loaded returns without changes.
		/// IsLoaded stays false until the very end, so an exception partway through leaves the
		/// object marked not loaded.
		/// </summary>
		internal void LoadData(ComponentPlacementDataImpl data)
		{
			lock (LockObject)
			{
                // Only resource objects skip reloading. Non-resource objects are refreshed on
                // every call.
                if (IsLoaded && IsResourceObject)
                {
                    return; 
                }

                Logger.DoLog("Loading ComponentPlacement with OID: {0}", data.OID_Long);
             
                // IsLoaded is cleared before anything is copied, so OnLoadDataComplete below still
                // sees it as false.
                IsLoaded = false; 

                // A negative OID is resolved through SessionInstance.MapOids when an entry exists,
                // and data.OID_Long is overwritten in place. For example, -5 with a map entry -5 →
                // 1234 loads as 1234. A negative OID with no entry is kept as is.
                if (data.OID_Long < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }

                // The resolved id is set before base.LoadData and the cache registration, so all
                // of them use the same id.
                SetOid(data.OID_Long); 

                base.LoadData(data);
               
				// Add to the non-server object reference cache.
				SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
				// Both cache registrations run on every load, not just the first, and are keyed by
				// the resolved OID_Long.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);  

                // 1. Primitive Local Properties of ComponentPlacement  
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetX = data.OffsetX;

                // 3. Primitive Local Properties of ComponentPlacement  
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
				_fieldUseAlternativePlacementProcess = data.UseAlternativePlacementProcess;  
				_fieldAlternativePlacementProcessIndex = data.AlternativePlacementProcessIndex;  
				_fieldOmit = data.Omit;  
				_fieldExclusive = data.Exclusive;  
				_fieldRefDesignator = data.RefDesignator;  

                // Object Properties of basetype 
                // 1. Object Type Properties of ComponentPlacement  
				_fieldComponentId.SetOID(data.Component_Long, SessionInstance);  
				_fieldComponent = null;

                // 3. Object Properties of ComponentPlacement   
				if (_fieldAlternativeComponents == null)
				{
                    // Resource objects get a list with no association id and no change handlers,
                    // so the handlers in this file never forward edits to their lists.
                    if (IsResourceObject)
		            {
			            _fieldAlternativeComponents = new ListProxy<AlternativeComponent>(SessionInstance, this, false, false); 
		            }
		            else
		            {
			            _fieldAlternativeComponents = new ListProxy<AlternativeComponent>(SessionInstance, this, AssociationId.ComponentPlacement_m_spAlternativeComponents, false, false); 

                        _fieldAlternativeComponents.ListAdding += new ListChangeEvent(this.OnAlternativeComponentsAdding);
                        _fieldAlternativeComponents.ListRemoving += new ListChangeEvent(this.OnAlternativeComponentsRemoving); 
                        _fieldAlternativeComponents.ListClearing += new ListChangeEvent(this.OnAlternativeComponentsClearing); 
                        _fieldAlternativeComponents.ListSwapping += new ListChangeEvent(this.OnAlternativeComponentsSwapping); 
                        _fieldAlternativeComponents.ListMoving += new ListChangeEvent(this.OnAlternativeComponentsMoving); 
                    }
                    
                    // A null list in the data leaves the new proxy list empty.
                    if (data.AlternativeComponents != null)
					{
						foreach (AlternativeComponentDataImpl dataAlternativeComponents in data.AlternativeComponents)
						{
							AlternativeComponent spAlternativeComponent = ObjectInstanceHelper.GetOrCreateNonserver<AlternativeComponentDataImpl, AlternativeComponent>(SessionInstance, dataAlternativeComponents, _fieldAlternativeComponents, AssociationId.ComponentPlacement_m_spAlternativeComponents);
							_fieldAlternativeComponents.AddInternal(spAlternativeComponent);
						}
					}
				}
				else
				{
					if (data.AlternativeComponents != null)
					{
						// Later loads: the helper returns existing entries keyed by their position
						// in the incoming data. For example, with three incoming items and keys 0
						// and 2, items 0 and 2 are reloaded in place and item 1 comes from
						// GetOrCreateNonserver.
						Dictionary<long, AlternativeComponent> dictItemsToBeUpdated = CollectionHelper.GetNewIndexesAndObjects(_fieldAlternativeComponents, data.AlternativeComponents);
                        // The list is pre-sized to the incoming count and built in incoming order.
                        // That order is what SyncInternal receives.
                        List<AlternativeComponent> listNewCollection = new List<AlternativeComponent>(data.AlternativeComponents.Count);
						int index = 0;
						foreach (AlternativeComponentDataImpl dataAlternativeComponents in data.AlternativeComponents)
						{

							AlternativeComponent spAlternativeComponent = null;
							// index counts positions in data.AlternativeComponents, matching the
							// keys returned by GetNewIndexesAndObjects.
							if (dictItemsToBeUpdated.ContainsKey(index))
							{
								spAlternativeComponent = (AlternativeComponent)dictItemsToBeUpdated[index];
								spAlternativeComponent.LoadData(dataAlternativeComponents);
							}
							else
							{
								spAlternativeComponent = ObjectInstanceHelper.GetOrCreateNonserver<AlternativeComponentDataImpl, AlternativeComponent>(SessionInstance, dataAlternativeComponents, _fieldAlternativeComponents, AssociationId.ComponentPlacement_m_spAlternativeComponents);
							}

                            listNewCollection.Add(spAlternativeComponent);
							
							index = index + 1;
						}

                        // The rebuilt list is applied in one call after every incoming item has
                        // been resolved.
                        _fieldAlternativeComponents.SyncInternal(listNewCollection);
					}
					else
					{
						// On later loads a null list in the data clears the existing items. On the
						// first load, null simply leaves the new list empty.
						_fieldAlternativeComponents.ClearInternal();
					}
				}

				// Check for _fieldPlacementOffset changed.
				if (data.PlacementOffset != null)
				{
                    // The existing offset object is kept and refreshed only when both its OID and
                    // its object type match the incoming data. Otherwise it is replaced.
                    if (_fieldPlacementOffset != null && _fieldPlacementOffset.OID_Long == data.PlacementOffset.OID_Long && (int)_fieldPlacementOffset.ObjectType == data.PlacementOffset.ObjectType_Int)
                    {
                        _fieldPlacementOffset.LoadData(data.PlacementOffset);
                    }
                    else
                    {
						_fieldPlacementOffset = ObjectInstanceHelper.GetOrCreateNonserver<PlacementOffsetDataImpl, PlacementOffset>(SessionInstance, data.PlacementOffset, this, AssociationId.ComponentPlacement_m_spPlacementOffset, false); 
                    }
				}
				else
				{
					// No offset in the data drops the reference to any earlier offset object.
					_fieldPlacementOffset = null;
				}

				// First load of the inspection-type dictionary, following the same resource and
				// non-resource split as the list above.
				if (_fieldInspectionTypes == null)
				{
                    List<bool> sortable = new List<bool>();
                    sortable.Add(false);

                    if (IsResourceObject)
			        {
				        _fieldInspectionTypes = new DictionaryProxy<PlacementPositionInspectionType, PlacementPositionInspection>(SessionInstance, this, false, sortable); 
			        }
			        else
			        {
				        // Non-resource dictionaries get add, remove and clear handlers. Unlike the
				        // list, there are no swap or move handlers.
				        _fieldInspectionTypes = new DictionaryProxy<PlacementPositionInspectionType, PlacementPositionInspection>(SessionInstance, this, AssociationId.ComponentPlacement_m_spInspectionTypes, false, sortable); 
    
                        _fieldInspectionTypes.DictionaryAdding += new DictionaryChangeEvent(this.OnInspectionTypesAdding);
                        _fieldInspectionTypes.DictionaryRemoving += new DictionaryChangeEvent(this.OnInspectionTypesRemoving); 
                        _fieldInspectionTypes.DictionaryClearing += new DictionaryChangeEvent(this.OnInspectionTypesClearing); 
                    }

                    if (data.InspectionTypes_Int != null)
					{
						foreach (KeyValuePair<int, PlacementPositionInspectionDataImpl> item in data.InspectionTypes_Int)
						{
							// The integer key is cast to the enum without validation, so an
							// undefined integer becomes an enum value that is not defined.
							PlacementPositionInspectionType keyInspectionTypes = (PlacementPositionInspectionType)item.Key;
							PlacementPositionInspectionDataImpl dataInspectionTypes = item.Value;
							PlacementPositionInspection spInspectionTypes = ObjectInstanceHelper.GetOrCreateNonserver<PlacementPositionInspectionDataImpl, PlacementPositionInspection>(SessionInstance, dataInspectionTypes, _fieldInspectionTypes, AssociationId.ComponentPlacement_m_spInspectionTypes);
							_fieldInspectionTypes.AddInternal(keyInspectionTypes, spInspectionTypes);
						}
					}
				}
				else
				{
					if (data.InspectionTypes_Int != null)
					{
						Dictionary<PlacementPositionInspectionType, PlacementPositionInspectionDataImpl> collectionInspectionTypes;
						// On reload, the helper returns the entries to remove and, through
						// collectionInspectionTypes, an enum-keyed view of incoming entries that
						// it selected.
						Dictionary<PlacementPositionInspectionType, PlacementPositionInspection> dictInspectionTypesToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum(_fieldInspectionTypes, data.InspectionTypes_Int, out collectionInspectionTypes);

                        foreach (KeyValuePair<int, PlacementPositionInspectionDataImpl> item in data.InspectionTypes_Int)
                        {
                            PlacementPositionInspectionType keyInspectionTypes = (PlacementPositionInspectionType)item.Key;
                            PlacementPositionInspectionDataImpl dataInspectionTypes = item.Value;
                            // An object is fetched or created for every incoming entry, even when
                            // the existing entry ends up being kept.
                            PlacementPositionInspection spInspectionTypes =
                                ObjectInstanceHelper.GetOrCreateNonserver<
                                    PlacementPositionInspectionDataImpl, PlacementPositionInspection>(
                                        SessionInstance, dataInspectionTypes, _fieldInspectionTypes,
                                        AssociationId.ComponentPlacement_m_spInspectionTypes);

                            // A new key is added. An existing key is replaced only if it is also
                            // in collectionInspectionTypes. Otherwise the current value stays and
                            // the object fetched above is not stored.
                            if (!_fieldInspectionTypes.ContainsKey(keyInspectionTypes))
                            {
                                _fieldInspectionTypes.AddInternal(keyInspectionTypes, spInspectionTypes);
                            }
                            else if (collectionInspectionTypes.ContainsKey(keyInspectionTypes))
                            {
                                _fieldInspectionTypes.RemoveInternal(keyInspectionTypes);
                                _fieldInspectionTypes.AddInternal(keyInspectionTypes, spInspectionTypes);
                            }
                        }

                        // Removals run after all additions and replacements have been made.
                        foreach (KeyValuePair<PlacementPositionInspectionType, PlacementPositionInspection> pair in dictInspectionTypesToBeRemoved)
						{
							_fieldInspectionTypes.RemoveInternal(pair.Key);
						}

						// This second pass runs only after every removal is complete. Each removed
						// value that is not null is given the dictionary as its parent again and
						// added to the server object's sub-object cache.
						foreach (KeyValuePair<PlacementPositionInspectionType, PlacementPositionInspection> pair in dictInspectionTypesToBeRemoved)
						{
                            if (pair.Value != null)
                            {
                                pair.Value.SetParent(_fieldInspectionTypes, false, true);
                                pair.Value.AddToServerObjectSubObjectCache(_fieldInspectionTypes);
                            }
						}
					}
					else
					{
						// A null dictionary in the data clears all existing entries.
						_fieldInspectionTypes.ClearInternal();
					}
				}
																																																														
				if (data.Accuracy != null)
				{
                    // The accuracy object is reused only when its OID and type both match,
                    // mirroring the PlacementOffset handling.
                    if (_fieldAccuracy != null && _fieldAccuracy.OID_Long == data.Accuracy.OID_Long && (int)_fieldAccuracy.ObjectType == data.Accuracy.ObjectType_Int)
                    {
                        _fieldAccuracy.LoadData(data.Accuracy);
                    }
                    else
                    {
						_fieldAccuracy = ObjectInstanceHelper.GetOrCreateNonserver<PlacementAccuracySpecificationDataImpl, PlacementAccuracySpecification>(SessionInstance, data.Accuracy, this, AssociationId.ComponentPlacement_m_spAccuracy, false); 
                    }
				}
				else
				{
					// No accuracy data drops any earlier accuracy object.
					_fieldAccuracy = null;
				}

                // Resource objects are also registered in the static non-server cache under the
                // resolved OID.
                if (IsResourceObject)
                {
					// Nonserver object
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set before the completion hook runs, and IsLoaded is still
                // false while the hook runs.
                UpdateObjectType(ObjectType.ComponentPlacement);

                OnLoadDataComplete(data);
                 
                // Set only after every step above has succeeded.
                IsLoaded = true; 
				
			}
		}

		/// <summary>
		/// Fetches fresh data with the same retry loop and alive check as the setters, then loads
		/// it while still holding LockObject. The C# lock is re-entrant, so the nested lock in
		/// LoadData does not block. There is no transaction here, and for an already loaded
		/// resource object LoadData returns without applying the fetched data.
		/// </summary>
		public override void Reload()
		{
            using(new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ComponentPlacement.Reload()");
                }
                
                int counter = 0;
                lock (LockObject)
                {
                    while (counter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter);
                            }
                            else
                            {
                                
								// The fetch and the load happen in the same pass. If LoadData
								// throws, the exception is logged and rethrown by the general
								// catch rather than retried.
								ComponentPlacementDataImpl dataTemp = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(dataTemp);
                                
                                // Marks the session alive only after both the fetch and the load
                                // succeed.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Channel faults are retried until the counter reaches
                            // MaxNumberOfRetryAttempts. After that, Reload returns without loading
                            // anything.
                            ReliableChannelHelper.HandleCommunicationError(ref counter, exception, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref counter, exception, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ComponentPlacement.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
			}
		}

        #endregion // LoadData and Reload

		#region Association, Attribute & Type changed methods

        /// <summary>
        /// Subscribed to ListAdding for non-resource objects. It forwards the added item's OID to
        /// the service inside a session transaction. Every handler here returns -1 whenever it
        /// returns normally.
        /// </summary>
        private long OnAlternativeComponentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAlternativeComponentsAdding"))
            {
                long result = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    // The item must be an exisitng item 
                    ValidateObjectSessionInstances(args.Item);

                    // The session check on the item runs before the lock and the service call. If
                    // it throws, nothing is sent and Commit is skipped.
                    lock(LockObject)
                    {
                        // The cast requires args.Item to be an AlternativeComponent; any other
                        // type throws InvalidCastException.
                        GetChannel().AlternativeComponentsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((AlternativeComponent)args.Item).OID_Long);
                    }

                    transaction.Commit();
                }
                return result; 
            }
        }

        private long OnAlternativeComponentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAlternativeComponentsRemoving"))
            {
                long result = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Removal is sent as a position, not an OID. The value is whatever
                        // AlternativeComponents.IndexOf returns for the item at the moment this
                        // handler runs.
                        GetChannel().AlternativeComponentsRemove_Long(OID_Long, ParentId_Long, ServerObjectId,
                                                                    AlternativeComponents.IndexOf(
                                                                        (AlternativeComponent) args.Item));
                    }
                    
                    transaction.Commit();
                }

                return result; 
            }
        }

        private long OnAlternativeComponentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAlternativeComponentsClearing"))
            {
                long result = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clearing sends only the owner's ids. No item data is needed.
                        GetChannel().AlternativeComponentsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    transaction.Commit();
                }

                return result; 
            }
        }

        private long OnAlternativeComponentsSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAlternativeComponentsSwapping"))
            {
                long result = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The two values from the change args are passed to the service as
                        // received.
                        GetChannel().AlternativeComponentsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transaction.Commit();
                }

                return result; 
            }
        }

        private long OnAlternativeComponentsMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnAlternativeComponentsMoving"))
            {
                long result = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Moving passes the same two change-arg values as swapping, but to the
                        // service's move operation.
                        GetChannel().AlternativeComponentsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                    }

                    transaction.Commit();
                }
                
                return result; 
            }
        }
        
        /// <summary>
        /// Subscribed to DictionaryAdding for non-resource objects. It sends the key and the
        /// value's OID after checking the value's session.
        /// </summary>
        private long OnInspectionTypesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnInspectionTypesAdding"))
            {
                long result = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    // The item must be an exisitng item 
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        // The enum key is cast back to int for the service. This is the reverse of
                        // the int-to-enum cast in LoadData.
                        GetChannel().InspectionTypes_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key,
                                                               ((PlacementPositionInspection) args.Value).OID_Long);
                    }
                    
                    transaction.Commit();
                }

                return result; 
            }
        }

        private long OnInspectionTypesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnInspectionTypesRemoving"))
            {
                long result = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
						// Removal is sent by key alone. The removed value is not passed.
						GetChannel().InspectionTypes_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int) args.Key);
                    }

                    transaction.Commit();
                }
                
                return result; 
            }
        }

        private long OnInspectionTypesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnInspectionTypesClearing"))
            {
                long result = -1;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears every inspection type on the service under one transaction.
                        GetChannel().InspectionTypes_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                    }

                    transaction.Commit();
                }

                return result; 
            }
        }

		#endregion // Association, Attribute & Type changed methods
	}
}
