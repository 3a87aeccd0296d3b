/*
 * Client-side proxy for a line slot whose state lives on a remote service and is reached through a
 * per-session channel. Constructors create or adopt server data, and LoadData copies that data
 * into this object and its LineDevices list, reusing existing device proxies where it can. Reads,
 * reloads and lane moves go through the same retry loop, which is guarded by LockObject and by the
 * session's alive and initializing flags. Edits to the list are forwarded to the server by event
 * handlers inside a session transaction. Notifications and find/enumeration requests are handed to
 * the list first and then to overridable hooks.
 */
#pragma warning disable 618
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using System;
	using System.Collections.Generic;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.ServiceModel;
	
	using Cyretix.As.Oib.Common.Proxy.Logging;
	

	/// <summary>
	/// Serializable so that a slot can be copied with its session-bound state; OnDeserialization
	/// rebinds it to a session afterwards. IUndo and IProxy are implemented explicitly further
	/// down.
	/// </summary>
	[Serializable]
	public sealed class LineSlot : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		/// <summary>
		/// Replaces all local state with a fresh copy from the server, including the device list,
		/// which LoadData syncs in place. MoveDeviceLane calls this while already holding
		/// LockObject, which works because a C# lock is reentrant on the same thread.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSlot.Reload()");
			}

			// Nothing in the loop body increments nRetries. Only the helpers that receive it by
			// ref can advance it, so the loop ends either on success or when they push it to the
			// session's limit.
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the session has marked the service as dead and is not starting up,
						// the call is not attempted. The helper probes the service instead, and
						// continue re-tests the loop condition.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						Contracts.Data.Business.Objects.LineSlot data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);
						// Marking the service alive after a success means the next call through
						// any of these loops skips the alive probe.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						// Communication and socket failures are the only errors that are retried;
						// both go to the same helper with the shared counter.
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other error is logged and rethrown at once, without a retry and
						// without changing the session's alive flag.
						Logger.DoLog("LineSlot.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			} // lock
		}


#region Collection Properties
		/// <summary>
		/// The list proxy is created in LoadData or in the notification and association
		/// constructors. The find and enumeration methods below still null-check it before use.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A list of all line devices within this slot.")]
		[Model(true)]
		[CollectionType("LineDevice", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.LineDeviceCollection_Token1)]
		[PropertyStereoTypeAttribute(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineDevice> LineDevices
		{
			get { return _fieldLineDevices; }
		}
#endregion
#region Properties
		/// <summary>
		/// Not cached: every read is a remote call under LockObject, using the same retry loop as
		/// Reload.
		/// </summary>
		[Model(false)]
		public bool ContainsStationInLine
		{
			get
			{
				bool propertyValue = false;
				int nRetries = 0;
				// Without a session, no call is made and the getter returns false.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}

								propertyValue = GetChannel().get_ContainsStationInLine_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("LineSlot:bool ContainsStationInLine: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}

						} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					} // lock
				} // if

				// If the loop ends without a successful call, for example because the retry limit
				// was reached, this still holds its initial false.
				return propertyValue;
			} // get
		} // ContainsStationInLine
#endregion

#region Operation Methods
		/// <summary>
		/// Asks the server to move the given device to the lane nLaneID, then reloads this slot and
		/// returns the proxy for the LineDevice the server reports back. The two overloads below
		/// follow the same sequence but call MoveDeviceLane2_Long and MoveDeviceLane3_Long.
		/// </summary>
		public LineDevice MoveDeviceLane(GenericDeviceInLine spGenericDeviceInLine, Int32 nLaneID)
		{
			try
			{
				// A null device is sent as an empty Int64?; otherwise its long OID is sent.
				Int64? param1 = (spGenericDeviceInLine == null ? new Int64?() : spGenericDeviceInLine.OID_Long);
				Int32 param2 = nLaneID;
				LineDevice returnValue = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice returnValueInfo = null;

				// The server call, the reload and the proxy lookup all run inside one session
				// transaction. Commit is reached only when nothing has thrown inside the using
				// block.
				using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}

								returnValueInfo = GetChannel().MoveDeviceLane_Long(OID_Long, ParentId_Long, ServerObjectId, param1, param2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
						} // while

						// Reload runs after the loop whether or not the call succeeded, so the
						// device list reflects the server's view of the move. It takes LockObject
						// again, which is allowed on the same thread.
						Reload();

						if (returnValueInfo != null)
						{
							// The returned data is mapped to an existing or new LineDevice proxy
							// with this slot as its parent. If the server returned nothing, the
							// method returns null.
							returnValue = (LineDevice)ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, returnValueInfo, this, true);
						}
					}

					oTransaction.Commit();
				}


				// The rule check runs after the transaction has been committed and disposed. It
				// calls BusinessRuleReload and passes the proxy through unchanged.
				returnValue = OnMoveDeviceLaneBusinessRuleCheck(returnValue, spGenericDeviceInLine, nLaneID);

				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.MoveDeviceLane(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}



		/// <summary>
		/// Same sequence as the generic-device overload, but for an inspection system; the server
		/// call is MoveDeviceLane2_Long.
		/// </summary>
		public LineDevice MoveDeviceLane(InspectionSystemInLine spInspectionSystemInLine, Int32 nLaneID)
		{
			try
			{
				Int64? param1 = (spInspectionSystemInLine == null ? new Int64?() : spInspectionSystemInLine.OID_Long);
				Int32 param2 = nLaneID;
				LineDevice returnValue = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice returnValueInfo = null;

				using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}

								// Apart from the overload chosen, only the remote method differs
								// from the generic-device version.
								returnValueInfo = GetChannel().MoveDeviceLane2_Long(OID_Long, ParentId_Long, ServerObjectId, param1, param2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
						} // while

						Reload();

						if (returnValueInfo != null)
						{
							returnValue = (LineDevice)ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, returnValueInfo, this, true);
						}
					}

					oTransaction.Commit();
				}


				returnValue = OnMoveDeviceLane2BusinessRuleCheck(returnValue, spInspectionSystemInLine, nLaneID);

				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.MoveDeviceLane2(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}



		/// <summary>
		/// Same sequence as the generic-device overload, but for a printer; the server call is
		/// MoveDeviceLane3_Long.
		/// </summary>
		public LineDevice MoveDeviceLane(PrinterInLine spPrinterInLine, Int32 nLaneID)
		{
			try
			{
				Int64? param1 = (spPrinterInLine == null ? new Int64?() : spPrinterInLine.OID_Long);
				Int32 param2 = nLaneID;
				LineDevice returnValue = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice returnValueInfo = null;

				using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}

								// Remote method for the printer case; everything else matches the
								// other two overloads.
								returnValueInfo = GetChannel().MoveDeviceLane3_Long(OID_Long, ParentId_Long, ServerObjectId, param1, param2);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
						} // while

						Reload();

						if (returnValueInfo != null)
						{
							returnValue = (LineDevice)ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, returnValueInfo, this, true);
						}
					}

					oTransaction.Commit();
				}


				returnValue = OnMoveDeviceLane3BusinessRuleCheck(returnValue, spPrinterInLine, nLaneID);

				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.MoveDeviceLane3(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

#endregion

		/// <summary>
		/// Tells the server that the association this slot was created under has changed, sending
		/// the stored _aid as an int. It uses the same retry loop as Reload.
		/// </summary>
		protected override void OnUpdatedAssociation() 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSlot.OnUpdatedAssociation()");
			}

			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						// _aid is set only by the association constructor. Slots made by other
						// constructors send whatever value the field holds.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LineSlot.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			} // lock
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSlot GetChannel()
		{
			// The channel is looked up on every call, keyed by the contract name and the current
			// session, so a slot always talks through its own session.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILineSlot>("ILineSlot", SessionInstance);
		}

		/// <summary>
		/// IProxy implementation.
		/// For internal use only
		/// </summary>
		object IProxy.GetProxy()
		{
			// Exposes the same channel that all remote calls in this class use.
			return GetChannel();
		}

		/// <summary>
		/// For internal use only
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Deserialized objects have no live session, so they are bound to the session
			// currently running deserialization before anything touches the cache.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static cache, matching what LoadData does for
			// them.
			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, once the session and cache entry exist.
			SetParentsAfterDeserialization();
		}

		#region constructors
        /// <summary>
        /// Only use this constructor when initializing a session through an HTTP or TCPIP binding using the default access for single station machines.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineSlot(ProxyArch.Session session) if you are connecting to more than one adapter.")]
 		public LineSlot()
		{
			// Marked obsolete; it relies on the default session rather than one passed in.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSlot()");
			}

			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						// Create asks the server for a brand-new slot. LoadData then takes over
						// its OID and device list, and also creates the list proxy.
						var data = GetChannel().Create();
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LineSlot(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			} // lock
		} // LineSlot


        /// <summary>
        /// Always use this constructor when initializing a session. It works for both single or multi-station machines.
        /// </summary>
        public LineSlot(Session session) : base (session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSlot(ProxyArch.Session session)");
			}

			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						// Same creation path as the parameterless constructor, but the channel and
						// retries come from the session passed to the base constructor.
						var data = GetChannel().Create();
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LineSlot(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			} // lock
		} // LineSlot

		/// <summary>
		/// Wraps existing server data. The parent is set before LoadData, and the object is
		/// registered in the parent's sub-object cache only after LoadData has assigned its OID.
		/// </summary>
		internal LineSlot(Contracts.Data.Business.Objects.LineSlot data, IObject parent, Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		} // LineSlot


		/// <summary>
		/// Same as the previous constructor, but it also remembers the association id that
		/// OnUpdatedAssociation later reports.
		/// </summary>
		internal LineSlot(Contracts.Data.Business.Objects.LineSlot data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		} // LineSlot


		/// <summary>
		/// Builds the slot from a create notification instead of a data object. Any embedded update
		/// is applied before the device list exists, and the list starts empty with all five change
		/// handlers attached.
		/// </summary>
		internal LineSlot(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			this.SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LineSlot);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			this._fieldLineDevices = new ListProxy<LineDevice>(SessionInstance, (IObject)this, AssociationId.LineSlot_m_spLineDevices, false, false);
			_fieldLineDevices.ListAdding += new ListChangeEvent(OnLineDevicesAdding);
			_fieldLineDevices.ListRemoving += new ListChangeEvent(OnLineDevicesRemoving);
			_fieldLineDevices.ListClearing += new ListChangeEvent(OnLineDevicesClearing);
			_fieldLineDevices.ListSwapping += new ListChangeEvent(OnLineDevicesSwapping);
			_fieldLineDevices.ListMoving += new ListChangeEvent(OnLineDevicesMoving);
			
			// IsLoaded is set only at the end, so LoadData calls made during construction are not
			// stopped by the resource-object early return.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		} // LineSlot

		/// <summary>
		/// Builds an empty, already-loaded slot for the given association; no server call is made.
		/// </summary>
		internal LineSlot(IObject parent, AssociationId aid, Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LineSlot);

			this._fieldLineDevices = new ListProxy<LineDevice>(SessionInstance, (IObject)this, AssociationId.LineSlot_m_spLineDevices, false, false);
			_fieldLineDevices.ListAdding += new ListChangeEvent(OnLineDevicesAdding);
			_fieldLineDevices.ListRemoving += new ListChangeEvent(OnLineDevicesRemoving);
			_fieldLineDevices.ListClearing += new ListChangeEvent(OnLineDevicesClearing);
			_fieldLineDevices.ListSwapping += new ListChangeEvent(OnLineDevicesSwapping);
			_fieldLineDevices.ListMoving += new ListChangeEvent(OnLineDevicesMoving);
			
			_aid = aid;
			
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		} // LineSlot
#endregion

		/// <summary>
		/// Data of any other type is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot castedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot;
			if (castedData != null)
			{
				LoadData(castedData);
			}
		}

		/// <summary>
		/// Copies server data into this proxy under LockObject. On first load it creates the device
		/// list; on later loads it reconciles the existing list with the incoming order.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSlot data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading LineSlot with OID: {0}", data.OID_Long);
				// Resource objects are loaded only once; later reloads leave them untouched.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				IsLoaded = false; // Avoid any notifications

				// Negative OIDs map to the session's OID table when it has an entry. For example,
				// data with OID -5 and a MapOids entry -5 → 1234 is stored as 1234, and the data
				// object itself is rewritten too.
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);

				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);			
				// A null list means this is the first load, so the proxy is built and filled by
				// appending. A non-null list is synced instead.
				if (this._fieldLineDevices == null)
				{
					// The resource variant gets no association id and no change handlers, so local
					// edits to its list are not forwarded to the server.
					if (IsResourceObject)
					{
						this._fieldLineDevices = new ListProxy<LineDevice>(SessionInstance, (IObject)this, false, false);
					}
					else
					{
						// Every add, remove, clear, swap and move on this list is turned into a
						// remote call by the handlers below.
						this._fieldLineDevices = new ListProxy<LineDevice>(SessionInstance, (IObject)this, AssociationId.LineSlot_m_spLineDevices, false, false);
						_fieldLineDevices.ListAdding += new ListChangeEvent(OnLineDevicesAdding);
						_fieldLineDevices.ListRemoving += new ListChangeEvent(OnLineDevicesRemoving);
						_fieldLineDevices.ListClearing += new ListChangeEvent(OnLineDevicesClearing);
						_fieldLineDevices.ListSwapping += new ListChangeEvent(OnLineDevicesSwapping);
						_fieldLineDevices.ListMoving += new ListChangeEvent(OnLineDevicesMoving);
						
					}
					
					if (data.LineDevices != null)
					{
						// store object
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice objectInfo in data.LineDevices)
						{
							var obj = (LineDevice)ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, objectInfo, _fieldLineDevices, AssociationId.LineSlot_m_spLineDevices, false);
							// Index -1 appends, so the list keeps the server's order.
							_fieldLineDevices.AddInternal(obj, -1);

						} // foreach objectInfo
					} // if

				} // if _fieldLineDevices
				else
				{
					if (data.LineDevices != null)
					{
						// Keys are positions in data.LineDevices whose device already has a proxy
						// in the list. For incoming devices [A, B, C] where only A and C have
						// proxies, the keys are 0 and 2: those two are reloaded in place and B
						// gets a new or cached proxy.
						Dictionary<long, LineDevice> objectIndexExistingObjectDictionary = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(_fieldLineDevices, data.LineDevices);

						// store object
						List<LineDevice> syncedList = new List<LineDevice>(data.LineDevices.Count);
						int index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice objectInfo in data.LineDevices)
						{
							LineDevice obj = null;

							// The index runs in step with the foreach, so it always matches the
							// key scheme of the dictionary.
							if (objectIndexExistingObjectDictionary.ContainsKey(index))
							{
								// Get the object from objectIndexExistingObjectDictionary and update it
								obj = objectIndexExistingObjectDictionary[index];
								obj.LoadData(objectInfo);
							}
							else
							{
								obj = (LineDevice)ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, objectInfo, _fieldLineDevices, AssociationId.LineSlot_m_spLineDevices, false);
							}

							// We add it in the right order so it can be synced afterwards
							syncedList.Add(obj);

							index++;
						} // foreach objectInfo

						// The list is replaced in one step with proxies in server order, after all
						// of them have been prepared.
						_fieldLineDevices.SyncInternal(syncedList);
					}
					else
					{
						// A null device list from the server empties the local list.
						_fieldLineDevices.ClearInternal();
					}

				} // else _fieldLineDevices

				// Registration in the static cache happens after the list is built, so cached
				// resource objects are complete.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.LineSlot);
				// The hook runs before IsLoaded is set back to true, so it still sees the object
				// in its loading state.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// Runs when a device is added to LineDevices. The item must belong to this session, and
		/// only its OID is sent to the server. The result is always -1.
		/// </summary>
		private long OnLineDevicesAdding(object sender, ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().LineDevicesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((LineDevice)args.Item).OID_Long);
				}
				oTransaction.Commit();
			}
			return returnValue;
		} 
		/// <summary>
		/// The server receives the item's position, not its OID. The call therefore depends on the
		/// item still being in LineDevices when the event fires.
		/// </summary>
		private long OnLineDevicesRemoving(object sender, ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().LineDevicesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, LineDevices.IndexOf((LineDevice)args.Item));
				}
				oTransaction.Commit();
			}
			return returnValue;
		} 
		/// <summary>
		/// Clears the server-side list; the return value is always -1, as for every handler here.
		/// </summary>
		private long OnLineDevicesClearing(object sender, ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().LineDevicesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				oTransaction.Commit();
			}
			return returnValue;
		} 

		/// <summary>
		/// Value1 and Value2 from the event arguments are passed straight through as the two
		/// positions to swap.
		/// </summary>
		private long OnLineDevicesSwapping(object sender, ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Like the other handlers, there is no retry loop; a communication error
					// propagates to the code that changed the list.
					GetChannel().LineDevicesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				oTransaction.Commit();
			}
			return returnValue;
		} 
		private long OnLineDevicesMoving(object sender, ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().LineDevicesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				oTransaction.Commit();
			}
			return returnValue;
		} 


		/// <summary>
		/// The three rule checks differ only in parameter types. Each refreshes business rules and
		/// returns the proxy unchanged.
		/// </summary>
		private LineDevice OnMoveDeviceLaneBusinessRuleCheck(LineDevice proxyReturn, GenericDeviceInLine spGenericDeviceInLine, Int32 nLaneID)
		{
			BusinessRuleReload();
			return proxyReturn;
		}
		private LineDevice OnMoveDeviceLane2BusinessRuleCheck(LineDevice proxyReturn, InspectionSystemInLine spPrinterInLine, Int32 nLaneID)
		{
			BusinessRuleReload();
			return proxyReturn;
		}
		private LineDevice OnMoveDeviceLane3BusinessRuleCheck(LineDevice proxyReturn, PrinterInLine spPrinterInLine, Int32 nLaneID)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		#region IObject Members

		#region ProcessCreateNotification
		/// <summary>
		/// Create notifications for the LineDevices association are handed to the list. Anything
		/// else goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			if (notificationCreate.AID_Int == (int)AssociationId.LineSlot_m_spLineDevices)
			{
				_fieldLineDevices.ProcessCreateNotification(notificationCreate);
				return;
			}

			OnCustomProcessCreateNotification(notificationCreate);
		}
		#endregion

		#region ProcessDeleteSubObjectNotification
		/// <summary>
		/// The list gets the first chance to handle the deleted OID. The hook is asked only if the
		/// list does not claim it.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldLineDevices.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		#region ProcessUpdateNotification
		/// <summary>
		/// Every packet, in order, goes to the custom hook; this class has no built-in property
		/// handling.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				UInt32 nVersion = (UInt32)packet.Version;
				PropertyId propertyId = (PropertyId)packet.PropertyId_Int;
				OnCustomProcessUpdateNotification(packet);
			}
		}
		#endregion
		#region FindObject
		/// <summary>
		/// The int overloads in this region only widen the OID to long and delegate.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long) nOid);
		}
		/// <summary>
		/// A logging wrapper around InternalFindObject. The finally block logs the outcome even
		/// when the lookup throws, and regardless of the debug flag.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSlot[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				returnObject = InternalFindObject(nOid);
				return returnObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("LineSlot[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LineSlot[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		#endregion
		#region FindObjectDeep
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}
		public override IObject FindObjectDeep(long nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSlot[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				returnObject = InternalFindObjectDeep(nOid);
				return returnObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("LineSlot[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LineSlot[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		#endregion
		#region GetChildServerObjects
		/// <summary>
		/// Collects server objects below this slot into dictServerObjects through
		/// InternalGetChildServerObjects and logs how many the dictionary holds afterwards.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The argument is checked before logging because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSlot[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("LineSlot[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		#endregion
		#region GetChildSubObjects
		/// <summary>
		/// Appends this slot and its sub-objects to childObjects; a null list throws before
		/// anything is added.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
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
				Logger.DoLog("LineSlot.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region FindServerObject
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}
		/// <summary>
		/// A logging wrapper around InternalFindServerObject with the same found or not-found
		/// logging as FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSlot[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				returnObject = InternalFindServerObject(nServerObjectId);
				return returnObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("LineSlot[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LineSlot[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}
		#endregion
		#region IsReferencedInHierarchy
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}
		/// <summary>
		/// A logging wrapper; the finally block logs false when InternalIsReferencedInHierarchy
		/// throws.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool returnValue = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LineSlot[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("LineSlot[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
			}
		}
		#endregion
		#endregion

		#region IUndo Members

		/// <summary>
		/// Only the first property of the operation is undone. Its value goes through the custom
		/// hook, and the hook's result is written back into the operation.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object propertyValue = property.Value;

			propertyValue = OnCustomUndo(propertyId, propertyValue);

			property.Value = propertyValue;
		}

		#endregion


		#region Internal Find Methods
		/// <summary>
		/// For internal use only
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			// Search order: this slot, then the list proxy by its own OID, then the list's
			// contents, then the custom hook. The first match wins.
			IObject returnObject;

			try
			{
				if (OID_Long == nOid)
				{
					returnObject = this;
					return returnObject;
				}

				IObject foundObject = null;

 				if (this._fieldLineDevices != null)
				{
					// The list proxy has its own OID, so it can itself be the object searched for.
					if (_fieldLineDevices.OID_Long == nOid)
					{
						returnObject = this._fieldLineDevices;
						return returnObject;
					}

					foundObject = ((InternalIObject)_fieldLineDevices).InternalFindObject(nOid);
					if (foundObject != null)
					{
						returnObject = foundObject;
						return returnObject;
					}
				}

				// When nothing matches, the hook's result, possibly null, is returned as is.
				foundObject = OnInternalFindObject(nOid);

				returnObject = foundObject;
				return returnObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				IObject foundObject = null;

				if (this._fieldLineDevices != null)
				{
					if (_fieldLineDevices.OID_Long == nOid)
					{
						return this._fieldLineDevices;
					}

					foundObject = ((InternalIObject)_fieldLineDevices).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}

				foundObject = OnInternalFindObjectDeep(nOid);

				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject foundObject = null;

				// Unlike InternalFindObject, this slot is not compared with the id; the search
				// starts with the device list.
				if (this._fieldLineDevices != null)
				{
					foundObject = ((InternalIObject)_fieldLineDevices).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				foundObject = OnInternalFindServerObject(nServerObjectId);

				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level deeper than this slot. A call with 2 passes 3 to
				// the list and the hook, and the caller's own value is left unchanged.
				nHierarchyLevel++;
				if (this._fieldLineDevices != null)
				{
					// A resource list is not searched for server objects.
					if (_fieldLineDevices.IsResourceObject == false)
					{
						((InternalIObject)_fieldLineDevices).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This slot is added before its children, so the output lists parents ahead of
				// their sub-objects.
				childObjects.Add((IObject)this);
				if (this._fieldLineDevices != null)
				{
					// The list's contents are skipped when it is a resource or named object.
					if ((_fieldLineDevices.IsResourceObject == false) && (_fieldLineDevices.IsNamedObject == false))
					{
						((InternalIObject)_fieldLineDevices).InternalGetChildSubObjects(childObjects);
					}
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}
		/// <summary>
		/// For internal use only
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// True when the OID is this slot, the list proxy itself, anything inside the list,
				// or whatever the custom hook accepts.
				if (OID_Long == nOid)
				{
					return true;
				}

 				if (this._fieldLineDevices != null)
				{
					if (_fieldLineDevices.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)_fieldLineDevices).InternalIsReferencedInHierarchy(nOid) == true)
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineSlot.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region Privates
 		/// <summary>
 		/// Null until LoadData or one of the notification or association constructors creates it.
 		/// </summary>
 		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<LineDevice> _fieldLineDevices;
		#endregion


	} // LineSlot
} // Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
#pragma warning restore 1591
#pragma warning restore 618
