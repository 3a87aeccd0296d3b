/*
 * Keeps a local Table proxy in step with the server copy of the same object. LoadData takes a
 * server snapshot, remaps a temporary negative OID through the session, registers the object in
 * the session cache and then fills the plain fields and four collection proxies, merging into any
 * proxies that already exist. Reload and ReloadInitialize fetch that snapshot by OID and pass it
 * to LoadData, and only Reload retries on communication errors. The collection-change handlers and
 * the OffsetX setter send local edits to the server inside a TransactionScope, but the TrackAreas
 * handlers reject every edit. SessionInstance state (MapOids, ObjectCache, IsServiceAlive, retry
 * limit) is shared by all of these paths.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Net.Sockets;
	using global::System.ServiceModel;
	using global::System.Runtime.Serialization;
	using global::Cyretix.As.Oib.Common.Proxy.Logging;
	using global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using global::Cyretix.As.Oib.SiplacePro.Contracts.Security;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataClasses;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enums;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.LookupTables;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using global::Cyretix.As.Oib.SiplacePro.Proxy.Types;

	/// <summary>
	/// Part of model documentation:
	/// Description
	/// Table.
	///  
	/// Responsibilities
	/// Description for the Table.
	///  
	/// RequirementId = 3018.042
	/// RequirementId = 60.001
	/// RequirementId = 20.048
	/// RequirementId = 10.019
	/// </summary>
	public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		 #region LoadData

		/// <summary>
		/// Loads the data recieved from the Server
		/// </summary>
		/// <param name="data"></param>
		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table data)
		{
			// Holding LockObject for the whole load stops two loads of the same object from
			// interleaving their field and collection updates.
			lock (this.LockObject)
			{
				// The OID is logged before any remapping, so a temporary negative id can appear in
				// this entry.
				Logger.DoLog("Loading Table with OID: {0}", data.OID);

				// If the object has already been loaded, we shouldn't load it again.
				if ((IsLoaded) && (IsResourceObject))
				{
					// A resource object that is already loaded keeps its current state and ignores
					// new data. A non-resource object is always reloaded.
					return;
				}

				// IsLoaded is set back to true only on the last line, so a load that throws midway
				// leaves it false.
				IsLoaded = false;
				// some attribute might be new newly negatively assigned resource object ids.
				// Take care of this here !
				if (data.OID < 0)
				{
					// Please note: The ContainsKey method is only usable on Writeops for this iValue type (int)
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						// In the mapOIDs there is the negative assigned number.  
						// Get the newly assigned new number.
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The final OID is set before base.LoadData and before the cache entry is added.
				// For example, if data.OID is -5 and MapOids maps -5 to 1200, the object is cached
				// under 1200, not -5.
				SetOid(data.OID);

				// Load the base class.
				base.LoadData(data);

				// Add to cache immediately as this object may fail in deserialization 
				// (the other way around it would lead to strange bugs later;
				// the last and one possible reason for the deserialization failure is a cyclic dependency, 
				// more details can be found here: http://connect.microsoft.com/VisualStudio/feedback/details/505544/cyclic-references-deserialisation-and-objectreferences )
				SessionInstance.ObjectCache.AddNamedObject(OID, this);
            
				// primitives
				_fieldOffsetX = data.OffsetX;
            
				// These fields, like OffsetX just above, are written directly rather than through
				// the property setters, so loading makes no server call and records no rollback
				// entry.
				_fieldOffsetY = data.OffsetY;
            
				_fieldOffsetZ = data.OffsetZ;
            
				_fieldFrozen = data.Frozen;
            
				_fieldSplitLevel = data.SplitLevel;
            

				// collections.
				if (_fieldTrackAreas == null)
				{
					var itemCacheFindFlags = new List<bool> {false};
					// A proxy for a resource object gets no association id and no change handlers,
					// so edits to it never reach the server call paths in this class.
					if (IsResourceObject)
					{
						_fieldTrackAreas = new DictionaryProxy<int, TrackArea>(SessionInstance, this, false, itemCacheFindFlags);
					}
					else
					{
						_fieldTrackAreas = new DictionaryProxy<int, TrackArea>(SessionInstance, this, AssociationId.Table_m_spTrackAreas, false, itemCacheFindFlags);
						// Handlers are attached only when the proxy is first created. Later loads
						// reuse the same proxy, so the handlers are never attached twice.
						_fieldTrackAreas.DictionaryAdding += OnTrackAreasAdding;
						_fieldTrackAreas.DictionaryRemoving += OnTrackAreasRemoving;
						_fieldTrackAreas.DictionaryClearing += OnTrackAreasClearing;
					}

					// On a first load, a null TrackAreas in the data leaves an empty proxy. On
					// later loads, null clears the collection instead.
					if (data.TrackAreas != null)
					{
						// Add all available objects.
						foreach (var kvp in data.TrackAreas)
						{
							int index = kvp.Key;
							int x = index;
							var trackAreasValue = kvp.Value;
							// The collection proxy, not this table, is passed as the owner of each
							// item, under the TrackAreas association id.
							var trackAreasObject = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea, TrackArea>(SessionInstance, trackAreasValue, (IObject)_fieldTrackAreas, AssociationId.Table_m_spTrackAreas, false);
							_fieldTrackAreas.AddInternal(x, trackAreasObject);
						}
					}
				}
				else
				{
					if (data.TrackAreas != null)
					{
						Dictionary<int, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea> itemsToSkip;
						// The helper returns the local entries to drop and, through itemsToSkip,
						// the keys whose existing entry must be replaced by the incoming one.
						var itemsToRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldTrackAreas, data.TrackAreas, out itemsToSkip);

						foreach (var kvp in data.TrackAreas)
						{
							int index = kvp.Key;
							int x = index;
							var trackAreasValue = kvp.Value;
							var trackAreasObject = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea, TrackArea>(SessionInstance, trackAreasValue, (IObject)_fieldTrackAreas, AssociationId.Table_m_spTrackAreas, false);
							// For example, with local keys {1,2,3} and incoming keys {2,3,4}: key
							// 4 is added, keys 2 and 3 are replaced only if they are in
							// itemsToSkip, and any entry in itemsToRemove (such as key 1) is
							// removed after this loop.
							if (!_fieldTrackAreas.ContainsKey(x))
							{
								_fieldTrackAreas.AddInternal(x, trackAreasObject);
							}
							else if (itemsToSkip.ContainsKey(x))
							{
								_fieldTrackAreas.RemoveInternal(x);
								_fieldTrackAreas.AddInternal(x, trackAreasObject);
							}
						}

						// Remove the items which are still left.
						foreach (var itemToRemove in itemsToRemove)
						{
							// Removal runs only after all additions and replacements, so every key
							// in itemsToRemove is gone when the merge ends.
							_fieldTrackAreas.RemoveInternal(itemToRemove.Key);
						}

						foreach (var itemToRemove in itemsToRemove)
						{
							// Each removed entry with a non-null value is then given the
							// collection as its parent again and registered in the collection's
							// sub-object cache.
							if (itemToRemove.Value != null)
							{
								itemToRemove.Value.SetParent(_fieldTrackAreas, false, true);
								itemToRemove.Value.AddToServerObjectSubObjectCache(_fieldTrackAreas);
							}
						}
					}
					else
					{
						// A null collection in the data means the server holds no entries, so the
						// local dictionary is emptied without firing the clearing handler.
						_fieldTrackAreas.ClearInternal();
					}
				}

				// Comments hold plain strings. Comments_CR maps each key to a pair whose Key is a
				// record value and whose Value is the text, and both are stored together.
				if (_fieldComments == null)
				{
					var itemCacheFindFlags = new List<bool> {false};
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, itemCacheFindFlags);
					}
					else
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Table_m_spComments, false, itemCacheFindFlags);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}

					if (data.Comments_CR != null)
					{
						foreach (var kvp in data.Comments_CR)
						{
							int index = kvp.Key;
							int x = index;
							var commentsValue = kvp.Value.Value;
							var commentsRecord = kvp.Value.Key;
							var commentsObject = commentsValue;
							_fieldComments.AddInternal(x, commentsObject, commentsRecord);
						}
					}
				}
				else
				{
					if (data.Comments_CR != null)
					{
						// The helper takes the field by ref and returns the keys that must be
						// removed once the incoming entries are merged.
						var itemsToRemove = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);
						foreach (var kvp in data.Comments_CR)
						{
							int index = kvp.Key;
							int x = index;
							var commentsValue = kvp.Value.Value;
							var commentsRecord = kvp.Value.Key;
							var commentsObject = commentsValue;
							// An entry is rewritten only when its key and record pair is not
							// already present. For example, local 5→record A and incoming 5→record
							// B removes key 5 and adds it back with B.
							if (!_fieldComments.ContainsCollectionRecord(x, commentsRecord))
							{
								if (_fieldComments.ContainsKey(x))
								{
									_fieldComments.RemoveInternal(x);
									// The key is taken out of itemsToRemove so that the final loop
									// does not delete the entry just added for it.
									itemsToRemove.Remove(x);
								}
								_fieldComments.AddInternal(x, commentsObject, commentsRecord);
							}
						}
						// Every key left here was not matched by any incoming entry.
						foreach (var itemToRemove in itemsToRemove)
						{
							_fieldComments.RemoveInternal(itemToRemove);
						}
					}
					else
					{
						_fieldComments.ClearInternal();
					}
				}

				// TrackInformations are merged the same way as TrackAreas. Unlike TrackAreas, its
				// handlers forward edits to the server.
				if (_fieldTrackInformations == null)
				{
					var itemCacheFindFlags = new List<bool> {false};
					if (IsResourceObject)
					{
						_fieldTrackInformations = new DictionaryProxy<int, TrackInformation>(SessionInstance, this, false, itemCacheFindFlags);
					}
					else
					{
						_fieldTrackInformations = new DictionaryProxy<int, TrackInformation>(SessionInstance, this, AssociationId.Table_m_spTrackInformations, false, itemCacheFindFlags);
						_fieldTrackInformations.DictionaryAdding += OnTrackInformationsAdding;
						_fieldTrackInformations.DictionaryRemoving += OnTrackInformationsRemoving;
						_fieldTrackInformations.DictionaryClearing += OnTrackInformationsClearing;
					}

					if (data.TrackInformations != null)
					{
						// Add all available objects.
						foreach (var kvp in data.TrackInformations)
						{
							int index = kvp.Key;
							int x = index;
							var trackInformationsValue = kvp.Value;
							var trackInformationsObject = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation, TrackInformation>(SessionInstance, trackInformationsValue, (IObject)_fieldTrackInformations, AssociationId.Table_m_spTrackInformations, false);
							_fieldTrackInformations.AddInternal(x, trackInformationsObject);
						}
					}
				}
				else
				{
					if (data.TrackInformations != null)
					{
						Dictionary<int, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation> itemsToSkip;
						var itemsToRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldTrackInformations, data.TrackInformations, out itemsToSkip);

						foreach (var kvp in data.TrackInformations)
						{
							int index = kvp.Key;
							int x = index;
							var trackInformationsValue = kvp.Value;
							var trackInformationsObject = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation, TrackInformation>(SessionInstance, trackInformationsValue, (IObject)_fieldTrackInformations, AssociationId.Table_m_spTrackInformations, false);
							if (!_fieldTrackInformations.ContainsKey(x))
							{
								_fieldTrackInformations.AddInternal(x, trackInformationsObject);
							}
							else if (itemsToSkip.ContainsKey(x))
							{
								_fieldTrackInformations.RemoveInternal(x);
								_fieldTrackInformations.AddInternal(x, trackInformationsObject);
							}
						}

						// Remove the items which are still left.
						foreach (var itemToRemove in itemsToRemove)
						{
							_fieldTrackInformations.RemoveInternal(itemToRemove.Key);
						}

						foreach (var itemToRemove in itemsToRemove)
						{
							if (itemToRemove.Value != null)
							{
								itemToRemove.Value.SetParent(_fieldTrackInformations, false, true);
								itemToRemove.Value.AddToServerObjectSubObjectCache(_fieldTrackInformations);
							}
						}
					}
					else
					{
						_fieldTrackInformations.ClearInternal();
					}
				}

				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						// This list gets swap and move handlers as well, because here position
						// matters and is sent to the server.
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Table_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}

					if (data.ExternalLinks != null)
					{
						foreach (var item in data.ExternalLinks)
						{
							var newItem = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, (IObject)_fieldExternalLinks, AssociationId.Table_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(newItem);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// Get all new created & existing objects.
						var newItems = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

						var newCollection = new List<ExternalLink>(data.ExternalLinks.Count);

						var elementIndex = 0;

						foreach (var element in data.ExternalLinks)
						{
							ExternalLink valueObject = null;

							// The element is merged with an existing object
							if (newItems.ContainsKey(elementIndex))
							{
								valueObject = newItems[elementIndex];
								valueObject.LoadData(element);    
							}
							// or is a new object
							else
							{
								valueObject = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, element, (IObject)_fieldExternalLinks, AssociationId.Table_m_spExternalLinks, false);
							}

							newCollection.Add(valueObject);

							// elementIndex follows positions in data.ExternalLinks, which are the
							// keys of newItems. The new collection keeps the incoming order.
							elementIndex++;
						}


						// Sync the new values. First the collection is cleared and afterwards all new items are added
						_fieldExternalLinks.SyncInternal(newCollection);
					}
					else
					{
						_fieldExternalLinks.ClearInternal();
					}
				}






				// Only the id of the Type is stored. _fieldType is cleared so that a Type object
				// resolved before this load does not outlive the new id.
				_fieldTypeId.SetOID(data.Type, SessionInstance);
           		_fieldType = null;

				UpdateObjectType(ObjectType.Table);

				// OnLoadDataComplete runs after every field and collection is filled but before
				// IsLoaded becomes true.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		#endregion

		#region ReloadInitialize

		/// <summary>
		/// Get the current attribute values from the server and load from the data object.
		/// </summary>
		internal override void ReloadInitialize()
		{
			// ReloadInitialize makes a single attempt with no alive check and no retry. Any
			// failure is logged and rethrown to the caller.
			try
			{

				var data = GetChannel().LoadNi(OID);

			    LoadData(data);

			    // The service is marked alive only after the load succeeds.
			    SessionInstance.IsServiceAlive = true;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Table.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);

				throw;
			}
		}
        
#endregion

		#region Reload

		/// <summary>
		/// Get the current attribute values from the server and load from the data object. 
		/// </summary>
		public override void Reload()
		{
			// tries counts attempts across loop passes. It is passed by ref to the helpers, which
			// update it.
			var tries = 0;

			while (tries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session says the service is down and it is not initializing, each
					// pass runs an alive check instead of loading, then tries again.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
					}
					else
					{

						var data = GetChannel().LoadNi(OID);

						LoadData(data);

						SessionInstance.IsServiceAlive = true;
                		// The method returns only after a successful load. If tries reaches
                		// MaxNumberOfRetryAttempts, the loop ends without a completed load.
                		return;
					}
				}
				catch (CommunicationException ex)
				{
					// Communication and socket errors go through the shared retry helper. Any
					// other exception is logged and rethrown at once.
					ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Table.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

	#endregion

		#region Server Access for DictionaryProxy TrackAreas
		/// <summary>
		/// NotSupported
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private static int OnTrackAreasAdding(object sender, DictionaryChangeArgs args)
		{
			// All three TrackAreas handlers throw, so any change that raises these events is
			// refused. They are static because they use no instance state.
			throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}

		/// <summary>
		/// NotSupported
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private static int OnTrackAreasRemoving(object sender, DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}

		/// <summary>
		/// NotSupported
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private static int OnTrackAreasClearing(object sender, DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}
		#endregion

		#region Server Access for DictionaryProxy Comments
		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			// Only this handler returns a server value, the int from CommentsAdd2. The other
			// handlers return -1 unchanged.
			var result = -1;
			// Commit is reached only if the server call returns. If it throws, the scope is
			// disposed without Commit.
			using (var scope = new TransactionScope(SessionInstance))
			{
				// The key and value are cast to int and string, so an entry of any other type
				// throws InvalidCastException before the server is called.
				result = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsRemove(OID, (int)args.Key);
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentsClear(OID);
				scope.Commit();
			}
			return result;
		}
		#endregion

		#region Server Access for DictionaryProxy TrackInformations
		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnTrackInformationsAdding(object sender, DictionaryChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Value);
				// Only the OID of the added TrackInformation is sent, not its data.
				GetChannel().TrackInformationsAdd(OID, (int)args.Key, ((TrackInformation)args.Value).OID);
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnTrackInformationsRemoving(object sender, DictionaryChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().TrackInformationsRemove(OID, (int)args.Key);
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnTrackInformationsClearing(object sender, DictionaryChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().TrackInformationsClear(OID);
				scope.Commit();
			}
			return result;
		}
		#endregion

		#region Server Access for ListProxy ExternalLinks
		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				// As with TrackInformations, only the OID of the added link is sent, after the
				// session check on the item.
				GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				// The server removes by position. The position is read from the local list when
				// this handler runs, not carried in the event args.
				GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksClear(OID);
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 from the event args are passed to the server unchanged. Moving
				// below does the same with ExternalLinksMove.
				GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}

		/// <summary>
		/// Server Access
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="args">Eventargs</param>
		/// <returns>0</returns>
		private int OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			var result = -1;
			using (var scope = new TransactionScope(SessionInstance))
			{
				GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
				scope.Commit();
			}
			return result;
		}
		#endregion

		#region TrackAreas
		/// <summary>
		/// Link to TrackAreaCollection
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[CollectionType("TrackArea", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Documentation("Link to TrackAreaCollection")]
		[Model(true)]
		public DictionaryProxy<int, TrackArea> TrackAreas
		{
			// The getter returns null until the first LoadData creates the proxy.
			get { return _fieldTrackAreas; }
		}
		#endregion

		#region OffsetX
		/// <summary>
		/// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		/// </summary>
		[DefaultValue(0)]
		[PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[Model(true)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}

			set
			{
				// check if value changed - otherwise no need to do something
				if (_fieldOffsetX.Equals(value))
				{
					// double.Equals compares values exactly, and it treats NaN as equal to NaN. So
					// setting NaN over NaN, or any value equal to the current one, makes no server
					// call.
					return;
				}

				// One transaction scope covers every retry attempt. Commit runs after the loop,
				// whether the loop ended by success or by running out of tries.
				using (var scope = new TransactionScope(SessionInstance))
				{
					var tries = 0;

					while (tries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// force a check alive
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
							}
							else
							{
								// Update to the server. 
								GetChannel().set_OffsetX(OID, value);
								// The old value is recorded for rollback only after the server
								// accepts the new one. A failed server call leaves both the
								// rollback record and the local field untouched.
								RollbackManager.Set(_fieldOffsetX, PropertyId.Table_OffsetX, this);
								// Set it locally.
								_fieldOffsetX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ex)
						{
							// Communication and socket errors let the loop retry. Any other error
							// is logged and rethrown, so Commit is skipped.
							ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tries, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Table:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion

	}
}
#pragma warning restore 1591
