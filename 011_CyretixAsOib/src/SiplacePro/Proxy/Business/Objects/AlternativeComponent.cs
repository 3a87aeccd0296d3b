using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Logging = Cyretix.As.Oib.Common.Proxy.Logging;
using Attributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Defines a replacement component for the Placement Machine.  The alternative component is the component that is picked by the PM when it is unable to pick the component specified in the program.
	/// </summary>
	[Serializable]
	public sealed class AlternativeComponent : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Constr/destr


		/// <summary>
		/// Runs after the whole object graph has been deserialized. The session has to be attached
		/// first, because the cache registration below reads _session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer( OID, this);
			}
	
			// Parent links are restored last, after this object is back in the cache.
			SetParentsAfterDeserialization();

		}



		/// <summary>
		/// Holds the referenced Component's OID. The Component object itself is built from it on
		/// demand.
		/// </summary>
		private readonly Coupler _fieldComponentId = new Coupler();

		/// <summary>
		/// The default false matches the DefaultValue attribute on TeachPosition.
		/// </summary>
		private bool _fieldTeachPosition = false;

		/// <summary>
		/// Set only in LoadData and cleared by a delete notification. There is no setter.
		/// </summary>
		private IFeederType _fieldDefaultFeederType;

		private IReserveType _fieldDefaultReserveType;

		/// <summary>Default constructor - must not be called by the user</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponent(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AlternativeComponent()
		{
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent()");
			}

			// Each pass either probes a service marked dead or sends the request. A probe pass
			// sends nothing. The helpers take attempt by ref, so they can change how many passes
			// are left. Only a successful request leaves the loop through break.
			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					// First check if service is marked as alive before executing service request to avoid timeout on each service request
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// Service may have been out of service for a while: 
						// Give it one more try (supposing that in the meantime it has recovered)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
						
						// Create asks the service for a new object. The returned data, including
						// the OID, becomes this proxy's state.
						LoadData(GetChannel().Create());

						// Command succeeded. Mark the service as alive.
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);

				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);

				}
				catch(Exception ex)
				{
					Logging.Logger.DoLog("AlternativeComponent(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				// Only communication and socket failures are retried. Any other exception is
				// logged and rethrown at once, which ends the retry loop.
				throw;
			}
			}
		}


		/// <summary>Public constructor - used by object cache</summary>
		public AlternativeComponent(Session session)
			: base(session)
		{
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent()");
			}

			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					// First check if service is marked as alive before executing service request to avoid timeout on each service request
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// Service may have been out of service for a while: 
						// Give it one more try (supposing that in the meantime it has recovered)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
						
						// Creates a new object on the service with the same retry rules as the
						// parameterless constructor.
						LoadData(GetChannel().Create());

						// Command succeeded. Mark the service as alive.
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);

				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);

				}
				catch(Exception ex)
				{
					Logging.Logger.DoLog("AlternativeComponent(ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			}
		}
		
		/// <summary>Constructor used to create new Business Object when data is loaded from service</summary>
		internal AlternativeComponent(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent data, IObject parent, Session session)
            : base(session)
		{
			// Set Parent
			SetParent(parent , true, true);
			
			// Load data from service
			LoadData(data);


			// add back to parent SubObject cache
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>Constructor used to create new Business Object when data is loaded from service</summary>
		internal AlternativeComponent(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent data,IObject parent, AssociationId aid, Session session)
            : base(session)
		{
			// Set Parent
			SetParent(parent, false, true);
			
			// Load data from service
			LoadData(data);
			// Kept for OnUpdatedAssociation, which sends it to the service as an int.
			_aid= aid;


			// add back to parent SubObject cache
			AddToServerObjectSubObjectCache(parent);
		}

		
		/// <summary>Constructor used to create new Business Object instance when NOTIFICATION_CREATE is received</summary>
		internal AlternativeComponent(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
		{
			// Set Parent
			SetParent(parent , false, true);
		
			// Initial property values come from the update notification inside the create
			// notification. When there is none, the fields keep their defaults.
			UpdateObjectType(ObjectType.AlternativeComponent);
		
			// Load initial data from NOTIFICATION_CREATE
			if (notificationCreate.NotificationUpdate != null)			
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
	
			// flag object as "Data" loaded
			IsLoaded = true;

			// add back to parent SubObject cache
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>Constructor used to create new Business Object instance when child property is not initialized/loaded</summary>
		internal AlternativeComponent(IObject parent, AssociationId aid, Session session)
            : base(session)
		{
			// Set Parent
			SetParent(parent, false, true);
	
			UpdateObjectType(ObjectType.AlternativeComponent);
			// Kept for OnUpdatedAssociation, which sends it to the service as an int.
			_aid= aid;

			// flag object as "Data" loaded
			IsLoaded = true;

			// add back to parent SubObject cache
			AddToServerObjectSubObjectCache(parent);
		}


		#endregion // Constr/destr
		
		#region Loader method
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored without an error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent derivedType = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent;
			if (derivedType != null)
			{
				LoadData(derivedType);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent data)
		{
			// Inside the lock, a resource object that is already loaded returns without touching
			// any field, so Reload and later loads leave it unchanged.
			lock (LockObject)
			{
				// check whether we already have data from service
				if(IsLoaded == true && IsResourceObject)
					return; // we already have loaded data. Skip now...

				Logging.Logger.DoLog("Loading AlternativeComponent with OID: {0}", data.OID);

				// set flag to false (prevent update of service by setters)
				IsLoaded = false;

				// this is not a server object - so unmap OID if Oid is negative
				if (data.OID < 0)
				{
					// this is not a server object - so unmap OID if Oid is negative
					if ( SessionInstance.MapOids.ContainsKey(data.OID))
					{ 
						// The incoming data object is changed in place. For example, if MapOids
						// maps -7 to 1502, both data.OID and this object's OID become 1502. A
						// negative OID with no entry is kept as it is.
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}	

				// set the Oid
				SetOid(data.OID);

				// 1. call base data load method				
				
				base.LoadData(data);

				// The cache key is the OID set just above, so an OID taken from MapOids is cached
				// under the mapped value.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID, this);

				//
				// 3. load primitive data
				//

				_fieldTeachPosition = data.TeachPosition;

				//
				// 4. load reference data
				//

				_fieldComponentId.SetOID(data.Component, SessionInstance);
				// Clearing the resolved object makes the Component getter rebuild it from the
				// coupler's new OID on the next read.
				_fieldComponent = null; 
				
				//
				// 6. load aggregation data
				//

				if (data.PlacementOffset != null)
				{
					// create new object instance or get object from cache and load data
					if ((_fieldPlacementOffset != null) && (_fieldPlacementOffset.OID == data.PlacementOffset.OID))
					{
						// type of service side object might have changed!
						if((int)_fieldPlacementOffset.ObjectType == data.PlacementOffset.ObjectType_Int)
						{
						// Same OID and same type means the existing offset instance is reloaded in
						// place, so holders of the old reference see the new data.
						_fieldPlacementOffset.LoadData(data.PlacementOffset);
					}
						else
						{
							// If the type of client object and service object are not the same!
							_fieldPlacementOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset, PlacementOffset>(SessionInstance, data.PlacementOffset, this, AssociationId.AlternativeComponent_m_spPlacementOffset, false);
						}
					}
					else
					{
						// No offset before, or one with another OID: take a cached instance or
						// create one, attached under this object's association.
						_fieldPlacementOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset, PlacementOffset>(SessionInstance, data.PlacementOffset, this, AssociationId.AlternativeComponent_m_spPlacementOffset,false);
					}
				}
				else
				{
					// The PlacementOffset getter only returns the field, so from here on it reads
					// null until a set or a notification supplies an offset.
					_fieldPlacementOffset = null; // make sure we call Getter to create object
				}

				// The type code picks the concrete feeder type class. A code that matches none of
				// the branches below assigns nothing here.
				if (data.DefaultFeederType != null)
				{
					if (data.DefaultFeederType.ObjectType_Int == 39) _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType,LinearFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)(data.DefaultFeederType));
					if (data.DefaultFeederType.ObjectType_Int == 28) _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType,MatrixTrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)(data.DefaultFeederType));
					if (data.DefaultFeederType.ObjectType_Int == 36) _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType,TapeFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)(data.DefaultFeederType));
					if (data.DefaultFeederType.ObjectType_Int == 33) _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType,TrayFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)(data.DefaultFeederType));
					if (data.DefaultFeederType.ObjectType_Int == 369) _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType,ProcessingFeederType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)(data.DefaultFeederType));
				}
				else
				{
					_fieldDefaultFeederType = null; // make sure we call Getter to create object
				}
				// The type code picks the concrete reserve type class, in the same way as for the
				// feeder type.
				if (data.DefaultReserveType != null)
				{
					if (data.DefaultReserveType.ObjectType_Int == 32) _fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType,LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)(data.DefaultReserveType));
					if (data.DefaultReserveType.ObjectType_Int == 35) _fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType,TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)(data.DefaultReserveType));
					if (data.DefaultReserveType.ObjectType_Int == 22) _fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType,TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)(data.DefaultReserveType));
				}
				else
				{
					_fieldDefaultReserveType = null; // make sure we call Getter to create object
				}
		
				if (IsResourceObject)
				{
					// Resource objects also go into the static non-server cache, the same one
					// OnDeserialization fills.
					SessionInstance.ObjectCache.AddStaticNonServer( OID, this);
				}


				// update object type from base class to reflect latest concrete object type			
				UpdateObjectType( ObjectType.AlternativeComponent);

				// call data loaded event handler
				OnLoadDataComplete(data);
				
				// flag object as "Data" loaded
				IsLoaded = true;
			}
		}


		#endregion // Loader method
		
		#region ForceReload

		/// <summary>
		/// Fetches fresh data by OID, ParentId and ServerObjectId and loads it through LoadData, so
		/// a resource object that is already loaded is not changed by this call.
		/// </summary>
		public override void Reload()
		{
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent.Reload()");
			}

			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					// First check if service is marked as alive before executing service request to avoid timeout on each service request
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// Service may have been out of service for a while: 
						// Give it one more try (supposing that in the meantime it has recovered)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
						// execute service request
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent data = GetChannel().Reload(OID, ParentId, ServerObjectId);
				
						// load new service data into client proxy object
				LoadData( data);
				
						// Command succeeded. Mark the service as alive.
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);

				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);

				}
				catch(Exception ex)
				{
					Logging.Logger.DoLog("AlternativeComponent.Reload(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			}
		}
		#endregion // Reload method
		

		#region Properties

		/// <summary>
		/// Cache of the object resolved from _fieldComponentId. Null means not resolved yet, not
		/// necessarily that there is no Component.
		/// </summary>
		private Component _fieldComponent = null;
		/// <summary>
		/// The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.
		/// </summary>
		[Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public Component Component
		{
			get
			{
				try
				{
					// Resolved lazily from the coupler. While the coupler holds no OID, the getter
					// returns null and builds nothing.
					if (_fieldComponent == null)
					{
						if (_fieldComponentId.IsLoaded)
						{
							_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
						}
					}
					return _fieldComponent;
				}
				catch (Exception ex)
				{
					Logging.Logger.DoLog("AlternativeComponent:ProxyBiz.Component Component: Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			}

			set
			{
				// If the objects are the same, and the Coupler is loaded - this is set, so nothing to do
				// else set the data
				if ((_fieldComponent != null && _fieldComponent.Equals(value)) || 
					(!_fieldComponentId.IsLoaded && value == null))
				{
					return;
				}
				
				// validate that object has required session instance
				ValidateObjectSessionInstances(value);

				// Commit is only reached after the loop. An exception that is rethrown out of the
				// loop leaves the scope without Commit.
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							// First check if service is marked as alive before executing service request to avoid timeout on each service request
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Service may have been out of service for a while: 
								// Give it one more try (supposing that in the meantime it has recovered)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
								
								// A reference is sent with set_ComponentRef and its OID. Clearing
								// uses set_Component with null, and the coupler is reset to OID 0
								// to match.
								if(value != null)
									{
								// Send data to service
										GetChannel().set_ComponentRef(OID ,ParentId ,ServerObjectId ,value.OID );

										// save new value in coupler
										_fieldComponentId.SetOID(value.OID, SessionInstance);
								// remember the new value for rollback
										RollbackManager.Set(_fieldComponent, PropertyId.AlternativeComponent_ComponentRef, this);
										// finally update the new value object in our client proxy object
										_fieldComponent = value;
									}
								else
								{
								// Send data to service
										GetChannel().set_Component(OID ,ParentId ,ServerObjectId , null);
										// delete object reference in coupler
										_fieldComponentId.SetOID(0, SessionInstance);
								// remember the new value for rollback
										RollbackManager.Set(_fieldComponent, PropertyId.AlternativeComponent_ComponentRef, this);
										// finally update the new value object in our client proxy object
										_fieldComponent = null;
								
							}	
								// Command succeeded. Mark the service as alive.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commEx)
						{
							// Service seems to have been stopped. Retry-loop will try to reconnect.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							// Service seems to have been stopped. Retry-loop will try to reconnect.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
						}
						catch(Exception ex)
						{
							Logging.Logger.DoLog("AlternativeComponent:ProxyBiz.Component Component: Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
					}
					scope.Commit();
				}
			}
		}

		private PlacementOffset _fieldPlacementOffset = null;
		/// <summary>
		/// Contains additional offset information, which is relevant for the feature teaching of placement positions. In case the reference is null the position hadn't been taught.
		/// </summary>
		[Documentation("Contains additional offset information, which is relevant for the feature teaching of placement positions. In case the reference is null the position hadn't been taught.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Attributes.Model(true)]
		[Attributes.PropertyStereoType(PropertyType.Aggregate)]
		public  PlacementOffset PlacementOffset
		{
		
			get
			{
				return _fieldPlacementOffset;
			}
			
			set
			{
				// Check if we already have a reference to exactly this object... then nothingto do
				if(_fieldPlacementOffset != null)
				{
					if(_fieldPlacementOffset.Equals(value))
					{
						return;
					}
				}

				// validate that object has required session instances
				ValidateObjectSessionInstances(value);

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							// First check if service is marked as alive before executing service request to avoid timeout on each service request
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Service may have been out of service for a while: 
								// Give it one more try (supposing that in the meantime it has recovered)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
								// remove old object from parent sub object cache, if not null and not same object
								if(_fieldPlacementOffset != null)
								{
									// The same instance is not detached, because it is attached
									// again below.
									if(!object.ReferenceEquals(_fieldPlacementOffset,value))
									{
										_fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull();
									}
								}

								if(value != null)
								{
									// Send data to service
									GetChannel().set_PlacementOffset(OID, ParentId, ServerObjectId, value.OID);

									// remember the new value for rollback
									RollbackManager.Set(_fieldPlacementOffset, PropertyId.AlternativeComponent_PlacementOffset, this);
								
									// finally update the new value object in our client proxy object
									_fieldPlacementOffset = value;
									// Parent and cache links are set only after the field holds
									// the new offset.
									_fieldPlacementOffset.SetParent(this,false, true);
									_fieldPlacementOffset.AddToServerObjectSubObjectCache(this);				
								}
								else
								{
									// Send data to service
									GetChannel().set_PlacementOffset(OID, ParentId, ServerObjectId, null);

									// remember the new value for rollback
									RollbackManager.Set(_fieldPlacementOffset, PropertyId.AlternativeComponent_PlacementOffset, this);
								
									// finally update the new value object in our client proxy object
									_fieldPlacementOffset = null;
								}		
								// Command succeeded. Mark the service as alive.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commEx)
						{
							// Service seems to have been stopped. Retry-loop will try to reconnect.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							// Service seems to have been stopped. Retry-loop will try to reconnect.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
						}
						catch(Exception ex)
						{
							Logging.Logger.DoLog("AlternativeComponent:ProxyBiz.PlacementOffset PlacementOffset: Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
					}
					scope.Commit();
			}
		}
		}

		/// <summary>
		/// Determine if a offset of a placement position of an alternative component has to be taught on the station. This attribute is used in conjunction with the PlacementOffset object.
		/// </summary>
		[Documentation("Determine if a offset of a placement position of an alternative component has to be taught on the station. This attribute is used in conjunction with the PlacementOffset object.")]
		[System.ComponentModel.DefaultValue(false)]
		[Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public  bool TeachPosition
		{
			get
			{
				return _fieldTeachPosition;
			}
			set
			{
				// compare before update
				if(_fieldTeachPosition.Equals(value))
						{
					return;
							}

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							// First check if service is marked as alive before executing service request to avoid timeout on each service request
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Service may have been out of service for a while: 
								// Give it one more try (supposing that in the meantime it has recovered)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
								// Send data to service
								GetChannel().set_TeachPosition(OID, ParentId, ServerObjectId, value);

								// remember the new value for rollback
								RollbackManager.Set(_fieldTeachPosition, PropertyId.AlternativeComponent_TeachPosition, this);
								
								// finally update the new value object in our client proxy object
								_fieldTeachPosition = value;

								// Command succeeded. Mark the service as alive.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commEx)
						{
							// Service seems to have been stopped. Retry-loop will try to reconnect.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							// Service seems to have been stopped. Retry-loop will try to reconnect.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
						}
						catch(Exception ex)
						{
							Logging.Logger.DoLog("AlternativeComponent:bool TeachPosition: Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
					}
					scope.Commit();
				}
			}
		}
		[Attributes.Model(false)]
		public ComponentShape ComponentShape
		{
			get
			{
				// Not cached. Every read is a service request, and null comes back when the
				// service returns no shape.
				ComponentShape ret = null;

				// execute service request
				for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
				{
					try
					{
						// First check if service is marked as alive before executing service request to avoid timeout on each service request
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Service may have been out of service for a while: 
							// Give it one more try (supposing that in the meantime it has recovered)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape data = GetChannel().get_ComponentShapeNi( OID,  ParentId,  ServerObjectId);

					if(data != null)
					{
						ret = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, data);
					}
							
							// Command succeeded. Mark the service as alive.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						// Service seems to have been stopped. Retry-loop will try to reconnect.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						// Service seems to have been stopped. Retry-loop will try to reconnect.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch(Exception ex)
					{
						Logging.Logger.DoLog("AlternativeComponent:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
				}
				return ret;
			}
			set
			{
				// If the objects are the same, nothing to do
				// else set the data

				ComponentShape fieldValue = ComponentShape; 
				// The comparison reads the getter, so each assignment costs one extra service
				// request before the update is sent.
				if ((fieldValue != null && fieldValue.Equals(value)) || 
					(fieldValue == null && value == null))
				{
					return;
				}
				// validate that object has required session instance
				ValidateObjectSessionInstances(value);

				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
					{
						try
						{
							// First check if service is marked as alive before executing service request to avoid timeout on each service request
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Service may have been out of service for a while: 
								// Give it one more try (supposing that in the meantime it has recovered)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
							}
							else
							{
								
								// No local field or rollback entry is kept for the shape. The next
								// read fetches it again.
								if(value != null)
								{
									GetChannel().set_ComponentShapeRef(OID ,ParentId ,ServerObjectId ,value.OID );
								}
							else
							{
									GetChannel().set_ComponentShape(OID ,ParentId ,ServerObjectId , null);

								
							}	
								// Command succeeded. Mark the service as alive.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commEx)
						{
							// Service seems to have been stopped. Retry-loop will try to reconnect.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							// Service seems to have been stopped. Retry-loop will try to reconnect.
							ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
						}
						catch(Exception ex)
						{
							Logging.Logger.DoLog("AlternativeComponent:ProxyBiz.ComponentShape ComponentShape: Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		/// Read-only. It is set only by LoadData and cleared by a delete notification.
		/// </summary>
		[Attributes.Model(true)]
		public IFeederType DefaultFeederType
		{
			get
			{
				return _fieldDefaultFeederType;
			}
		}
		/// <summary>
		/// Read-only. It is set only by LoadData and cleared by a delete notification.
		/// </summary>
		[Attributes.Model(true)]
		public IReserveType DefaultReserveType
		{
			get
			{
				return _fieldDefaultReserveType;
			}
		}
		[Attributes.Model(false)]
		public string DefaultTrayReserveTypeName
		{
			get
			{
				// Every read is a service request, and the result is not cached.
				string ret = null;

				// execute service request
				for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
				{
					try
					{
						// First check if service is marked as alive before executing service request to avoid timeout on each service request
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Service may have been out of service for a while: 
							// Give it one more try (supposing that in the meantime it has recovered)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
						}
						else
						{
							 ret = GetChannel().get_DefaultTrayReserveTypeName( OID,  ParentId,  ServerObjectId);
							
							// Command succeeded. Mark the service as alive.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						// Service seems to have been stopped. Retry-loop will try to reconnect.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						// Service seems to have been stopped. Retry-loop will try to reconnect.
						ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);
					}
					catch(Exception ex)
					{
						Logging.Logger.DoLog("AlternativeComponent:string DefaultTrayReserveTypeName: Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
				}
				return ret;
			}
		}
		#endregion // Properties		

		#region IsAlive Signal
		/// <summary>
		/// Reports the association held in _aid to the service, using the same retry rules as the
		/// other requests.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent.OnUpdatedAssociation()");
			}

			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					// First check if service is marked as alive before executing service request to avoid timeout on each service request
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// Service may have been out of service for a while: 
						// Give it one more try (supposing that in the meantime it has recovered)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
						GetChannel().AssociationChanged_Int(ServerObjectId , ParentId , ServerObjectId , (int)_aid);
						
						// Command succeeded. Mark the service as alive.
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);

				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);

				}
				catch(Exception ex)
				{
					Logging.Logger.DoLog("AlternativeComponent.OnUpdatedAssociation(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			}
		}
		#endregion

		#region GetChannel method
		/// <summary>
		/// The channel is fetched from SessionManager for this session on every call rather than
		/// stored.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAlternativeComponent GetChannel()
		{
			return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAlternativeComponent)Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAlternativeComponent>("IAlternativeComponent", SessionInstance);
		}
		
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion // GetChannel method

		#region TPIProcessUpdateNotification
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Casting an int to the enum never throws, so an unknown AID ends in the custom
			// handler.
			AssociationId aid = (AssociationId) notificationCreate.AID_Int;
			switch (aid)
			{		
				// singles
				case AssociationId.AlternativeComponent_m_spPlacementOffset:	
					// An existing offset is replaced only while its OID is still 0. An offset with
					// a known OID is kept, so a repeated create notification does not swap
					// instances.
					if(_fieldPlacementOffset == null || _fieldPlacementOffset.OID == 0)
					{
					_fieldPlacementOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PlacementOffset>(SessionInstance, notificationCreate, this);
					}
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// The three aggregates are checked in order, and the first OID match ends the search. True
		/// means this object handled the deletion.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldPlacementOffset != null)
			{
				if (_fieldPlacementOffset.OID == nDeleteSubObjectOid)
				{
					// The parent's sub-object list is updated only when a named server parent
					// exists. The field is cleared either way.
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldPlacementOffset);
					}
					_fieldPlacementOffset = null;
					return true;
				}
			}

			if (_fieldDefaultFeederType != null)
			{
				if (_fieldDefaultFeederType.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
					}
					_fieldDefaultFeederType = null;
					return true;
				}
			}

			if (_fieldDefaultReserveType != null)
			{
				if (_fieldDefaultReserveType.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldDefaultReserveType);
					}
					_fieldDefaultReserveType = null;
					return true;
				}
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each one carries its own version for the update
			// helpers.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int newVersion = packet.Version;

				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.AlternativeComponent_ComponentRef:
						// NewValue carries the referenced OID and is unboxed as int, which throws
						// if it is boxed as another type. The resolved field and the coupler are
						// both handed over so they change together.
						SetVersionAndUpdateReference<Component>(PropertyId.AlternativeComponent_ComponentRef, newVersion, ref _fieldComponent, _fieldComponentId, (int)packet.NewValue);
						break;
					case PropertyId.AlternativeComponent_PlacementOffset:
						SetVersionAndUpdate(PropertyId.AlternativeComponent_PlacementOffset, newVersion, ref _fieldPlacementOffset,(PlacementOffset) packet.NewValue) ;
						break;
					case PropertyId.AlternativeComponent_TeachPosition:
						SetVersionAndUpdate(PropertyId.AlternativeComponent_TeachPosition, newVersion, ref _fieldTeachPosition,(bool) packet.NewValue) ;
						break;
					// Any other property id is handed to the custom handler.
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}

		}
		#endregion // TPIProcessUpdateNotification

		#region Find- and GetChildServerObjects
		/// <summary>
		/// Searches this object and its aggregates only. The Component reference is not followed.
		/// The finally block also runs when an exception is thrown, and ret is still null then.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject ret = null;
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				ret = InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.FindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Logging.Logger.DoLog("AlternativeComponent[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
				}
				else
				{
					Logging.Logger.DoLog("AlternativeComponent[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return ret;
		}
	
		/// <summary>
		/// Unlike FindObject, this also follows the Component reference. It may build the Component
		/// from the coupler as a side effect.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject ret = null;
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				ret = InternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.FindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Logging.Logger.DoLog("AlternativeComponent[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID);
				}
				else
				{
					Logging.Logger.DoLog("AlternativeComponent[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return ret;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try, because the finally block reads dictServerObjects.Count.
			if(dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.GetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logging.Logger.DoLog("AlternativeComponent[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new System.ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.GetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject ret = null;

			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				ret = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.FindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Logging.Logger.DoLog("AlternativeComponent[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID);
				}
				else
				{
					Logging.Logger.DoLog("AlternativeComponent[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return ret;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool ret = false;
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				ret = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.IsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logging.Logger.DoLog("AlternativeComponent[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID);
			}
			return ret;
		}


		#endregion // Find- and GetChildServerObjects
		
		#region Procedures
		/// <summary>Constructor with attributes initialized</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponent(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AlternativeComponent(Component objComponent, PlacementOffset objPlacementOffset, Nullable<bool> bTeachPosition)
		{
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent(objComponent==null?0:objComponent.OID,objPlacementOffset==null?0:objPlacementOffset.OID,bTeachPosition)");
			}

			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					// First check if service is marked as alive before executing service request to avoid timeout on each service request
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// Service may have been out of service for a while: 
						// Give it one more try (supposing that in the meantime it has recovered)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
						// Only the arguments that are supplied are copied. Omitted ones keep the
						// contract object's defaults.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent();

				if(objComponent != null)
						{
							data.Component = objComponent.OID;
						}
						if(objPlacementOffset != null)
						{
							// The offset is sent as a stub that carries only its OID.
							data.PlacementOffset = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset {OID = objPlacementOffset.OID};
						}
						if(bTeachPosition.HasValue)
						{
							data.TeachPosition = bTeachPosition.Value;
						}

						// The service creates the object from the initial data, and the response
						// is loaded like any other data.
						LoadData(GetChannel().CreateWithInitialData(data));
						// Command succeeded. Mark the service as alive.
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);

				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);

				}
				catch(Exception ex)
				{
					Logging.Logger.DoLog("AlternativeComponent(ProxyBiz.Component objComponent,ProxyBiz.PlacementOffset objPlacementOffset,bool? bTeachPosition): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			}
			// Reached only if no exception escaped the retry loop.
			scope.Commit();
			}
		}

		/// <summary>Constructor with attributes initialized</summary>
		public AlternativeComponent(Component objComponent, PlacementOffset objPlacementOffset, Nullable<bool> bTeachPosition, Session session)
			: base(session)
		{
			if(Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting AlternativeComponent(objComponent==null?0:objComponent.OID,objPlacementOffset==null?0:objPlacementOffset.OID,bTeachPosition)");
			}

			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
			for (int attempt = 0; attempt < SessionInstance.MaxNumberOfRetryAttempts; attempt++)
			{
				try
				{
					// First check if service is marked as alive before executing service request to avoid timeout on each service request
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// Service may have been out of service for a while: 
						// Give it one more try (supposing that in the meantime it has recovered)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponent();

				if(objComponent != null)
						{
							data.Component = objComponent.OID;
						}
						if(objPlacementOffset != null)
						{
							data.PlacementOffset = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset {OID = objPlacementOffset.OID};
						}
						if(bTeachPosition.HasValue)
						{
							data.TeachPosition = bTeachPosition.Value;
						}

						// Same creation path as the constructor without a session, but it runs
						// against the given session.
						LoadData(GetChannel().CreateWithInitialData(data));
						// Command succeeded. Mark the service as alive.
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, commEx, SessionInstance);

				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					// Service seems to have been stopped. Retry-loop will try to reconnect.
					ReliableChannelHelper.HandleCommunicationError(ref attempt, socketEx, SessionInstance);

				}
				catch(Exception ex)
				{
					Logging.Logger.DoLog("AlternativeComponent(ProxyBiz.Component objComponent,ProxyBiz.PlacementOffset objPlacementOffset,bool? bTeachPosition, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			}
			scope.Commit();
			}
		}
		#endregion // Procedures

		#region IUndo
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is read, and it must be an UndoProperty or the
			// cast throws.
			UndoProperty undo = (UndoProperty)operation[0];
			
			PropertyId id = undo.Id;
			object value = undo.Value;
			
			switch (id)
			{
			case PropertyId.AlternativeComponent_ComponentRef:
				Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldComponent + "] Orig Value = [" + value + "].", new object[] {"Undo"});

				object undoPropObjectComponentRef = _fieldComponent;	
				
				// Undo changes client state only. No service request is made here.
				_fieldComponent = (Component) value;
				// update coupling object reference!
				if (_fieldComponent != null)
				{
					_fieldComponentId.SetOID(_fieldComponent.OID, SessionInstance);
				}
				else
				{
					// OID 0 clears the coupler, the same as the setter's null path.
					_fieldComponentId.SetOID(0, SessionInstance);
				}
				
				value = undoPropObjectComponentRef;
	
				break;
			case PropertyId.AlternativeComponent_PlacementOffset:
				Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPlacementOffset + "] Orig Value = [" + value + "].", new object[] {"Undo"});

				// remove from cache and set parent to null as we are using proxy cache the "real" cache will be updated at next service request
				if(_fieldPlacementOffset != null)
				{
					// The same instance is not detached, because it is attached again below.
					if(!object.ReferenceEquals(_fieldPlacementOffset,(PlacementOffset)value))
					{
						_fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull();
					}
				}
				
				object undoPropObjectPlacementOffset = _fieldPlacementOffset;	
				
				_fieldPlacementOffset = (PlacementOffset) value;
				if(_fieldPlacementOffset != null)
				{
					_fieldPlacementOffset.SetParent(this, false, true);
					_fieldPlacementOffset.AddToServerObjectSubObjectCache( this);
				}
				
				value = undoPropObjectPlacementOffset;
	
				break;
			case PropertyId.AlternativeComponent_TeachPosition:
				Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldTeachPosition.ToString() + "] Orig Value = [" + value + "].", new object[] {"Undo"});

				// store object value before overwrite, so that we can put it into the undo array
				object undoPropBoolTeachPosition = _fieldTeachPosition;	
				
				// Unboxing throws if the stored value is not a bool.
				_fieldTeachPosition = (bool) value;
				
				value = undoPropBoolTeachPosition;
	
				break;
			default:
				value = OnCustomUndo(id, value);
				break;
			}
		}
		#endregion // IUndo
		
		#region InternalFind- and InternalGetChildServerObjects
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}
				//
				// 1. Try to find object in aggregations
				//
				IObject objRef = null;
				
				if (_fieldPlacementOffset != null)
				{
					// Each aggregate is searched inside first, and only then is its own OID
					// compared.
					objRef = _fieldPlacementOffset.InternalFindObject(nOid);

					if (objRef != null)
						return objRef;

					if (_fieldPlacementOffset.OID== nOid)
							{
						return _fieldPlacementOffset;
								}
				}
				
				if (_fieldDefaultFeederType != null)
				{
					objRef = ((InternalIObject)_fieldDefaultFeederType).InternalFindObject(nOid);

					if (objRef != null)
						return objRef;

					if (_fieldDefaultFeederType.OID== nOid)
							{
						return _fieldDefaultFeederType;
								}
				}
				
				if (_fieldDefaultReserveType != null)
				{
					objRef = ((InternalIObject)_fieldDefaultReserveType).InternalFindObject(nOid);

					if (objRef != null)
						return objRef;

					if (_fieldDefaultReserveType.OID== nOid)
							{
						return _fieldDefaultReserveType;
								}
				}
				
				//
				// 2. Try to find object referenced in single value reference properties
				//
				// We can't find what's not loaded...
				
				//
				// 3. Try to find object referenced in multi-value reference properties
				//
				// We can't find what's not loaded...

				//
				// 4. Try to find object referenced in single value association properties
				//
				// We can't find what's not loaded...

				//
				// 5. Try to find object referenced in multi-value association properties
				//
				// We can't find what's not loaded...

				//
				// 6. Search for object in custom part
				//
				objRef = OnInternalFindObject(nOid);
				return objRef;
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.InternalFindObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject ret = null;
				if (OID == nOid)
				{
					return this;
				}
				
				//
				// 1. populate couplers (if not loaded already)
				//
				if (_fieldComponent == null && _fieldComponentId.IsLoaded)
				{
					// Resolving here means a deep search can build the Component as a side effect.
					_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component> (SessionInstance, _fieldComponentId);
				}
				
				//
				// 2. search in all loaded children
				//
				
				if (_fieldComponent != null)
				{
					ret = _fieldComponent.InternalFindObjectDeep(nOid);
					if (ret != null)
						return ret;
					if (_fieldComponent.OID == nOid)
					{
						return _fieldComponent;
					}
				}
				
				if (_fieldPlacementOffset != null)
				{
					ret = _fieldPlacementOffset.InternalFindObjectDeep(nOid);
					if (ret != null)
						return ret;
					if (_fieldPlacementOffset.OID== nOid)
					{
						return _fieldPlacementOffset;
					}
				}
				
				if (_fieldDefaultFeederType != null)
				{
					ret = ((InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
					if (ret != null)
						return ret;
					if (_fieldDefaultFeederType.OID== nOid)
					{
						return _fieldDefaultFeederType;
					}
				}
				
				if (_fieldDefaultReserveType != null)
				{
					ret = ((InternalIObject)_fieldDefaultReserveType).InternalFindObjectDeep(nOid);
					if (ret != null)
						return ret;
					if (_fieldDefaultReserveType.OID== nOid)
					{
						return _fieldDefaultReserveType;
					}
				}
				
				//
				// 3. custom part
				//
				ret = OnInternalFindObjectDeep(nOid);
				return ret;
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.InternalFindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
	
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject ret = null;
				// 
				// 1. Find object in coupled server objects (single and multi-value) (if not already loaded)
				//
				if (this._fieldComponentId.IsLoaded && this._fieldComponentId.OID == nServerObjectId)
				{
					if (_fieldComponent == null)
					{
						_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>( SessionInstance, _fieldComponentId);
					}
					Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
					return _fieldComponent;
				}

				//
				// 2. Try to find object in aggregations
				//
				
				if (this._fieldPlacementOffset != null)
				{
					ret = _fieldPlacementOffset.InternalFindServerObject(nServerObjectId);
					if (ret != null)
						return ret;
				}
				
				if (this._fieldDefaultFeederType != null)
				{
					ret = ((InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
					if (ret != null)
						return ret;
				}
				
				if (this._fieldDefaultReserveType != null)
				{
					ret = ((InternalIObject)_fieldDefaultReserveType).InternalFindServerObject(nServerObjectId);
					if (ret != null)
						return ret;
				}
				
				//
				// 3. custom part
				//
				ret = OnInternalFindServerObject(nServerObjectId);
				return ret;
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.InternalFindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
	
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below the caller. For example, a call with level
				// 2 records the Component at level 3 and passes 3 down.
				nHierarchyLevel++;
				//
				// 1. populate couplers (if not loaded already)
				//
				if (bOnlyIncludeLoaded == false)
				{
					if (_fieldComponent == null && _fieldComponentId.IsLoaded)
					{
						_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>( SessionInstance, _fieldComponentId);
					}
				}
				
				//
				// 2. get all loaded server object from coupled objects
				//
				if (_fieldComponent != null)
				{
					// Only server objects are added, and the first level stored for each is kept.
					// Recursion into the Component still happens when it was already in the
					// dictionary.
					if (_fieldComponent.IsServerObject == true)
					{
						if (!dictServerObjects.ContainsKey(_fieldComponent))
						{
							dictServerObjects.Add(_fieldComponent, nHierarchyLevel);
						}
						
						_fieldComponent.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				
				//
				// 3. scan all aggregations
				//
				if (_fieldPlacementOffset != null)
				{
					// Resource aggregates are not descended into.
					if (_fieldPlacementOffset.IsResourceObject == false)
					{
						_fieldPlacementOffset.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				
				if (_fieldDefaultFeederType != null)
				{
					if (_fieldDefaultFeederType.IsResourceObject == false)
					{
						((InternalIObject)_fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				
				if (_fieldDefaultReserveType != null)
				{
					if (_fieldDefaultReserveType.IsResourceObject == false)
					{
						((InternalIObject)_fieldDefaultReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				
				//
				// 4. custom part(Step 1)
				//
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel , dictServerObjects);
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.InternalGetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is listed before its children.
				childObjects.Add(this);

				//
				// 1. scan all aggregations
				//
				if (_fieldPlacementOffset != null)
				{
					// Resource and named aggregates are not descended into.
					if (_fieldPlacementOffset.IsResourceObject == false && _fieldPlacementOffset.IsNamedObject == false)
					{
						_fieldPlacementOffset.InternalGetChildSubObjects(childObjects);
					}
				}
				
				if (_fieldDefaultFeederType != null)
				{
					if (_fieldDefaultFeederType.IsResourceObject == false && _fieldDefaultFeederType.IsNamedObject == false)
					{
						((InternalIObject)_fieldDefaultFeederType).InternalGetChildSubObjects(childObjects);
					}
				}
				
				if (_fieldDefaultReserveType != null)
				{
					if (_fieldDefaultReserveType.IsResourceObject == false && _fieldDefaultReserveType.IsNamedObject == false)
					{
						((InternalIObject)_fieldDefaultReserveType).InternalGetChildSubObjects(childObjects);
					}
				}
				
				//
				// 4. custom part(Step 1)
				//
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.InternalGetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// The Component is searched only when it is already resolved. Unlike
				// FindObjectDeep, it is not built from the coupler here.
				if(OID == nOid)
				{
					return true;
				}
				
				//
				// 1. reference properties
				//
				if (_fieldComponent != null)
				{
					if (_fieldComponent.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if(_fieldComponent.OID == nOid)
					{
						return true;
					}
				}
				
				//
				// 2. search in all loaded children
				//
				
				// single aggregation sub objects:
				//
				if (_fieldPlacementOffset != null)
				{
					if (_fieldPlacementOffset.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if(_fieldPlacementOffset.OID == nOid)
					{
						return true;
					}
				}
				
				if (_fieldDefaultFeederType != null)
				{
					if (((InternalIObject)_fieldDefaultFeederType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if(_fieldDefaultFeederType.OID == nOid)
					{
						return true;
					}
				}
				
				if (_fieldDefaultReserveType != null)
				{
					if (((InternalIObject)_fieldDefaultReserveType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if(_fieldDefaultReserveType.OID == nOid)
					{
						return true;
					}
				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logging.Logger.DoLog("AlternativeComponent.InternalIsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}


		#endregion // InternalFind- and InternalGetChildServerObjects
	}
}
