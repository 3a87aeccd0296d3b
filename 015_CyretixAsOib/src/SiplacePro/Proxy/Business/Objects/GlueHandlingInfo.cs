using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System.Linq;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.UserManagement;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Enumerations;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.SessionHandling;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Glue handling information
	/// </summary>
	[Serializable()]
	public sealed class GlueHandlingInfo : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields
		private ListProxy<GlueDot> _fieldGlueDots = null;
		private bool _fieldDoInspection = true;
		#endregion Fields

		#region IDeserializationCallback
		/// <summary>
		/// After deserialization the object is attached to the session that is doing the
		/// deserializing. A resource object is then cached again under its OID before the parent
		/// links are restored.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Setup the object instance
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			if ((!ReferenceEquals(_session, null)) && (IsResourceObject))
			{
				// Resource object
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Re-setup the parent properties
			SetParentsAfterDeserialization();
		}
		#endregion IDeserializationCallback

		#region Constructors
		/// <summary>
		/// Constructor
		///
		/// Please use 'GlueHandlingInfo(bool? bDoInspection, Session session)'
		/// instead, if you are connecting to more than one SPI Adapter to ensure using
		/// the BusinessLogicProxy from the correct Connection information.
		/// </summary>
		/// <param name="bDoInspection">The initial inspection flag.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GlueHandlingInfo(Nullable<bool> bDoInspection)
		{
			using (new Log4NetRuntimeContextScope("GlueHandlingInfo"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo(bDoInspection)");
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the session thinks the service is down and is not starting
								// up, a liveness check runs first. It gets the same counter by
								// reference, so failed checks also use up retry attempts. The
								// continue skips the create call on this pass.
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
									continue;
								}
								SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo initialData = new SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo();
								if (bDoInspection.HasValue) initialData.DoInspection = (Boolean)bDoInspection;
								// The server creates the object with the given DoInspection value.
								// A null flag leaves the contract's default in place.
								LoadData(GetChannel().CreateWithInitialData(initialData));
								SessionInstance.IsServiceAlive = true;
								// Only a successful call marks the service as alive and leaves the
								// loop. Communication and socket errors go to the retry helper and
								// the loop runs again while the counter is below
								// MaxNumberOfRetryAttempts. Any other exception is logged and
								// rethrown, and the transaction is disposed without Commit.
								break;
							}
							catch (CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scoex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, scoex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GlueHandlingInfo(bool? bDoInspection): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is reached when the loop ends, whether by success or by running out
					// of attempts.
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bDoInspection">The initial inspection flag.</param>
		/// <param name="session">The session.</param>
		public GlueHandlingInfo(Nullable<bool> bDoInspection, Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("GlueHandlingInfo"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo(bDoInspection)");
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetryCounter = 0;
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
									continue;
								}
								SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo initialData = new SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo();
								if (bDoInspection.HasValue) initialData.DoInspection = (Boolean)bDoInspection;
								LoadData(GetChannel().CreateWithInitialData(initialData));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scoex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, scoex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GlueHandlingInfo(bool? bDoInspection, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor
		///
		/// Please use 'GlueHandlingInfo(Session session)'
		/// instead, if you are connecting to more than one SPI Adapter to ensure using
		/// the BusinessLogicProxy from the correct Connection information.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueHandlingInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GlueHandlingInfo()
		{
			using (new Log4NetRuntimeContextScope("GlueHandlingInfo()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo()");
				}
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								continue;
							}
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scoex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, scoex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GlueHandlingInfo(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="session">The session.</param>
		public GlueHandlingInfo(Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("GlueHandlingInfo(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo()");
				}
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								continue;
							}
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scoex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, scoex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GlueHandlingInfo(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="parent">The parent.</param>
		/// <param name="session">The session.</param>
		internal GlueHandlingInfo(SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data, IObject parent,
		                           Session session) : base(session)
		{
			// Setup the parent and allow possible Serialization
			SetParent(parent, true, true);

			// Do never load ResourceObjects. That is only used to load the OID.
			LoadData(data);

			// Caching
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Unlike the constructor above, SetParent is called with false as its second argument, and
		/// the association id is stored. OnUpdatedAssociation later sends that id to the server.
		/// </summary>
		internal GlueHandlingInfo(SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data, IObject parent, AssociationId aid,
		                           Session session) : base(session)
		{
			// Setup the parent and allow possible Serialization
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;

			// Caching
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="notificationCreate">The notification create.</param>
		/// <param name="parent">The parent.</param>
		internal GlueHandlingInfo(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			// Setup the parent and allow possible Serialization
			SetParent(parent, false, true);

			// Update the ObjectType
			UpdateObjectType(ObjectType.GlueHandlingInfo);

			// This is a non-resource object
			// Update the Server IDs
			// Process the initial NotificationUpdate packet
			if (notificationCreate.NotificationUpdate != default(NotificationUpdate))
			{
				// The update packet is applied before the dot list exists. This works because the
				// update handler only writes DoInspection and never touches the list.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Only create if the object is a non-Resource object
					_fieldGlueDots = new ListProxy<GlueDot>(SessionInstance, this, AssociationId.GlueHandlingInfo_m_spGlueDots, false, false);
					_fieldGlueDots.ListAdding += OnGlueDotsAdding;
					_fieldGlueDots.ListRemoving += OnGlueDotsRemoving;
					_fieldGlueDots.ListClearing += OnGlueDotsClearing;
					_fieldGlueDots.ListSwapping += OnGlueDotsSwapping;
					_fieldGlueDots.ListMoving += OnGlueDotsMoving;

			// We are now loaded
			IsLoaded = true;

			// Caching
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">The parent.</param>
		internal GlueHandlingInfo(IObject parent, AssociationId aid, Session session) : base(session)
		{
			// Setup the parent and allow possible Serialization
			SetParent(parent, false, true);

			// Update the ObjectType
			UpdateObjectType(ObjectType.GlueHandlingInfo);

			// Only create if the object is a non-Resource object
					_fieldGlueDots = new ListProxy<GlueDot>(SessionInstance, this, AssociationId.GlueHandlingInfo_m_spGlueDots, false, false);
					_fieldGlueDots.ListAdding += OnGlueDotsAdding;
					_fieldGlueDots.ListRemoving += OnGlueDotsRemoving;
					_fieldGlueDots.ListClearing += OnGlueDotsClearing;
					_fieldGlueDots.ListSwapping += OnGlueDotsSwapping;
					_fieldGlueDots.ListMoving += OnGlueDotsMoving;
			_aid = aid;

			// We are now loaded
			IsLoaded = true;

			// Caching
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructors

		#region BaseObject Implementation
		/// <summary>
		/// Only a contract object of the glue type is loaded; any other kind of data, or null, is
		/// ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var derivedData = data as SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo;
			if (derivedData != default(SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo))
			{
				LoadData(derivedData);
			}
		}
		/// <summary>
		/// Refreshes this proxy from a server snapshot. Everything runs under LockObject and
		/// IsLoaded stays false until the end, so a reader that checks IsLoaded never sees a
		/// half-filled object.
		/// </summary>
		internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data)
		{
			lock (LockObject)
			{
				// A resource object is loaded once. Later snapshots are ignored, so a reload
				// cannot overwrite shared resource data.
				if ((IsLoaded) && (IsResourceObject))
				{
					return;
				}
				Logger.DoLog("Loading GlueHandlingInfo with OID: {0}", data.OID_Long);
				IsLoaded = false;
				// IDMap support
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID must be set before the cache registration below, because that
				// registration is keyed by OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Primitive Properties
				_fieldDoInspection = data.DoInspection;
				// Internal object handling
				// Collection Handling
				if (_fieldGlueDots == null)
				{
					// Construct ListProxy
					if (IsResourceObject)
					{
									// A resource object gets a list without an association id and
									// without change handlers, so local edits to it are never sent
									// to the server.
									_fieldGlueDots = new ListProxy<GlueDot>(SessionInstance, this, false, false);
					}
					else
					{
									// For a non-resource object every list edit is forwarded to
									// the server through the handlers below. They are attached
									// before the initial fill, but the fill uses AddInternal,
									// which is expected not to raise them.
									_fieldGlueDots = new ListProxy<GlueDot>(SessionInstance, this, AssociationId.GlueHandlingInfo_m_spGlueDots, false, false);
									_fieldGlueDots.ListAdding += OnGlueDotsAdding;
									_fieldGlueDots.ListRemoving += OnGlueDotsRemoving;
									_fieldGlueDots.ListClearing += OnGlueDotsClearing;
									_fieldGlueDots.ListSwapping += OnGlueDotsSwapping;
									_fieldGlueDots.ListMoving += OnGlueDotsMoving;
					}
					if (data.GlueDots != null)
					{
										foreach (SiplacePro.Contracts.Data.Business.Objects.GlueDot obj in data.GlueDots)
										{
											GlueDot newObj = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.GlueDot, GlueDot>(SessionInstance, obj, _fieldGlueDots, AssociationId.GlueHandlingInfo_m_spGlueDots, false);
											// An index of -1 appends, so the list keeps the
											// server's order.
											_fieldGlueDots.AddInternal(newObj, -1);
										}
					}
				}
				else
				{
					// Synchronize ListProxy
					if (data.GlueDots != null)
					{
										// Matching is done by position in the incoming list. For
										// example, if positions 0 and 2 already have a local
										// proxy, those proxies are reused and reloaded, and
										// position 1 gets a fresh or cached proxy.
										Dictionary<long, GlueDot> newObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldGlueDots, data.GlueDots);
										List<GlueDot> newList = new List<GlueDot>(data.GlueDots.Count);

										long nIndex = 0;
										foreach (SiplacePro.Contracts.Data.Business.Objects.GlueDot glueDots in data.GlueDots)
										{
											GlueDot obj = null;
											if (newObjects.ContainsKey(nIndex))
											{
												obj = newObjects[nIndex];
												obj.LoadData(glueDots);
											}
											else
											{
												obj = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.GlueDot, GlueDot>(SessionInstance, glueDots, _fieldGlueDots, AssociationId.GlueHandlingInfo_m_spGlueDots, false);
											}
											newList.Add(obj);
											nIndex++;
										}
										// The whole list is replaced in one step rather than item
										// by item, so no add or remove events reach the server for
										// changes that came from the server.
										_fieldGlueDots.SyncInternal(newList);
					}
					else
					{
										// A null dot list in the snapshot empties the local list.
										// An empty but non-null list goes through SyncInternal
										// with no items.
										_fieldGlueDots.ClearInternal();
					}
				}

				// Resource Non-Server Caching
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// Completion runs last, after the type update, so code hooked to
				// OnLoadDataComplete sees the object fully populated.
				UpdateObjectType(ObjectType.GlueHandlingInfo);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion BaseObject Implementation

		#region ResourceObject Implementation
		/// <summary>
		/// Load the initial set of values
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo.Reload()");
				}
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								continue;
							}
							SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scoex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, scoex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GlueHandlingInfo.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion ResourceObject Implementation
		#region Collection Handlers
			/// <summary>
			/// Adding sends the OID of the new dot to the server. The returned context id is always
			/// -1.
			/// </summary>
			private long OnGlueDotsAdding(object sender, ListChangeArgs args)
			{
				using (new Log4NetRuntimeContextScope("OnGlueDotsAdding"))
				{
					long contextId = -1;
					// Do not remove TransactionScope, required for server cache sync
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						// Verify session instance
						ValidateObjectSessionInstances(args.Item);
						lock (LockObject)
						{
							GetChannel().GlueDotsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((GlueDot)(args.Item)).OID_Long);
						}
						ts.Commit();
					}
					return contextId;
				}
			}
			private long OnGlueDotsRemoving(object sender, ListChangeArgs args)
			{
				using (new Log4NetRuntimeContextScope("OnGlueDotsRemoving"))
				{
					long contextId = -1;
					// Do not remove TransactionScope, required for server cache sync
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							// Removing sends the dot's index, not its OID. The index is looked up
							// in GlueDots when the event fires, so it depends on the order of the
							// local list at that moment.
							GetChannel().GlueDotsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, GlueDots.IndexOf((GlueDot)(args.Item)));
						}
						ts.Commit();
					}
					return contextId;
				}
			}
			private long OnGlueDotsClearing(object sender, ListChangeArgs args)
			{
				using (new Log4NetRuntimeContextScope("OnGlueDotsClearing"))
				{
					long contextId = -1;
					// Do not remove TransactionScope, required for server cache sync
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							GetChannel().GlueDotsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
						}
						ts.Commit();
					}
					return contextId;
				}
			}
			private long OnGlueDotsSwapping(object sender, ListChangeArgs args)
			{
				using (new Log4NetRuntimeContextScope("OnGlueDotsSwapping"))
				{
					long contextId = -1;
					// Do not remove TransactionScope, required for server cache sync
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							// Value1 and Value2 are passed through unchanged as the two positions.
							// Their meaning is defined by ListProxy.
							GetChannel().GlueDotsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
						}
						ts.Commit();
					}
					return contextId;
				}
			}
			private long OnGlueDotsMoving(object sender, ListChangeArgs args)
			{
				using (new Log4NetRuntimeContextScope("OnGlueDotsMoving"))
				{
					long contextId = -1;
					// Do not remove TransactionScope, required for server cache sync
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						lock (LockObject)
						{
							GetChannel().GlueDotsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
						}
						ts.Commit();
					}
					return contextId;
				}
			}
			#endregion

		#region Properties
		/// <summary>
		/// Flag indicates if the vision system inspect the glue dots
		/// </summary>
		[Documentation("If true the vision system inspects the glue dots")]
		[DefaultValue(true)]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool DoInspection
		{
			get
			{
				return _fieldDoInspection;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_bool DoInspection"))
				{
					// Setting the value the field already holds returns at once, with no server
					// call and no undo entry.
					if (_fieldDoInspection.Equals(value))
					{
						return;
					}
					// Do not remove TransactionScope, required for server cache sync
					using (TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int nRetryCounter = 0;
						lock (LockObject)
						{
							while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
										continue;
									}
									// The order is server call, then undo record, then local
									// field. If the server call throws, nothing is recorded and
									// the field keeps its old value.
									GetChannel().set_DoInspection_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The undo entry stores the old value, taken before the
									// assignment below.
									RollbackManager.Set(_fieldDoInspection, PropertyId.GlueHandlingInfo_DoInspection, this);
									_fieldDoInspection = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException cex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException scoex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, scoex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("GlueHandlingInfo:bool DoInspection: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Collection of all glue dots, which have to be applied.
		/// </summary>
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[CollectionType("GlueDot", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GlueDotCollection_Token1)]
		[Documentation("Collection of all glue dots, which have to be applied.")]
		public ListProxy<GlueDot> GlueDots
		{
			get
			{
				return _fieldGlueDots;
			}
		}
		#endregion Properties

		/// <summary>
		/// Called when the association id is set (non-IE). Updates the server associations to point
		/// to this sub object
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// This object was duplicated into the parent
			// Update the server to point to this new object
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo.OnUpdatedAssociation()");
				}
				int nRetryCounter = 0;
				lock (LockObject)
				{
					while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								continue;
							}
							// ServerObjectId is passed both as the object id and in the third
							// position. The association id is sent as an int.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scoex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, scoex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GlueHandlingInfo.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the channel to the server for calling service methods.
		/// </summary>
		private SiplacePro.Contracts.Service.Business.Objects.IGlueHandlingInfo GetChannel()
		{
			return SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IGlueHandlingInfo>("IGlueHandlingInfo", SessionInstance);
		}
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch (notificationCreate.AID_Int)
			{
					// Only create notifications with this association number are handled by the
					// dot list. All others go to the custom hook.
					case 568:
						_fieldGlueDots.ProcessCreateNotification(notificationCreate);
						return;
			}
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The dot list gets the first chance to handle a deletion. The custom hook only runs
			// when the list does not own the OID.
			if (_fieldGlueDots.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in their given order. A later packet for the same property is
			// applied after the earlier one, and SetVersionAndUpdate receives each packet's
			// version.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				switch (packet.PropertyId_Int)
				{
						// Only this one property number is handled here. Every other packet goes
						// to the custom hook.
						case 1854:
							SetVersionAndUpdate<Boolean>(PropertyId.GlueHandlingInfo_DoInspection, nVersion, ref _fieldDoInspection, (Boolean)(packet.NewValue));
							break;
					default:
						{
							OnCustomProcessUpdateNotification(packet);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Locates the object with the specified OID in the hierarchy
		/// if applicable. If the object isn't found in the server find
		/// retrieve it from the server.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>
		/// The OID of the object if found otherwise null if not found.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Call the new overloaded method
			return this.FindObject((long) nOid);
		}

		/// <summary>
		/// The result is logged in the finally block. A failed search is logged as not found before
		/// the exception goes on.
		/// </summary>
		public override IObject FindObject(long nOid)
			{
				IObject ret = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo[{1}]:FindObject({0})", nOid, OID_Long);
				}
				try
				{
					ret = InternalFindObject(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("GlueHandlingInfo.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (ret != null)
					{
						Logger.DoLog("GlueHandlingInfo[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("GlueHandlingInfo[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
					}
				}
				return ret;
			}

		/// <summary>
		/// Locates the object with the specified OID in the hierarchy
		/// if applicable. If the object isn't found in the server find
		/// retrieve it from the server. Performs a deep search into the object.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>
		/// The OID of the object if found otherwise null if not found.
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// Call the new overloaded method
			return this.FindObjectDeep((long) nOid);
		}

		public override IObject FindObjectDeep(long nOid)
			{
				using (new Log4NetRuntimeContextScope("FindObjectDeep"))
				{
				IObject ret = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				try
				{
					ret = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("GlueHandlingInfo.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (ret != null)
					{
						Logger.DoLog("GlueHandlingInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("GlueHandlingInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return ret;
			}
		}
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
		                                            Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// Validate the parameters
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("GlueHandlingInfo.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("GlueHandlingInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Validate the parameters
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
				Logger.DoLog("GlueHandlingInfo.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Find a child server object with the provided serverObjectId.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId</param>
		/// <returns>Server object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Call the new overloaded method
			return this.FindServerObject((long) nServerObjectId);
		}

		public override IObject FindServerObject(long nServerObjectId)
			{
				IObject ret = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
				}
				try
				{
					ret = InternalFindServerObject(nServerObjectId);
				}
				catch (Exception ex)
				{
					Logger.DoLog("GlueHandlingInfo.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (ret != null)
					{
						Logger.DoLog("GlueHandlingInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("GlueHandlingInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
					}
				}
				return ret;
			}

		/// <summary>
		/// Return a flag whether or not the given oid is referenced
		/// in the object hierarchy.
		/// </summary>
		/// <param name="nOid">OID to check</param>
		/// <returns>true/false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Call the new overloaded method
			return this.IsReferencedInHierarchy((long) nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
			{
				using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
				{
				bool ret = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting GlueHandlingInfo[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try
				{
					ret = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("GlueHandlingInfo.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("GlueHandlingInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
				}
				return ret;
			}
		}
		#region IUndo Implementation
		/// <summary>
		/// Only the first property in the operation is undone. The field is written directly, with
		/// no server call and no new undo entry.
		/// </summary>
		void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{
			Architecture.Rollback.UndoProperty prop = operation[0];
			PropertyId id = prop.Id;
			object origValue = prop.Value;
			switch (id)
			{
					case PropertyId.GlueHandlingInfo_DoInspection:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldDoInspection + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", "Undo");
						object previousValue = _fieldDoInspection;
						// The stored value is cast to Boolean. A null or non-bool value in the
						// operation throws here.
						_fieldDoInspection = (Boolean)origValue;
						origValue = previousValue;
						break;
					default:
						{
							origValue = OnCustomUndo(id, origValue);
							break;
						}
			}
		}
		#endregion IUndo Implementation

		/// <summary>
		/// Locate the object with the specified OID inside of this object.
		/// This should only be used internally by other objects.
		/// </summary>
		/// <param name="nOid">The oid to locate</param>
		/// <returns>The object with the specified OID</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// Call the new overloaded method
			return this.InternalFindObject((long) nOid);
		}

		/// <summary>
		/// The search order is this object, then the list itself, then the list's contents, then
		/// the custom hook. The first match wins.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
			{
				try
				{
					// If the 'main objects' Oid then return this
					if (OID_Long == nOid)
					{
						return this;
					}
					// Temporary holder for call
					IObject retObj = null;

						if (_fieldGlueDots != null)
						{
							if (_fieldGlueDots.OID_Long == nOid)
							{
								return _fieldGlueDots;
							}
							retObj = ((InternalIObject)_fieldGlueDots).InternalFindObject(nOid);
							if (retObj != null)
							{
								return retObj;
							}
						}

						retObj = OnInternalFindObject(nOid);
						return retObj;
				}
				catch (Exception ex)
				{
					Logger.DoLog("GlueHandlingInfo.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}

		/// <summary>
		/// Locate the object with the specified OID inside of this object.
		/// This should only be used internally by other objects.
		/// This performs a deep search and checks the subojects too.
		/// </summary>
		/// <param name="nOid">The oid to locate</param>
		/// <returns>The object with the specified OID</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Call the new overloaded method
			return this.InternalFindObjectDeep((long) nOid);
		}

		public override IObject InternalFindObjectDeep(long nOid)
			{
				try
				{
					IObject retObj = null;
					// If the 'main objects' Oid then return this
					if (OID_Long == nOid)
					{
						return this;
					}
						if (_fieldGlueDots != null)
						{
							if (_fieldGlueDots.OID_Long == nOid)
							{
									return _fieldGlueDots;
							}
							retObj = ((InternalIObject)_fieldGlueDots).InternalFindObjectDeep(nOid);
							if (retObj != null)
							{
									return retObj;
							}
						}
						retObj = OnInternalFindObjectDeep(nOid);
						return retObj;
				}
				catch (Exception ex)
				{
					Logger.DoLog("GlueHandlingInfo.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}

		/// <summary>
		/// Find a child server object with the provided serverObjectId.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId</param>
		/// <returns>Server object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// Call the new overloaded method
			return this.InternalFindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Unlike the OID search, this one never matches this object or the list. It only looks
		/// inside the list and in the custom hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
			{
				try
				{
					IObject retObj = null;
						if (_fieldGlueDots != null)
						{
							retObj = ((InternalIObject)_fieldGlueDots).InternalFindServerObject(nServerObjectId);
							if (retObj != null)
							{
								return retObj;
							}
						}

						retObj = OnInternalFindServerObject(nServerObjectId);
						return retObj;
				}
				catch (Exception ex)
				{
					Logger.DoLog("GlueHandlingInfo.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}

		/// <summary>
		/// Populates the dictionary with all server data, may call down to sub-object
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">When true, only objects that are loaded should be included</param>
		/// <param name="nHierarchyLevel">Current hierarchy level, only should be used internally</param>
		/// <param name="dictServerObjects">Dictionary that contains all the child objects (plus oid and hierarchy level)</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before descending, so children are recorded one level deeper
				// than the caller. For example, a call at level 2 records the dots at level 3.
				nHierarchyLevel += 1;
					if (_fieldGlueDots != null)
					{
						// Resource lists are skipped, so shared resource data is never counted as
						// a child of this object.
						if (!_fieldGlueDots.IsResourceObject)
						{
									((InternalIObject)_fieldGlueDots).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
						}
					}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueHandlingInfo.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Populates the list with all sub objects, may call down to sub-object
		/// </summary>
		/// <param name="childObjects">The current list of child objects</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the result lists parents first.
				childObjects.Add(this);
					if (_fieldGlueDots != null)
					{
						// Resource and named lists are not walked, so their contents are not
						// reported as sub-objects of this object.
						if (!(_fieldGlueDots.IsResourceObject || _fieldGlueDots.IsNamedObject))
						{
									((InternalIObject)_fieldGlueDots).InternalGetChildSubObjects(childObjects);
						}
					}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueHandlingInfo.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Locate the object with the specified OID inside of this object.
		/// This should only be used internally by other objects.
		/// </summary>
		/// <param name="nOid">The oid to locate</param>
		/// <returns>The object with the specified OID</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Call the new overloaded method
			return this.InternalIsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// The checks run in the same order as InternalFindObject, but a match returns true instead
		/// of the object.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
			{
				try
				{
					if (OID_Long == nOid)
					{
						return true;
					}
						if (_fieldGlueDots != null)
						{
							if (_fieldGlueDots.OID_Long == nOid)
							{
									return true;
							}
							if (((InternalIObject)_fieldGlueDots).InternalIsReferencedInHierarchy(nOid))
							{
									return true;
							}
						}
						return OnInternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("GlueHandlingInfo.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
	}
}
