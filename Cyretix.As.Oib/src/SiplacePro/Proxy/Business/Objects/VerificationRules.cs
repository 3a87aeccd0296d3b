/*
 * Keeps a client-side copy of a server-held object with two rule lists, one of VerifyRuleType and
 * one of UnVerifyRuleType, in step with a remote service reached through GetChannel. The public
 * constructors and Reload fetch contract data over the channel, and the internal data constructors
 * take it ready-made; all of these feed LoadData, which builds or resyncs both ListProxy
 * collections. The notification constructors build the lists directly instead. Client edits to
 * either list raise list events, and the handlers forward each change to the service inside a
 * TransactionScope. Lookup and traversal methods walk this object, then each list, then a custom
 * hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using BaseModel = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Utilities;
using System.Linq;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable so the proxy can travel in a serialized object graph; IDeserializationCallback
	/// lets it rebind its session, cache entry and parent links once the whole graph is rebuilt.
	/// </summary>
	[Serializable]
	public sealed class VerificationRules : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		/// <summary>
		/// Proxy list for the verify rules. It is null until a constructor or the first LoadData
		/// creates it, which is why every lookup method checks it for null before use.
		/// </summary>
		private ProxyArch.Collections.ListProxy<VerifyRuleType> _fieldVerifyRules;
		/// <summary>
		/// Proxy list for the un-verify rules, created and guarded the same way as
		/// _fieldVerifyRules.
		/// </summary>
		private ProxyArch.Collections.ListProxy<UnVerifyRuleType> _fieldUnVerifyRules;

		#region Constructors/Finalizer
		/// <summary>
		/// Runs after the serializer has rebuilt the graph. It binds the object to the session
		/// flagged for deserialization, re-registers resource objects in the static non-server
		/// cache under their OID, and then restores parent links.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Must run first, because the cache step below reads _session; if no session is
			// flagged, _session stays null and cache registration is skipped.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject) 
			{ 
				_session.ObjectCache.AddStaticNonServer(OID_Long, this); 
			}

			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Creates a new object on the service through the channel's Create call and loads the
		/// returned data. The Obsolete message says it works with only one adapter, because it uses
		/// the session the base class supplies rather than one passed in.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use VerificationRules(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VerificationRules()
		{
			using (new Log4NetRuntimeContextScope("VerificationRules()"))
			{
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerificationRules()");
                }

                // The loop never increments retryCount itself; ForceCheckAlive and
                // HandleCommunicationError get it by ref and decide how it advances. If it reaches
                // MaxNumberOfRetryAttempts, the loop exits without throwing and no data has been
                // loaded.
                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is not known to be alive and the session is not
                            // initializing, only a liveness check is made on this pass. During
                            // initialization the Create call is tried even if IsServiceAlive is
                            // false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                // A successful Create both loads the object and marks the service
                                // alive; break is the only normal way out of the loop.
                                LoadData(this.GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // Communication and socket failures are handed to the helper and the
                            // loop tries again; any other exception is logged and rethrown below,
                            // ending the constructor at once.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog(
                                "VerificationRules(): Got exception!",
                                Logger.LogLevel.Error,
                                e);

                            throw;
                        }
                    }
                }
			}
		}
		/// <summary>
		/// Same create-and-load retry loop as the parameterless constructor, but bound to the given
		/// session, so it works when several adapters are connected.
		/// </summary>
		public VerificationRules(ProxyArch.Objects.Session session)
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("VerificationRules(ProxyArch.Session session)"))
			{
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerificationRules(ProxyArch.Session session)");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                LoadData(this.GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog(
                                "VerificationRules(ProxyArch.Session session): Got exception!",
                                Logger.LogLevel.Error,
                                e);

                            throw;
                        }
                    }
                }
			}
		}

		/// <summary>
		/// Builds a proxy from contract data that has already been received. The parent is set
		/// before loading. The object is added to the parent's sub-object cache only after LoadData
		/// has assigned the OID.
		/// </summary>
		internal VerificationRules(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationRules data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Same as the data constructor above, but also records the association id.
        /// OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal VerificationRules(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationRules data, ProxyArch.Interfaces.IObject parent, BaseModel.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
            _aid = aid;

            this.AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Builds the proxy from a create notification instead of LoadData. Any update packets
        /// attached to the notification are applied first, and then both lists are created empty
        /// with their change handlers. A later LoadData call finds the lists non-null and resyncs
        /// them rather than recreating them.
        /// </summary>
        internal VerificationRules(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(BaseModel.ObjectType.VerificationRules);

			// The nested update notification is optional; a create notification without one just
			// skips this step.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// These lists always get an association id and handlers here, unlike the
			// resource-object branch of LoadData, so edits to them are forwarded to the service.
			_fieldVerifyRules = new ProxyArch.Collections.ListProxy<VerifyRuleType>(SessionInstance, this, BaseModel.AssociationId.VerificationRules_m_spVerifyRules, false, false);
			_fieldVerifyRules.ListAdding += OnVerifyRulesAdding;
			_fieldVerifyRules.ListRemoving += OnVerifyRulesRemoving;
			_fieldVerifyRules.ListClearing += OnVerifyRulesClearing;
			_fieldVerifyRules.ListSwapping += OnVerifyRulesSwapping;
			_fieldVerifyRules.ListMoving += OnVerifyRulesMoving;
			_fieldUnVerifyRules = new ProxyArch.Collections.ListProxy<UnVerifyRuleType>(SessionInstance, this, BaseModel.AssociationId.VerificationRules_m_spUnVerifyRules, false, false);
			_fieldUnVerifyRules.ListAdding += OnUnVerifyRulesAdding;
			_fieldUnVerifyRules.ListRemoving += OnUnVerifyRulesRemoving;
			_fieldUnVerifyRules.ListClearing += OnUnVerifyRulesClearing;
			_fieldUnVerifyRules.ListSwapping += OnUnVerifyRulesSwapping;
			_fieldUnVerifyRules.ListMoving += OnUnVerifyRulesMoving;

                        // Marks the object loaded even though no data object was read. For a
                        // resource object, this makes later LoadData calls return early.
                        IsLoaded = true;

                        this.AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Creates an empty proxy under a parent for the given association, with both lists empty
        /// and wired to their handlers. No service call is made here.
        /// </summary>
        internal VerificationRules(ProxyArch.Interfaces.IObject parent, BaseModel.AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(BaseModel.ObjectType.VerificationRules);

			_fieldVerifyRules = new ProxyArch.Collections.ListProxy<VerifyRuleType>(SessionInstance, this, BaseModel.AssociationId.VerificationRules_m_spVerifyRules, false, false);
			_fieldVerifyRules.ListAdding += OnVerifyRulesAdding;
			_fieldVerifyRules.ListRemoving += OnVerifyRulesRemoving;
			_fieldVerifyRules.ListClearing += OnVerifyRulesClearing;
			_fieldVerifyRules.ListSwapping += OnVerifyRulesSwapping;
			_fieldVerifyRules.ListMoving += OnVerifyRulesMoving;
			_fieldUnVerifyRules = new ProxyArch.Collections.ListProxy<UnVerifyRuleType>(SessionInstance, this, BaseModel.AssociationId.VerificationRules_m_spUnVerifyRules, false, false);
			_fieldUnVerifyRules.ListAdding += OnUnVerifyRulesAdding;
			_fieldUnVerifyRules.ListRemoving += OnUnVerifyRulesRemoving;
			_fieldUnVerifyRules.ListClearing += OnUnVerifyRulesClearing;
			_fieldUnVerifyRules.ListSwapping += OnUnVerifyRulesSwapping;
			_fieldUnVerifyRules.ListMoving += OnUnVerifyRulesMoving;

            _aid = aid;
            IsLoaded = true;

            this.AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region Internal Methods
		/// <summary>
		/// Do not call this method. This is an internal method, used by the client proxy file.  Loads data and initializes the object as necessary.
		/// </summary>
		/// <param name="data"></param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type fails the cast and is ignored without error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationRules dataConverted = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationRules;
			if (dataConverted != null)
			{
				LoadData(dataConverted);
			}
		}
		/// <summary>
		/// Do not call this method. This is an internal method, used by the client proxy file. Loads data and initializes the object as necessary.
		/// </summary>
		/// <param name="data"></param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationRules data)
		{
			// The whole load runs under LockObject, so the list-change handlers, Reload and other
			// loads on this object cannot interleave with it.
			lock (LockObject)
			{
				// data is dereferenced here before any other check, so a null argument throws at
				// this point.
				Logger.DoLog("Loading VerificationRules with OID: {0}", data.OID_Long);

				// Resource objects are loaded only once; any later LoadData, including one from
				// Reload, returns here and leaves their data unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				// IsLoaded stays false while loading and is set back to true only at the end, so
				// an exception part-way through leaves the object marked as not loaded.
				IsLoaded = false;
				
				// If the object send back from client does not exist anymore, remap the OID
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// Only negative OIDs found in MapOids are replaced. For example, if the data
					// carries -5 and MapOids maps -5 to 1200, the data and this proxy both take
					// OID 1200 before anything is cached.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				
				// The OID is set before base.LoadData and the cache call, so the newly-created
				// cache entry is keyed by the final, possibly remapped, OID.
				SetOid(data.OID_Long);
                base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				// First load: create the list. A resource object's list gets no association id and
				// no handlers, so edits to it are not forwarded to the service; any other list is
				// wired like those in the constructors.
				if (_fieldVerifyRules == null)
				{
					if (IsResourceObject)
					{
						_fieldVerifyRules = new ProxyArch.Collections.ListProxy<VerifyRuleType>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldVerifyRules = new ProxyArch.Collections.ListProxy<VerifyRuleType>(SessionInstance, this, BaseModel.AssociationId.VerificationRules_m_spVerifyRules, false, false);
						_fieldVerifyRules.ListAdding += OnVerifyRulesAdding;
						_fieldVerifyRules.ListRemoving += OnVerifyRulesRemoving;
						_fieldVerifyRules.ListClearing += OnVerifyRulesClearing;
						_fieldVerifyRules.ListSwapping += OnVerifyRulesSwapping;
						_fieldVerifyRules.ListMoving += OnVerifyRulesMoving;
					}
					// A null VerifyRules in the data leaves the new list empty. Otherwise each
					// data item is resolved to a child proxy and appended in data order.
					if (data.VerifyRules != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType currentInnerDataType in data.VerifyRules)
						{
							VerifyRuleType childObj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType, VerifyRuleType>(
                                                                SessionInstance, 
                                                                currentInnerDataType, 
                                                                _fieldVerifyRules,
                                                                BaseModel.AssociationId.VerificationRules_m_spVerifyRules ,
                                                                false);

							_fieldVerifyRules.AddInternal(childObj);
						}
					}
				}
				else if (data.VerifyRules != null)
				{
					// Later loads reuse proxies where possible. GetNewIndexesAndObjects maps
					// positions in the incoming data to proxies already in the list. For example,
					// with three incoming items and keys 0 and 2 in the map, items 0 and 2 reload
					// their existing proxies and item 1 is resolved through GetOrCreateNonserver.
					Dictionary<long, VerifyRuleType> newIndexesAndObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType, VerifyRuleType>(_fieldVerifyRules, data.VerifyRules);
					List<VerifyRuleType> tmpList = new List<VerifyRuleType>(data.VerifyRules.Count);
					int index = 0;
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType currentInnerDataType in data.VerifyRules)
					{
						VerifyRuleType childObj = null;
						if (newIndexesAndObjects.ContainsKey(index))
						{
							childObj = newIndexesAndObjects[index];
							childObj.LoadData(currentInnerDataType);
						}
						else
						{
							childObj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType, VerifyRuleType>(
                                                                SessionInstance, 
                                                                currentInnerDataType, 
                                                                _fieldVerifyRules, 
                                                                BaseModel.AssociationId.VerificationRules_m_spVerifyRules, 
                                                                false);
						}

						tmpList.Add(childObj);
						++index;
					}
					// tmpList holds the proxies in the same order as the incoming data, and
					// SyncInternal brings the live list in line with it in one step.
					_fieldVerifyRules.SyncInternal(tmpList);
				}
				else
				{
					// On a reload, a null VerifyRules in the data empties the existing list rather
					// than leaving it as it was.
					_fieldVerifyRules.ClearInternal();
				}
				// The un-verify rules go through the same three cases as the verify rules: create
				// on first load, sync by position on later loads, and clear when the data list is
				// null.
				if (_fieldUnVerifyRules == null)
				{
					if (IsResourceObject)
					{
						_fieldUnVerifyRules = new ProxyArch.Collections.ListProxy<UnVerifyRuleType>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldUnVerifyRules = new ProxyArch.Collections.ListProxy<UnVerifyRuleType>(SessionInstance, this, BaseModel.AssociationId.VerificationRules_m_spUnVerifyRules, false, false);
						_fieldUnVerifyRules.ListAdding += OnUnVerifyRulesAdding;
						_fieldUnVerifyRules.ListRemoving += OnUnVerifyRulesRemoving;
						_fieldUnVerifyRules.ListClearing += OnUnVerifyRulesClearing;
						_fieldUnVerifyRules.ListSwapping += OnUnVerifyRulesSwapping;
						_fieldUnVerifyRules.ListMoving += OnUnVerifyRulesMoving;
					}
					if (data.UnVerifyRules != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType currentInnerDataType in data.UnVerifyRules)
						{
							UnVerifyRuleType childObj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType, UnVerifyRuleType>(
                                                                SessionInstance, 
                                                                currentInnerDataType,
                                                                _fieldUnVerifyRules,
                                                                BaseModel.AssociationId.VerificationRules_m_spUnVerifyRules, 
                                                                false);
	
							_fieldUnVerifyRules.AddInternal(childObj);
						}
					}
				}
				else if (data.UnVerifyRules != null)
				{
					Dictionary<long, UnVerifyRuleType> newIndexesAndObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType, UnVerifyRuleType>(_fieldUnVerifyRules, data.UnVerifyRules);
					List<UnVerifyRuleType> tmpList = new List<UnVerifyRuleType>(data.UnVerifyRules.Count);
					int index = 0;
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType currentInnerDataType in data.UnVerifyRules)
					{
						UnVerifyRuleType childObj = null;
						if (newIndexesAndObjects.ContainsKey(index))
						{
							childObj = newIndexesAndObjects[index];
							childObj.LoadData(currentInnerDataType);
						}
						else
						{
							childObj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType, UnVerifyRuleType>(
                                                                SessionInstance,
                                                                currentInnerDataType,
                                                                _fieldUnVerifyRules,
                                                                BaseModel.AssociationId.VerificationRules_m_spUnVerifyRules, 
                                                                false);
						}

						tmpList.Add(childObj);
						++index;
					}
					_fieldUnVerifyRules.SyncInternal(tmpList);
				}
				else
				{
					_fieldUnVerifyRules.ClearInternal();
				}
				if (IsResourceObject)
				{
					// Besides the newly-created entry added earlier, resource objects are also put
					// in the static non-server cache. OnDeserialization re-registers them in that
					// same cache.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// The object type is set and the OnLoadDataComplete hook is called before IsLoaded
				// becomes true, so the hook runs while the object still reads as not loaded.
				UpdateObjectType(BaseModel.ObjectType.VerificationRules);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion
		#region Public Proxy Methods
		/// <summary>
		/// Fetches fresh data by OID, parent id and server object id, then passes it through
		/// LoadData, using the same retry loop as the constructors. Because LoadData returns early
		/// for loaded resource objects, Reload does not change their data.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerificationRules.Reload()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationRules data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("VerificationRules.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
			}
		}
		/// <summary>
		/// Forwards an add on VerifyRules to the service, sending the added item's OID. The item's
		/// session is checked first, so an item from a different session is rejected before any
		/// call. The method always returns -1.
		/// </summary>
		private long OnVerifyRulesAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerifyRulesAdding"))
			{
				long ret = -1;
				// Commit is reached only if the service call returns; an exception skips it and
				// propagates out of the handler to the list that raised the event.
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
					lock (LockObject)
					{
						GetChannel().VerifyRulesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((VerifyRuleType)args.Item).OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Sends the item's position, not its OID. The position is read from VerifyRules when the
		/// event fires, so this relies on the item still being in the list at that point.
		/// </summary>
		private long OnVerifyRulesRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerifyRulesRemoving"))
			{
				long ret = -1;
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().VerifyRulesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, VerifyRules.IndexOf((VerifyRuleType)args.Item));
					}
					scope.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Sends a clear for the whole verify list, identified only by this object's ids; no items
		/// are sent.
		/// </summary>
		private long OnVerifyRulesClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerifyRulesClearing"))
			{
				long ret = -1;
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().VerifyRulesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Passes the two values from the list event through unchanged as the swap arguments; this
		/// class does not interpret or check them.
		/// </summary>
		private long OnVerifyRulesSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerifyRulesSwapping"))
			{
				long ret = -1;
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().VerifyRulesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// Passes the two event values through unchanged as the move arguments, in the same way as
		/// the swap handler.
		/// </summary>
		private long OnVerifyRulesMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnVerifyRulesMoving"))
			{
				long ret = -1;
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().VerifyRulesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		/// <summary>
		/// The un-verify handlers mirror the verify handlers one for one, but call the
		/// UnVerifyRules service operations.
		/// </summary>
		private long OnUnVerifyRulesAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUnVerifyRulesAdding"))
			{
				long ret = -1;
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Item);
					lock (LockObject)
					{
						GetChannel().UnVerifyRulesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((UnVerifyRuleType)args.Item).OID_Long);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		private long OnUnVerifyRulesRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUnVerifyRulesRemoving"))
			{
				long ret = -1;
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						// As for verify rules, the position comes from UnVerifyRules when the
						// event fires, so the item must still be in the list.
						GetChannel().UnVerifyRulesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, UnVerifyRules.IndexOf((UnVerifyRuleType)args.Item));
					}
					scope.Commit();
				}
				return ret;
			}
		}
		private long OnUnVerifyRulesClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUnVerifyRulesClearing"))
			{
				long ret = -1;
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().UnVerifyRulesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		private long OnUnVerifyRulesSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUnVerifyRulesSwapping"))
			{
				long ret = -1;
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().UnVerifyRulesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return ret;
			}
		}
		private long OnUnVerifyRulesMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using (new Log4NetRuntimeContextScope("OnUnVerifyRulesMoving"))
			{
				long ret = -1;
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
						GetChannel().UnVerifyRulesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					scope.Commit();
				}
				return ret;
			}
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// Returns the live proxy list and not a copy, so changes made through it raise the change
		/// handlers wired in this class. It is null until the list has been created.
		/// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
				[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.CollectionType("VerifyRuleType", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, BaseModel.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VerifyRuleTypeCollection_Token1)]
				[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
				public ProxyArch.Collections.ListProxy<VerifyRuleType> VerifyRules
		{
			get {
				return _fieldVerifyRules;
			}
		}

		/// <summary>
		/// Returns the live un-verify list, which is created and wired in the same way as
		/// VerifyRules.
		/// </summary>
		[ProxyArch.Attributes.Documentation("")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
				[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.CollectionType("UnVerifyRuleType", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, BaseModel.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.UnVerifyRuleTypeCollection_Token1)]
				[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
				public ProxyArch.Collections.ListProxy<UnVerifyRuleType> UnVerifyRules
		{
			get {
				return _fieldUnVerifyRules;
			}
		}

		#endregion
		#region Public ProxyArch.Methods
		/// <summary>
		/// Tells the service that the association recorded in _aid has changed, using the same
		/// retry loop as the constructors. In this class _aid is assigned only by the constructors
		/// that take an AssociationId. It is sent as an int, with ServerObjectId passed in both the
		/// first and third positions.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting VerificationRules.OnUpdatedAssociation()");
                }

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("VerificationRules.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
			}
		}

		/// <summary>
		/// Resolves the channel by the name "IVerificationRules" from the current session on every
		/// call, so each service call uses the session's current channel.
		/// </summary>
		Contracts.Service.Business.Objects.IVerificationRules GetChannel()
		{
			return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IVerificationRules>("IVerificationRules", SessionInstance);
		}
		/// <summary>
		/// Exposes the same channel through IProxy, so callers holding only the interface can reach
		/// the service contract.
		/// </summary>
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion
		#region Internal ProxyArch.Methods
		/// <summary>
		/// Routes a child-creation notification to the list that owns the association id in it; any
		/// other id goes to the custom hook. This needs both lists to exist already.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((BaseModel.AssociationId)notificationCreate.AID_Int)
			{
				case BaseModel.AssociationId.VerificationRules_m_spVerifyRules:
					_fieldVerifyRules.ProcessCreateNotification(notificationCreate);
					break;
				case BaseModel.AssociationId.VerificationRules_m_spUnVerifyRules:
					_fieldUnVerifyRules.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		/// <summary>
		/// The verify list is asked first, and the first list that reports handling the OID stops
		/// the search. The custom hook is consulted only if neither list claims the object.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldVerifyRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldUnVerifyRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		/// <summary>
		/// This class handles no properties of its own, so every packet is passed to
		/// OnCustomProcessUpdateNotification in arrival order.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket currentPacket in notificationUpdate.Packets)
			{
				Int32 nVersion = currentPacket.Version;
				BaseModel.PropertyId eAid = (BaseModel.PropertyId)currentPacket.PropertyId_Int;
				OnCustomProcessUpdateNotification(currentPacket);
			}
		}
		/// <summary>
		/// Like the other int overloads marked Obsolete, this widens the OID to long and calls the
		/// long version, so the two always give the same result.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block runs on exceptions too, so a
		/// failed search is logged as not found and then rethrown.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject iObj = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VerificationRules[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				iObj = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VerificationRules.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (iObj != null)
				{
					Logger.DoLog("VerificationRules[{2}].FindObject({0}) found object type: {1}", nOid, iObj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("VerificationRules[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return iObj;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper as FindObject, but for the deep search and inside a named log context.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArch.Interfaces.IObject iObj = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting VerificationRules[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				try
				{
					iObj = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("VerificationRules.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (iObj != null)
					{
						Logger.DoLog("VerificationRules[{2}].FindObjectDeep({0}) found object type: {1}", nOid, iObj.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("VerificationRules[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return iObj;
			}
		}
		/// <summary>
		/// The null check comes before any work, because the finally block below reads
		/// dictServerObjects.Count. That count includes entries the caller had already put in the
		/// dictionary.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting VerificationRules[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("VerificationRules.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("VerificationRules[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}
		/// <summary>
		/// Checks for null up front and then fills the caller's list through
		/// InternalGetChildSubObjects, logging and rethrowing any failure.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VerificationRules.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Wraps InternalFindServerObject with the same found/not-found logging as FindObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject iObj = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VerificationRules[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				iObj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VerificationRules.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (iObj != null)
				{
					Logger.DoLog("VerificationRules[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, iObj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("VerificationRules[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return iObj;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Wraps InternalIsReferencedInHierarchy and always logs the result, which stays false if
		/// an exception occurs.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bFound = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting VerificationRules[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try
				{
					bFound = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("VerificationRules.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("VerificationRules[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
				}
				return bFound;
			}
		}
		/// <summary>
		/// Only the first property in the operation is used. Its value is passed through
		/// OnCustomUndo and written back into the operation, so the hook decides the value that is
		/// kept.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
			BaseModel.PropertyId ePropertyId = undoProperty.Id;
			object objValue = undoProperty.Value;
			objValue = OnCustomUndo(ePropertyId, objValue);
			undoProperty.Value = objValue;
		}

		#region Internal ProxyArch.Methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Search order is this object, the VerifyRules list itself, items within it, the
		/// UnVerifyRules list and its items, and then the hook; the first match wins. For example,
		/// if both lists held an object with the same OID, the one found through VerifyRules would
		/// be returned.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				ProxyArch.Interfaces.IObject tmpObj = null;
				if (_fieldVerifyRules != null)
				{
					if (_fieldVerifyRules.OID_Long == nOid)
					{
						return _fieldVerifyRules;
					}
					tmpObj = ((ProxyArch.Interfaces.InternalIObject)_fieldVerifyRules).InternalFindObject(nOid);
					if (tmpObj != null)
					{
						return tmpObj;
					}
				}
				if (_fieldUnVerifyRules != null)
				{
					if (_fieldUnVerifyRules.OID_Long == nOid)
					{
						return _fieldUnVerifyRules;
					}
					tmpObj = ((ProxyArch.Interfaces.InternalIObject)_fieldUnVerifyRules).InternalFindObject(nOid);
					if (tmpObj != null)
					{
						return tmpObj;
					}
				}
				tmpObj = OnInternalFindObject(nOid);
				return tmpObj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VerificationRules.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, but each list is asked for its deep search instead of
		/// its shallow one.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject tmpObj = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldVerifyRules != null)
				{
					if (_fieldVerifyRules.OID_Long == nOid)
					{
						return _fieldVerifyRules;
					}
					tmpObj = ((ProxyArch.Interfaces.InternalIObject)_fieldVerifyRules).InternalFindObjectDeep(nOid);
					if (tmpObj != null)
					{
						return tmpObj;
					}
				}
				if (_fieldUnVerifyRules != null)
				{
					if (_fieldUnVerifyRules.OID_Long == nOid)
					{
						return _fieldUnVerifyRules;
					}
					tmpObj = ((ProxyArch.Interfaces.InternalIObject)_fieldUnVerifyRules).InternalFindObjectDeep(nOid);
					if (tmpObj != null)
					{
						return tmpObj;
					}
				}
				tmpObj = OnInternalFindObjectDeep(nOid);
				return tmpObj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VerificationRules.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the OID searches, this never compares the id with this object or with the lists
		/// themselves; only the lists' contents and the hook are searched.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject tmpObj = null;
				if (_fieldVerifyRules != null)
				{
					tmpObj = ((ProxyArch.Interfaces.InternalIObject)_fieldVerifyRules).InternalFindServerObject(nServerObjectId);
					if (tmpObj != null)
					{
						return tmpObj;
					}
				}
				if (_fieldUnVerifyRules != null)
				{
					tmpObj = ((ProxyArch.Interfaces.InternalIObject)_fieldUnVerifyRules).InternalFindServerObject(nServerObjectId);
					if (tmpObj != null)
					{
						return tmpObj;
					}
				}
				tmpObj = OnInternalFindServerObject(nServerObjectId);
				return tmpObj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VerificationRules.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once for both lists, so a call at level 0 passes level 1 to
				// each list and to the hook. Resource-object lists are skipped.
				nHierarchyLevel++;
				if (_fieldVerifyRules != null && !_fieldVerifyRules.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldVerifyRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldUnVerifyRules != null && !_fieldUnVerifyRules.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldUnVerifyRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VerificationRules.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, giving parent-first order: this, then
				// the verify list's contents, then the un-verify list's, then whatever the hook
				// adds. Resource and named lists are left out.
				childObjects.Add(this);
				if (_fieldVerifyRules != null && !_fieldVerifyRules.IsResourceObject && !_fieldVerifyRules.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldVerifyRules).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldUnVerifyRules != null && !_fieldUnVerifyRules.IsResourceObject && !_fieldUnVerifyRules.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldUnVerifyRules).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VerificationRules.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true if the OID belongs to this object, to either list, or to anything reachable
		/// inside them, checked in that order; otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldVerifyRules != null)
				{
					if (_fieldVerifyRules.OID_Long == nOid)
					{
						return true;
					}
					if (((ProxyArch.Interfaces.InternalIObject)_fieldVerifyRules).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldUnVerifyRules != null)
				{
					if (_fieldUnVerifyRules.OID_Long == nOid)
					{
						return true;
					}
					if (((ProxyArch.Interfaces.InternalIObject)_fieldUnVerifyRules).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VerificationRules.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#endregion
	}
}
