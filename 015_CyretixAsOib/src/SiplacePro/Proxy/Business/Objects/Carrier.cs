/*
 * Mirrors a remote carrier record on the client, with three scalar attributes and a list of tray
 * reserves. Constructors and Reload fetch a data contract over a service channel and pass it to
 * LoadData, which sets the OID, caches the object, copies the fields and synchronizes the
 * tray-reserve list in place. Most remote calls run under a lock on LockObject inside a retry loop
 * bounded by the session's MaxNumberOfRetryAttempts, and many also run in a transaction scope that
 * is committed only after the loop. Local edits to the tray-reserve list reach the service through
 * list event handlers, while server-side changes arrive as create, delete and update
 * notifications. Lookup and hierarchy walks check this object, then the list, then overridable
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ComponentModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

using DataContractServiceData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using DataContractArchitecture = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using DataContractBizCollections = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using DataContractNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using DataContractBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using ServiceContracts = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

using DataContractServices = Cyretix.As.Oib.SiplacePro.Contracts.Service;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyBaseClassesInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Class: Carrier
		/// <summary>
		/// Serializable proxy for one carrier, built on NonServerObjectBase. After deserialization,
		/// OnDeserialization re-links its session, cache entry and parents. Property reads of
		/// Level, CarrierType and TableOwner always go to the service. The three scalar properties
		/// are served from local fields that are kept current by LoadData, the setters, update
		/// notifications and Undo.
		/// </summary>
		[Serializable()]
	public sealed class Carrier : ProxyBaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// The list is created either by LoadData or by the notification and embedded constructors.
		/// Once created, later loads reuse the same instance and sync it, so outside holders of
		/// TrayReserves keep a live list. Only a list built with an association id has the five
		/// change handlers attached.
		/// </summary>
		private ListProxy<Business.Objects.TrayReserve> _fieldTrayReserves;
		/// <summary>
		/// Local copies of the server values. They are assigned from the contract in LoadData, and
		/// a setter changes them only after the service call succeeds.
		/// </summary>
		private bool _fieldOmitLevel;
		private ProxyBizTypes.ConveyorLaneType _fieldConveyorTrayLane;
		/// <summary>
		/// Kept as the proxy enum type. LoadData casts it from the contract's int field, and the
		/// setter sends it back to the service as an int.
		/// </summary>
		private ProxyBizTypes.ConveyorTrayPosition _fieldConveyorTrayPositionRelativeToBoard;

		#region Construction

		/// <summary>
		/// Creates the carrier on the service with the optional initial values and loads the
		/// returned contract. This overload does not pass a session to the base class. Only
		/// arguments that have a value are copied into the contract. For example, (true, null,
		/// null) sends OmitLevel = true and leaves both enum ints at whatever the fresh contract
		/// holds.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Carrier(Nullable<bool> bOmitLevel, Nullable<ProxyBizTypes.ConveyorLaneType> objConveyorTrayLane, Nullable<ProxyBizTypes.ConveyorTrayPosition> objConveyorTrayPositionRelativeToBoard)
		 {
			// Disposing the scope at the end of the using block closes the named logging context
			// for everything logged during construction.
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Carrier"))
			{
						
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Carrier(bOmitLevel,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorTrayLane,(DataContractBizTypes.ConveyorTrayPosition)(int)objConveyorTrayPositionRelativeToBoard)");
				}

				// Commit is reached only after the retry loop ends. An exception rethrown from the
				// loop leaves the using block without calling Commit.
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					// LoadData takes this same lock again while it is still held here. Monitor
					// locks are re-entrant for the owning thread, so the nested lock does not
					// block.
					lock (LockObject)
					{
			
						// The loop ends on break after a successful call, or when the counter
						// reaches the maximum. If it ends the second way, no data has been loaded,
						// and execution still falls through to Commit.
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
								//session is back online to create the object again so we throl an exception so it would be caught and processed
								//by the HanldeCommunicationError.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
								else
								{
									// A fresh contract is built on each attempt, so a retry never
									// reuses a half-filled one.
									DataContractBizObjects.Carrier objData = new DataContractBizObjects.Carrier();
			
									if( bOmitLevel.HasValue )
									{objData.OmitLevel = bOmitLevel.Value;}
									if( objConveyorTrayLane.HasValue )
									{objData.ConveyorTrayLane_Int = (int)objConveyorTrayLane.Value;}
									if( objConveyorTrayPositionRelativeToBoard.HasValue )
									{objData.ConveyorTrayPositionRelativeToBoard_Int = (int)objConveyorTrayPositionRelativeToBoard.Value;}
								
									// The service creates the object and returns its data.
									// LoadData then assigns the OID, registers the proxy in the
									// object cache and fills the fields and the tray list.
									LoadData(GetChannel().CreateWithInitialData(objData));
									
									// A successful round trip marks the session alive again, so
									// later calls skip ForceCheckAlive.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException communicationException)
							{
								// Communication and socket failures go to the helper with the
								// counter passed by ref. The helper therefore controls how many
								// more iterations the while condition allows.
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
							}
							catch (Exception ex)
							{
								// Any other exception is logged and rethrown with its original
								// stack trace by the bare throw, so it is not retried and the
								// transaction is not committed.
								Logger.DoLog("Carrier(bool? bOmitLevel,ProxyBizTypes.ConveyorLaneType? objConveyorTrayLane,ProxyBizTypes.ConveyorTrayPosition? objConveyorTrayPositionRelativeToBoard): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
				
					}			
					// Reached after success or after the attempts run out. The scope commits in
					// both cases.
					transScope.Commit();
				}
			}		}

		/// <summary>
		/// Same creation flow as the obsolete overload, but it binds to the given session through
		/// the base constructor and opens no named logging scope. For example, (null, lane value,
		/// null) sends only ConveyorTrayLane_Int, and OmitLevel keeps the contract's default.
		/// </summary>
		public Carrier(Nullable<bool> bOmitLevel, Nullable<ProxyBizTypes.ConveyorLaneType> objConveyorTrayLane, Nullable<ProxyBizTypes.ConveyorTrayPosition> objConveyorTrayPositionRelativeToBoard, ProxyArch.Session session)
			: base(session)
		 {
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Carrier(bOmitLevel,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorTrayLane,(DataContractBizTypes.ConveyorTrayPosition)(int)objConveyorTrayPositionRelativeToBoard)");
			}

			using (TransactionScope transScope = new TransactionScope(SessionInstance))
			{
				int nRetryAttempts = 0;
				lock (LockObject)
				{
			
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
							//session is back online to create the object again so we throl an exception so it would be caught and processed
							//by the HanldeCommunicationError.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								DataContractBizObjects.Carrier objData = new DataContractBizObjects.Carrier();
			
								if( bOmitLevel.HasValue )
								{objData.OmitLevel = bOmitLevel.Value;}
								if( objConveyorTrayLane.HasValue )
								{objData.ConveyorTrayLane_Int = (int)objConveyorTrayLane.Value;}
								if( objConveyorTrayPositionRelativeToBoard.HasValue )
								{objData.ConveyorTrayPositionRelativeToBoard_Int = (int)objConveyorTrayPositionRelativeToBoard.Value;}
								
								LoadData(GetChannel().CreateWithInitialData(objData));
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier(bool? bOmitLevel,ProxyBizTypes.ConveyorLaneType? objConveyorTrayLane,ProxyBizTypes.ConveyorTrayPosition? objConveyorTrayPositionRelativeToBoard, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				
				}
				transScope.Commit();
			}		}

		/// <summary>
		/// Creates the carrier with only OmitLevel optionally set, so lane and tray position are
		/// never sent from this overload.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Carrier(Nullable<bool> bOmitLevel)
		 {
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Carrier"))
			{
						
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Carrier(bOmitLevel)");
				}

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
			
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
							// Unlike the three-argument overloads, this test ignores
							// IsInitializing, and a successful create below does not set
							// IsServiceAlive.
							if (!SessionInstance.IsServiceAlive)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								DataContractBizObjects.Carrier objData = new DataContractBizObjects.Carrier();
			
										if (bOmitLevel.HasValue)
										{objData.OmitLevel = bOmitLevel.Value;}
								
								// LoadData fills fields and list from the service reply, and break
								// then ends the retry loop.
								LoadData(GetChannel().CreateWithInitialData(objData));
									break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Carrier(bool? bOmitLevel): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
				
					}			
					transScope.Commit();
				}
			}		}

		/// <summary>
		/// Session-bound version of the OmitLevel-only constructor. It follows the same liveness
		/// test and retry pattern, with the base class bound to the given session.
		/// </summary>
		public Carrier(Nullable<bool> bOmitLevel, ProxyArch.Session session)
			: base(session)
		 {
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Carrier"))
			{
						
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Carrier(bOmitLevel)");
				}

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
			
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
							if (!SessionInstance.IsServiceAlive)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								DataContractBizObjects.Carrier objData = new DataContractBizObjects.Carrier();
			
										if (bOmitLevel.HasValue)
										{objData.OmitLevel = bOmitLevel.Value;}
								
								LoadData(GetChannel().CreateWithInitialData(objData));
									break;
								}
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Carrier(bool? bOmitLevel, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
				
					}			
					transScope.Commit();
				}
			}		}

		/// <summary>
		/// After the formatter restores the fields, this rebinds the object to the session used
		/// during deserialization. Resource objects are registered in the cache, and parent links
		/// are re-established last, once the session is in place.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			//Re-initialize object session from parent
			SetSessionInstance( ProxyArch.Session.InitializingSessionForDeserialization );

			//Add deserialized object to object cache
			if ( this._session != null && this.IsResourceObject )
			{
				// Only resource objects are re-added here, keyed by their OID, because they have
				// no parent to register them through.
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this );
	}

			//Re-establish parent relationships
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates an empty carrier on the service with no initial values. Unlike the value-taking
		/// constructors, it does not wrap the work in a TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Carrier()
		 {
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Carrier()"))
			{
						
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Carrier()");
				}


				int nRetryAttempts = 0;
				lock (LockObject)
				{
			
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
							//session is back online to create the object again so we throl an exception so it would be caught and processed
							//by the HanldeCommunicationError.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								// Create takes no arguments, so every attribute comes back with
								// the service's own defaults, and LoadData copies them in.
								LoadData(GetChannel().Create());
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}		}

		/// <summary>
		/// Session-bound form of the empty create. It uses the same liveness check, retry loop and
		/// LoadData path, with no transaction scope.
		/// </summary>
		public Carrier(ProxyArch.Session session)
			: base (session)
		{
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Carrier(ProxyArch.Session session)"))
			{
						
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Carrier()");
				}

				int nRetryAttempts = 0;
				lock (LockObject)
				{
			
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
							//session is back online to create the object again so we throl an exception so it would be caught and processed
							//by the HanldeCommunicationError.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								LoadData(GetChannel().Create());
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}		}

		#endregion


		#region Embedded Constructors

		/// <summary>
		/// Builds a sub-object from data already received, with no service call. The parent is set
		/// before LoadData, and the object is added to the parent's server-object sub-object cache
		/// afterwards. No association id is assigned on this path.
		/// </summary>
		internal Carrier(DataContractBizObjects.Carrier data, ProxyBaseClassesInterfaces.IObject parent, ProxyArch.Session session)
			: base (session)
		{
			SetParent(parent, true, true);
			LoadData(data);

			//we need to add this object to cache in client environment
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the constructor above, but it records the association id. The id is set after
		/// LoadData, so LoadData itself runs with the previous _aid value.
		/// </summary>
		internal Carrier(DataContractBizObjects.Carrier data, ProxyBaseClassesInterfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			this._aid = aid;

			//we need to add this object to cache in client environment
			AddToServerObjectSubObjectCache(parent);
		}
		//Creation Notification Constructor
		internal Carrier(ProxyBaseClassesInterfaces.IObject parent, DataContractArchitecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
			: base(session, notificationCreate)
		{
			//Set Parent To Unknown Client Side
			SetParent(parent, false, true);

			//UpdateObjectType
			this.UpdateObjectType(ObjectType.Carrier);

			// Any update packets carried with the create notification are applied to the scalar
			// fields before the tray list is built below.
			if (notificationCreate.NotificationUpdate != null)
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate );

			// Built with the tray-reserve association id and the same five change handlers that
			// LoadData attaches for non-resource objects. Edits made to this list are then
			// forwarded to the service.
			_fieldTrayReserves = new ListProxy<Business.Objects.TrayReserve>(SessionInstance, this, AssociationId.Carrier_m_spTrayReserves, false, false );
				_fieldTrayReserves.ListAdding += OnTrayReservesAdding;
				_fieldTrayReserves.ListRemoving += OnTrayReservesRemoving;
				_fieldTrayReserves.ListClearing += OnTrayReservesClearing;
				_fieldTrayReserves.ListSwapping += OnTrayReservesSwapping;
				_fieldTrayReserves.ListMoving += OnTrayReservesMoving;

			// IsLoaded is set without calling LoadData. A later LoadData on a non-resource object
			// still reloads, because the early return applies only to resource objects.
			this.IsLoaded = true;

			//we need to add this object to cache in client environment
			AddToServerObjectSubObjectCache(parent);
		}

		//Embedded object
		internal Carrier(ProxyBaseClassesInterfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
			: base (session)
		{
			// Creates an empty embedded carrier with no data contract. It gets a wired tray list
			// and the association id, is marked loaded and is cached under the parent.
			SetParent(parent, false, true);

			//UpdateObjectType
			this.UpdateObjectType(ObjectType.Carrier);

			_fieldTrayReserves = new ListProxy<Business.Objects.TrayReserve>(SessionInstance, this, AssociationId.Carrier_m_spTrayReserves, false, false );
				_fieldTrayReserves.ListAdding += OnTrayReservesAdding;
				_fieldTrayReserves.ListRemoving += OnTrayReservesRemoving;
				_fieldTrayReserves.ListClearing += OnTrayReservesClearing;
				_fieldTrayReserves.ListSwapping += OnTrayReservesSwapping;
				_fieldTrayReserves.ListMoving += OnTrayReservesMoving;

			this._aid = aid;
			this.IsLoaded = true;

			//we need to add this object to cache in client environment
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion
		#region Custom Copy

		/// <summary>
		/// Entry point used through the base class. A contract of any other type makes the as-cast
		/// return null, and the call then does nothing.
		/// </summary>
		internal override void LoadDataFromBase(DataContractBaseClasses.ObjectBase data)
			{
			DataContractBizObjects.Carrier derivedData = data as DataContractBizObjects.Carrier;

			if (derivedData != null)
				this.LoadData(derivedData);
			}

		/// <summary>
		/// Copies a carrier contract into this proxy under the object's lock. The steps run in
		/// order: OID mapping, SetOid, base load, cache registration, attributes, tray list,
		/// resource registration, then custom completion. IsLoaded is false throughout, and if any
		/// step throws it stays false.
		/// </summary>
		internal void LoadData(DataContractBizObjects.Carrier data)
		{
			lock (LockObject)
			{
				//Do not load resource objects multiple times
				//	*This is not allowed because additional subscriptions
				//	 will occur from the OnSubscribeInformation method
				if (this.IsLoaded)
			{
					// An already loaded non-resource object falls through and reloads, so only
					// loaded resource objects are skipped.
					if(this.IsResourceObject)
			{
						return;
			}
			}

				Logger.DoLog("Loading Carrier with OID: {0}", data.OID_Long);

				//we will unload the object during the loading phase because UpdateAssociation and events from updating the parent
				//could trigger a reload of this object before it is fully loaded
				this.IsLoaded = false;

				//Check For Save aka
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID that the session has mapped is replaced in the contract
					// itself. For example, -7 mapped to 4510 makes both this proxy and any later
					// reader of data use 4510.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				//OID should be set before object is loaded (LoadData) so subobjects having this as parent would not need to
				//search for themselves after being loaded (could have same OID as this) 
				this.SetOid(data.OID_Long);

				//Now that we know the OID, we can set it for the base objects
				base.LoadData(data);

				//We should add this object to the cache before loading sub object data (to make sure we are not associating in this object
				// to another object if sub object has reference to this)
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this); 

				//Load Attributes
			_fieldOmitLevel = data.OmitLevel;
			// The int is cast straight to the enum. C# accepts any int value here, including one
			// that has no named member.
			_fieldConveyorTrayLane = (ProxyBizTypes.ConveyorLaneType)data.ConveyorTrayLane_Int;
			_fieldConveyorTrayPositionRelativeToBoard = (ProxyBizTypes.ConveyorTrayPosition)data.ConveyorTrayPositionRelativeToBoard_Int;

				//Load Collections
				if (this._fieldTrayReserves == null)
	{
			// A resource object's list gets no association id and no change handlers, so edits to
			// it are not forwarded by this class.
			if( IsResourceObject)
							this._fieldTrayReserves = new ListProxy<Business.Objects.TrayReserve>(SessionInstance, this, false, false );
			else
				{
							this._fieldTrayReserves = new ListProxy<Business.Objects.TrayReserve>(SessionInstance, this, AssociationId.Carrier_m_spTrayReserves, false, false );
					this._fieldTrayReserves.ListAdding += OnTrayReservesAdding;
					this._fieldTrayReserves.ListRemoving += OnTrayReservesRemoving;
					this._fieldTrayReserves.ListClearing += OnTrayReservesClearing;
					this._fieldTrayReserves.ListSwapping += OnTrayReservesSwapping;
					this._fieldTrayReserves.ListMoving += OnTrayReservesMoving;
				}
				// First load: each contract item is resolved to an existing or new proxy through
				// the session and appended with AddInternal. A null TrayReserves leaves the new
				// list empty.
				if (data.TrayReserves != null)
				{
					foreach (DataContractBizObjects.TrayReserve dataTrayReserves in data.TrayReserves)
					{
				    Business.Objects.TrayReserve dataITrayReserves = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.TrayReserve, Business.Objects.TrayReserve>(SessionInstance, dataTrayReserves, this._fieldTrayReserves, AssociationId.Carrier_m_spTrayReserves, false);
						_fieldTrayReserves.AddInternal(dataITrayReserves);
					}
				}
					}
				else
				{
					// Later loads sync the existing list. For example, with three incoming items
					// where index 1 has a match, index 1 reuses that proxy and reloads it, while
					// indexes 0 and 2 come from GetOrCreateNonserver. syncList keeps the contract
					// order, and a null incoming list clears the list instead.
					if (data.TrayReserves != null)
					{
						//Need to sync, not replace and add
				        Dictionary<long, Business.Objects.TrayReserve> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<DataContractBizObjects.TrayReserve, Business.Objects.TrayReserve>(_fieldTrayReserves, data.TrayReserves);
						// The capacity is taken from the incoming count, since syncList ends with
						// exactly one entry per contract item.
						List<Business.Objects.TrayReserve> syncList = new List<Business.Objects.TrayReserve>(data.TrayReserves.Count);

						int index = 0;
						foreach (DataContractBizObjects.TrayReserve dataTrayReserves in data.TrayReserves)
						{
					        Business.Objects.TrayReserve theTrayReservesThatWasBuilt = null;
							// Keys are positions in data.TrayReserves, which is why index advances
							// once per item, including items resolved through
							// GetOrCreateNonserver.
							if (newIndexesAndObjects.ContainsKey(index))
							{
                            theTrayReservesThatWasBuilt = newIndexesAndObjects[index];

								//update data on the object
                            theTrayReservesThatWasBuilt.LoadData(dataTrayReserves);
						}
						else
						{
								theTrayReservesThatWasBuilt = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.TrayReserve, Business.Objects.TrayReserve>(SessionInstance, dataTrayReserves, this._fieldTrayReserves, AssociationId.Carrier_m_spTrayReserves, false);
							}

                        // Both reused and newly resolved items go into syncList, so its order
                        // matches the contract's order.
                        syncList.Add(theTrayReservesThatWasBuilt);
							index++;
					}

						//Sync the in-proc list (no events will fire)
						this._fieldTrayReserves.SyncInternal(syncList);
				}
					else
					{
						//No data to sync
						this._fieldTrayReserves.ClearInternal();
					}
			}

				//Is this a resource object?
				if(this.IsResourceObject)
			{
					//Resource objects do not have parents and must register with the 
					//Session here, since this data did not go through the ObjectCache
					SessionInstance.ObjectCache.AddStaticNonServer( this.OID_Long, this );
				}

				//Update available object types
				this.UpdateObjectType(ObjectType.Carrier);

				//Invoke Custom On Load Data Complete
				this.OnLoadDataComplete(data);
				// Reached only if every step above succeeded. If any step throws, the object is
				// left with IsLoaded false.
				this.IsLoaded = true;
		}
		}
		
		 /// <summary>
		/// Reloads a server object from a WCF Service
		/// </summary>
		public override void Reload()
				{
			// Fetches fresh data for this OID, parent and server object, then passes it to
			// LoadData. For a resource object that is already loaded, LoadData returns at once, so
			// the reply changes nothing locally.
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
			{
						
				if (Logger.IsDebugEnabled)
						{
					Logger.DoLog("Starting Carrier.Reload()");
						}

				int nRetryAttempts = 0;
				lock (LockObject)
				{
			
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
							//session is back online to create the object again so we throl an exception so it would be caught and processed
							//by the HanldeCommunicationError.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								// All three identifiers are sent so the service can locate this
								// sub-object within its server object.
								DataContractBizObjects.Carrier objData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						
								LoadData(objData);
								
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}		}


		
		#endregion
		#region Custom Collection Event Handlers

			/// <summary>
			/// Forwards an add on the tray list to the service by sending the added item's OID.
			/// There is no retry loop here, so a channel failure propagates to the list operation,
			/// and the scope is left without a commit.
			/// </summary>
			private long OnTrayReservesAdding(object sender, ListChangeArgs args)
			{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnTrayReservesAdding"))
				{
						
					//Get oid to return
				long nOidToReturn = -1;

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
						// Checks the session instances of the incoming item before the service
						// call, so a failed check stops the add before anything is sent.
						ValidateObjectSessionInstances(args.Item);

					lock (LockObject)
					{
								// The item is cast to TrayReserve, so any other item type throws
								// InvalidCastException before the call.
								GetChannel().TrayReservesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Business.Objects.TrayReserve)args.Item).OID_Long );
							}

						transScope.Commit();
					}

					return nOidToReturn;
				}
			}

			/// <summary>
			/// Forwards a removal by position rather than by OID, using the item's index in the
			/// current list at the moment the handler runs.
			/// </summary>
			private long OnTrayReservesRemoving(object sender, ListChangeArgs args)
			{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnTrayReservesRemoving"))
				{
						
						//Get oid to return
				long nOidToReturn = -1;

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
								// The index is read from TrayReserves while holding LockObject, so
								// no other locked call on this object changes the list between the
								// lookup and the call.
								GetChannel().TrayReservesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, TrayReserves.IndexOf((Business.Objects.TrayReserve)args.Item) );
							}

						transScope.Commit();
					}

					return nOidToReturn;
				}
			}

			/// <summary>
			/// Sends a single clear call for the whole list. No per-item information is passed.
			/// </summary>
			private long OnTrayReservesClearing(object sender, ListChangeArgs args)
			{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnTrayReservesClearing"))
				{
						
						//Get oid to return
				long nOidToReturn = -1;

								using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
								GetChannel().TrayReservesClear_Long(OID_Long, ParentId_Long, ServerObjectId );
							}

						transScope.Commit();
					}

					return nOidToReturn;
				}
			}

			/// <summary>
			/// Value1 and Value2 carry the two list positions to swap, and both are cast to int for
			/// the service.
			/// </summary>
			private long OnTrayReservesSwapping(object sender, ListChangeArgs args)
			{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnTrayReservesSwapping"))
				{
						
						//Get oid to return
				long nOidToReturn = -1;

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					lock (LockObject)
					{
								GetChannel().TrayReservesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Value1, (int)args.Value2 );
							}

						transScope.Commit();
					}

					return nOidToReturn;
				}
			}

			/// <summary>
			/// Value1 and Value2 are passed as the move's two positions, in that order, as ints.
			/// </summary>
			private long OnTrayReservesMoving(object sender, ListChangeArgs args)
			{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnTrayReservesMoving"))
				{
						
						//Get oid to return
				long nOidToReturn = -1;

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
						{
					lock (LockObject)
					{
								GetChannel().TrayReservesMove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Value1, (int)args.Value2);
							}
						
						transScope.Commit();
					}

					return nOidToReturn;
				}
			}
		#endregion
		#region Public Properties



	/// <summary>
	/// Holds all TrayReserve objects
	/// </summary>
	[Documentation("A reserve is a 'pocket' or area where a component is picked up.  A TrayReserve encompasses all receptacles on a tray feeder (one level only).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionTypeAttribute("TrayReserve", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.TrayReserveCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<Business.Objects.TrayReserve> TrayReserves
		{
			// Returns the cached list with no service call. LoadData syncs this same instance in
			// place instead of replacing it.
			get
			{
				return _fieldTrayReserves;
		}
		}

	/// <summary>
	/// Gets/sets OmitLevel
	/// </summary>
	/// <remarks>
	/// Forces the optimizer not to setup components on this level.
	/// </remarks>
	[DefaultValue(false)]
	[Documentation("Forces the optimizer not to setup components on this level.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool OmitLevel
	{ 
		// Served from the local field with no service call.
		get 
		{ 
			return _fieldOmitLevel; 
		}
		// Sends the new value to the service, then records the old value for rollback and updates
		// the field. Setting the value the field already holds returns before any call or
		// transaction. If the service call throws, neither the field nor the rollback record
		// changes.
		set
		{
				// The named scope covers both the early return and the full round trip.
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool OmitLevel"))
				{
			//Verify value is different before round trip call
			if (_fieldOmitLevel.Equals(value))
					{
				return;
					}

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
			
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
								//session is back online to create the object again so we throl an exception so it would be caught and processed
								//by the HanldeCommunicationError.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								// The service is called before any local change, so a failed call
								// leaves the field and the rollback log as they were.
								GetChannel().set_OmitLevel_Long( OID_Long, ParentId_Long, ServerObjectId, value );
								
								// The old value is captured before the assignment below. For
								// example, with the field false and value true, the service gets
								// true, RollbackManager stores false, and the field becomes true.
								RollbackManager.Set(_fieldOmitLevel, PropertyId.Carrier_OmitLevel, this);

								//Update local values
								_fieldOmitLevel = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier:bool OmitLevel: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				
				}			
				
				transScope.Commit();
			}			
		}
				}
		}

	/// <summary>
	/// Gets/sets ConveyorTrayLane
	/// </summary>
	/// <remarks>
	/// The conveyor lane where the conveyor tray is located
	/// </remarks>
	[DefaultValue(ProxyBizTypes.ConveyorLaneType.Undefined)]
	[Documentation("The conveyor lane where the conveyor tray is located")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.ConveyorLaneType ConveyorTrayLane
	{ 
		get 
		{ 
			return _fieldConveyorTrayLane; 
		}
		// Same pattern as OmitLevel: skip equal values, call the service with the enum as an int,
		// then record the old lane for rollback and assign the new one.
		set
		{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.ConveyorLaneType ConveyorTrayLane"))
				{
			//Verify value is different before round trip call
			if (_fieldConveyorTrayLane.Equals(value))
					{
				return;
					}

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
			
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
								//session is back online to create the object again so we throl an exception so it would be caught and processed
								//by the HanldeCommunicationError.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								// The enum is sent as its int value, matching the
								// ConveyorTrayLane_Int field that LoadData reads.
								GetChannel().set_ConveyorTrayLane_Int_Long( OID_Long, ParentId_Long, ServerObjectId, (int)value );
								
								// The rollback entry uses Carrier_ConveyorTrayLane, the same id
								// that Undo switches on to restore the field.
								RollbackManager.Set(_fieldConveyorTrayLane, PropertyId.Carrier_ConveyorTrayLane, this);

								//Update local values
								_fieldConveyorTrayLane = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier:ProxyBizTypes.ConveyorLaneType ConveyorTrayLane: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				
				}			
				
				transScope.Commit();
			}			
		}
				}
		}

	/// <summary>
	/// Gets/sets ConveyorTrayPositionRelativeToBoard
	/// </summary>
	/// <remarks>
	/// Position of the tray on the conveyor relative to the board, in case the board and the tray are located on the same lane. In case the tray is presented on the other lane (only if a dual conveyor is configured) the position can be ignored.
	/// </remarks>
	[DefaultValue(ProxyBizTypes.ConveyorTrayPosition.Undefined)]
	[Documentation("Position of the tray on the conveyor relative to the board, in case the board and the tray are located on the same lane. In case the tray is presented on the other lane (only if a dual conveyor is configured) the position can be ignored.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public ProxyBizTypes.ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard
	{ 
		get 
		{ 
			return _fieldConveyorTrayPositionRelativeToBoard; 
		}
		// Same flow as the other setters: skip equal values, send the int value, record the old
		// position, update the field.
		set
		{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard"))
				{
			//Verify value is different before round trip call
			if (_fieldConveyorTrayPositionRelativeToBoard.Equals(value))
					{
				return;
					}

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;
					lock (LockObject)
					{
			
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
								//session is back online to create the object again so we throl an exception so it would be caught and processed
								//by the HanldeCommunicationError.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								GetChannel().set_ConveyorTrayPositionRelativeToBoard_Int_Long( OID_Long, ParentId_Long, ServerObjectId, (int)value );
								
								// Recorded under Carrier_ConveyorTrayPositionRelativeToBoard,
								// which Undo maps back to this field.
								RollbackManager.Set(_fieldConveyorTrayPositionRelativeToBoard, PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard, this);

								//Update local values
								_fieldConveyorTrayPositionRelativeToBoard = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier:ProxyBizTypes.ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				
				}			
				
				transScope.Commit();
			}			
		}
				}
		}

	/// <summary>
	/// Gets Level
	/// </summary>
		[Model(false)]
		public int Level
		{
		// Not cached: every read is a service round trip, with no transaction scope. With no
		// session, the method skips the call and returns 0.
		get 
		{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_int Level"))
				{
					int nRetVal = 0;

					int nRetryAttempts = 0;
			if (SessionInstance != null)
					{
			lock (LockObject)
			{
			
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
								//session is back online to create the object again so we throl an exception so it would be caught and processed
								//by the HanldeCommunicationError.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								//Round trip to server and return result
				nRetVal = GetChannel().get_Level_Long( OID_Long, ParentId_Long, ServerObjectId );

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
				}
							catch (Exception ex)
				{
								Logger.DoLog("Carrier:int Level: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
			}
			
			return nRetVal;
		}
				}
		}

	/// <summary>
	/// Gets CarrierType
	/// </summary>
		[Model(false)]
		public Business.Objects.CarrierType CarrierType
		{
		get 
		{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.CarrierType CarrierType"))
				{
					// Both stay null when there is no session, when the attempts run out, or when
					// the service returns null, and the getter then returns null.
					Business.Objects.CarrierType objRetVal = null;
					DataContractBizObjects.CarrierType dataRetVal = null;

					int nRetryAttempts = 0;
			if (SessionInstance != null)
					{
			lock (LockObject)
			{
			
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
								//session is back online to create the object again so we throl an exception so it would be caught and processed
								//by the HanldeCommunicationError.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								//Round trip to server and return result
								dataRetVal = GetChannel().get_CarrierTypeNi_Long( OID_Long, ParentId_Long, ServerObjectId );

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
				}
							catch (Exception ex)
				{
								Logger.DoLog("Carrier:ProxyBiz.CarrierType CarrierType: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
			}
			
			// A non-null reply is turned into a non-server proxy with this carrier passed as its
			// parent, reusing an existing instance when the helper finds one.
			if (dataRetVal != null)
			{
						objRetVal = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.CarrierType, Business.Objects.CarrierType>(SessionInstance, dataRetVal, this, true);
			}

			return objRetVal;
		}
				}
		}

	/// <summary>
	/// Gets TableOwner
	/// </summary>
		[Model(false)]
		public Business.Objects.Table TableOwner
		{
		get 
		{
				using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.Table TableOwner"))
				{
					// Same round-trip pattern as CarrierType, but the reply is resolved as a
					// server object below.
					Business.Objects.Table objRetVal = null;
					DataContractBizObjects.Table dataRetVal = null;

					int nRetryAttempts = 0;
			if (SessionInstance != null)
					{
			lock (LockObject)
			{
			
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
								//session is back online to create the object again so we throl an exception so it would be caught and processed
								//by the HanldeCommunicationError.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								//Round trip to server and return result
								dataRetVal = GetChannel().get_TableOwnerNi_Long( OID_Long, ParentId_Long, ServerObjectId );

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
				}
							catch (Exception ex)
				{
								Logger.DoLog("Carrier:ProxyBiz.Table TableOwner: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
			}
			
			if (dataRetVal != null)
			{
						// The owning table is resolved through GetOrCreateServer, with no parent
						// argument, unlike CarrierType.
						objRetVal = ObjectInstanceHelper.GetOrCreateServer<DataContractBizObjects.Table, Business.Objects.Table>(SessionInstance, dataRetVal);
			}

			return objRetVal;
		}
				}
		}
		#endregion
		#region Association Members

		/// <summary>
		/// Invoked when Object Association has been updated
		/// </summary>
			protected override void OnUpdatedAssociation()
		 {
			// Reports an association change to the service, passing the current _aid as an int
			// together with the object identifiers. It uses the same liveness check and retry loop
			// as the other calls, with no transaction scope.
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
						
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Carrier.OnUpdatedAssociation()");
				}

							int nRetryAttempts = 0;
							lock (LockObject)
									{
									
										while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
										{
											try
											{
												//During session reset we stop the callbacks so the ServiceIsAlive would be false. We wait till the
												//session is back online to create the object again so we throl an exception so it would be caught and processed
												//by the HanldeCommunicationError.
												if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
													ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							else
							{
								//Round trip to server and return result
								GetChannel().AssociationChanged_Int_Long( ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid );

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
				}
							catch (Exception ex)
				{
								Logger.DoLog("Carrier.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
			}		}

		#endregion
		#region GetChannel Method

		/// <summary>
		/// The channel is looked up from the session manager by contract name and session on each
		/// call, so every call uses whatever channel the session currently holds.
		/// </summary>
		ServiceContracts.ICarrier GetChannel()
		{
			return ProxyArch.SessionManager.GetChannel<ServiceContracts.ICarrier>("ICarrier", SessionInstance);
		}

		#endregion
		#region IProxy Members

		/// <summary>
		/// Exposes the same channel that GetChannel returns, for code that works through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Subscribe Methods

		/// <summary>
		/// Create notifications for the tray-reserve association go to the list. Any other
		/// association id goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(DataContractArchitecture.Notifications.NotificationCreateSubObject notificationCreate )
		{
			//We should add the sub objects that are directly related to this class here
			if( notificationCreate.AID_Int == (int)AssociationId.Carrier_m_spTrayReserves )
			{
				_fieldTrayReserves.ProcessCreateNotification(notificationCreate);
				return;
			}

			//Unknown, possibly a custom object that is not-generated
			this.OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The list is asked first. The custom hook runs only when the list reports that it did
			// not handle the deleted OID.
			if (_fieldTrayReserves.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes asynchronous Notification Update object from Service
		/// </summary>
		internal override void ProcessUpdateNotification(DataContractArchitecture.Notifications.NotificationUpdate notificationUpdate)
		{
				    // Each packet names one property and carries a version. SetVersionAndUpdate
				    // receives the field by ref together with that version. Packets for unknown
				    // property ids go to OnCustomProcessUpdateNotification.
				    foreach (DataContractArchitecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
				    {
					int nVersion = packet.Version;

				    switch ((PropertyId)packet.PropertyId_Int)
				    {
					    case PropertyId.Carrier_OmitLevel:
							// NewValue arrives as object and is cast to the field's type, so a
							// value of another type throws InvalidCastException.
							SetVersionAndUpdate(PropertyId.Carrier_OmitLevel, nVersion, ref _fieldOmitLevel, (bool)packet.NewValue);
					        break;
					    case PropertyId.Carrier_ConveyorTrayLane:
							SetVersionAndUpdate(PropertyId.Carrier_ConveyorTrayLane, nVersion, ref _fieldConveyorTrayLane, (ProxyBizTypes.ConveyorLaneType)packet.NewValue);
					        break;
					    case PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard:
							SetVersionAndUpdate(PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard, nVersion, ref _fieldConveyorTrayPositionRelativeToBoard, (ProxyBizTypes.ConveyorTrayPosition)packet.NewValue);
					        break;
					
					    default: //Not generated
							OnCustomProcessUpdateNotification(packet);
					        break;
				    }
				}
		}

		#endregion

		#region Find Object Methods
		/// <summary>
		/// The int overloads widen to long, which is lossless, and forward to the long versions.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyBaseClassesInterfaces.IObject FindObject(int nOid)
		{
			return FindObject((long) nOid);
		}
		/// <summary>
		/// Delegates to InternalFindObject and logs the outcome in finally. When the search throws,
		/// objRetVal is still null, so the "did not find" line is logged after the error line.
		/// </summary>
		public override ProxyBaseClassesInterfaces.IObject FindObject(long nOid)
				{
			ProxyBaseClassesInterfaces.IObject objRetVal = null;

			if (Logger.IsDebugEnabled)
					{
				Logger.DoLog("Starting Carrier[{1}]:FindObject({0})", nOid, OID_Long);
					}

			try
			{
				objRetVal = InternalFindObject(nOid);
				return objRetVal;
				}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objRetVal != null)
				{
				Logger.DoLog("Carrier[{2}].FindObject({0}) found object type: {1}", nOid, objRetVal.GetType().Name, OID_Long );
				}
				else
				{
					Logger.DoLog("Carrier[{1}].FindObject({0}) did not find Object", nOid, OID_Long );
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyBaseClassesInterfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}
		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep. Outcome logging matches FindObject,
		/// including the "did not find" line after an exception.
		/// </summary>
		public override ProxyBaseClassesInterfaces.IObject FindObjectDeep(long nOid)
		{
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
						
				ProxyBaseClassesInterfaces.IObject objRetVal = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Carrier[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
	
			try
			{
				objRetVal = InternalFindObjectDeep(nOid);
				return objRetVal;
				}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (objRetVal != null)
					{
					Logger.DoLog("Carrier[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRetVal.GetType().Name, OID_Long );
				}
				else
				{
						Logger.DoLog("Carrier[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long );
				}
			}
		}
		}

		/// <summary>
		/// Fills dictServerObjects through InternalGetChildServerObjects. A null dictionary is
		/// rejected before any logging, and the finally block logs the dictionary's count even when
		/// the walk throws.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
						
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
	
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Carrier[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long );
				}
	
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); ;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Carrier.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("Carrier[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Rejects a null list up front, then lets InternalGetChildSubObjects append this object
		/// and its eligible children.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyBaseClassesInterfaces.IObject> childObjects)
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
				Logger.DoLog("Carrier.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
					}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyBaseClassesInterfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}
		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same finally-based outcome
		/// logging as FindObject.
		/// </summary>
		public override ProxyBaseClassesInterfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyBaseClassesInterfaces.IObject objRetVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Carrier[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
					}

			try
			{
				objRetVal = InternalFindServerObject(nServerObjectId);
				return objRetVal;
					}
					catch (Exception ex)
					{
				Logger.DoLog("Carrier.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
			finally
			{
				if (objRetVal != null)
					{
					Logger.DoLog("Carrier[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRetVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("Carrier[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
				}
			}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}
		/// <summary>
		/// If the internal check throws, the finally block still logs false as the result before
		/// the exception propagates.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope context = new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
						
				bool bRetVal = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Carrier[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				bRetVal = InternalIsReferencedInHierarchy(nOid);
					}
					catch (Exception ex)
					{
				Logger.DoLog("Carrier.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
			finally
			{
				Logger.DoLog("Carrier[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID_Long);
			}

			return bRetVal;
					}
				}

		#endregion

		#region Undo

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is restored, and its id selects which field
			// gets the old value.
			UndoProperty prop = operation[0];

			PropertyId eId = prop.Id;
			object objOldValue = prop.Value;

			switch (eId)
			{
				case PropertyId.Carrier_OmitLevel:
				{
					// The log line records the current field value and the value being restored
					// before the field is overwritten.
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + eId.ToString() + "] Value ] [" + _fieldOmitLevel.ToString() + "] Orig Value = [" + (objOldValue == null ? null : objOldValue.ToString()) + "].", "Undo");

					object objOldValueTemp = _fieldOmitLevel;
					// The stored value is unboxed to bool here, so a rollback entry of another
					// type throws InvalidCastException.
					_fieldOmitLevel = (bool) objOldValue;
					objOldValue = objOldValueTemp;
					break;
				}
				
				case PropertyId.Carrier_ConveyorTrayLane:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + eId.ToString() + "] Value ] [" + _fieldConveyorTrayLane.ToString() + "] Orig Value = [" + (objOldValue == null ? null : objOldValue.ToString()) + "].", "Undo");

					object objOldValueTemp = _fieldConveyorTrayLane;
					_fieldConveyorTrayLane = (ProxyBizTypes.ConveyorLaneType) objOldValue;
					objOldValue = objOldValueTemp;
					break;
				}
				
				case PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard:
				{
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + eId.ToString() + "] Value ] [" + _fieldConveyorTrayPositionRelativeToBoard.ToString() + "] Orig Value = [" + (objOldValue == null ? null : objOldValue.ToString()) + "].", "Undo");

					object objOldValueTemp = _fieldConveyorTrayPositionRelativeToBoard;
					_fieldConveyorTrayPositionRelativeToBoard = (ProxyBizTypes.ConveyorTrayPosition) objOldValue;
					objOldValue = objOldValueTemp;
					break;
				}
				
				default:
				{
					// Property ids not handled here are passed to OnCustomUndo.
					objOldValue = OnCustomUndo(eId, objOldValue);
					break;
				}
			}
		}

		#endregion

		#region Internal Methods

		#region Custom On Internal Methods

		#endregion

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyBaseClassesInterfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}
		/// <summary>
		/// Search order: this object, then the tray list by its own OID, then inside the list, then
		/// OnInternalFindObject. The first match wins, so the hook is reached only when nothing in
		/// the list matches.
		/// </summary>
		public override ProxyBaseClassesInterfaces.IObject InternalFindObject(long nOid)
				{
			try
			{
						if (OID_Long == nOid)
						{
							return this;
						}

				ProxyBaseClassesInterfaces.IObject objFind = null;

				//TrayReserve

				if( _fieldTrayReserves != null )
				{
					if (_fieldTrayReserves.OID_Long == nOid)
					{
						return _fieldTrayReserves;
					}

					objFind = ((ProxyBaseClassesInterfaces.InternalIObject)_fieldTrayReserves).InternalFindObject(nOid);
					if (objFind != null)
					{
						return objFind;
							}
						}

				objFind = OnInternalFindObject(nOid);
				return objFind;
					}
					catch (Exception ex)
					{
				Logger.DoLog("Carrier.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyBaseClassesInterfaces.IObject InternalFindObjectDeep(int nOid)
				{
			return InternalFindObjectDeep((long) nOid);
				}
		/// <summary>
		/// Same order as InternalFindObject, but it calls the list's deep search, so matches below
		/// the list's direct items can be found.
		/// </summary>
		public override ProxyBaseClassesInterfaces.IObject InternalFindObjectDeep(long nOid)
			{
			try
				{
				ProxyBaseClassesInterfaces.IObject objFind = null;

						if (OID_Long == nOid)
							{
						return this;
							}

				//TrayReserve
				if (_fieldTrayReserves != null)
					{
					if (_fieldTrayReserves.OID_Long == nOid)
						{
						return _fieldTrayReserves;
							}

					objFind = ((ProxyBaseClassesInterfaces.InternalIObject)_fieldTrayReserves).InternalFindObjectDeep(nOid);
					if (objFind != null)
						{
						return objFind;
						}
					}

				objFind = OnInternalFindObjectDeep(nOid);
				return objFind;
					}
					catch (Exception ex)
					{
				Logger.DoLog("Carrier.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
				}
				}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyBaseClassesInterfaces.IObject InternalFindServerObject(int nServerObjectId)
			{
			return InternalFindServerObject((long) nServerObjectId);
		}
		/// <summary>
		/// Does not compare against this carrier itself. It searches only the tray list and then
		/// the custom hook, which receives the id when the list has no match.
		/// </summary>
		public override ProxyBaseClassesInterfaces.IObject InternalFindServerObject(long nServerObjectId)
			{
			try
			{
					ProxyBaseClassesInterfaces.IObject objFind = null;

					//TrayReserve
					if (_fieldTrayReserves != null)
				{
						objFind = ((ProxyBaseClassesInterfaces.InternalIObject)_fieldTrayReserves).InternalFindServerObject(nServerObjectId);
					if (objFind != null)
					{
							return objFind;
						}
					}

					objFind = OnInternalFindServerObject(nServerObjectId);
					return objFind;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Carrier.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level passed down is one deeper than this call's. For example, a call at
				// level 2 hands level 3 to the tray list and to the hook, and the caller's own
				// variable is unchanged because the int is passed by value.
				nHierarchyLevel++;

				//TrayReserve
				if (_fieldTrayReserves != null && _fieldTrayReserves.IsResourceObject == false)
		{
					((ProxyBaseClassesInterfaces.InternalIObject)_fieldTrayReserves).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
				catch (Exception ex)
		{
					Logger.DoLog("Carrier.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
		}
		}

		/// <summary>
		/// Goes through the entire hierarchy and adds all subobjects to the childobjects list
		/// </summary>
		public override void InternalGetChildSubObjects(List<ProxyBaseClassesInterfaces.IObject> childObjects)
		{
			try
			{
				// This carrier is added before its children, so in the list a parent always
				// precedes its tray reserves. The list is skipped when it is a resource object or
				// a named object.
				childObjects.Add(this);

				//TrayReserve
				if (_fieldTrayReserves != null && _fieldTrayReserves.IsResourceObject == false && _fieldTrayReserves.IsNamedObject == false)
				{
					((ProxyBaseClassesInterfaces.InternalIObject)_fieldTrayReserves).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}
		/// <summary>
		/// Returns true on the first match among this OID, the tray list's OID and the list's own
		/// hierarchy. Only when none of them matches does the custom hook decide the result.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
						if (OID_Long == nOid)
						{
							return true;
						}

				//TrayReserve n to n
				if (_fieldTrayReserves != null)
				{
					if (_fieldTrayReserves.OID_Long == nOid)
							{
								return true;
							}

					if (((ProxyBaseClassesInterfaces.InternalIObject)_fieldTrayReserves).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}

				//Let sub class check for associations
				return OnInternalIsReferencedInHierarchy( nOid );
					}
					catch (Exception ex)
					{
				Logger.DoLog("Carrier.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
		}

		#endregion
	}
	#endregion
}
