using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Attributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using ContractService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ContractsNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ContractsDataBO = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This class represents the proxy for the contract class StationLocation. It is used by an UI to access the corresponding 
	/// function and property in the service.
	/// </summary>
	[Serializable]
	public sealed class StationLocation : NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Private Variables

		///<summary>
		///Link to an attachable head object.  A head is a component-handling mechanism that uses cameras and nozzles.  The head 'picks up' 
		///components from feeders via its nozzles and then places them on the board.   SIPLACE machines have three types of heads:
		///Revolver-6 (with 6 segments), Revolver-12 (with 12 segments), and IC (Pick and Place).  Nozzles are assigned to head segments 
		///for component processing.   Different stations can have different types of heads (which makes them 'attachable'):  F4: Rev-12 and IC
		///F5-6: Rev-6, and IC
		///S20/S23/HS50: Rev-12
		///</summary>
		private AttachableHead _fieldAttachableHead;
		///<summary>
		///Stations may possess multiple cameras, but only one IC/Flip Chip camera.  Use this property to link to an existing IC/Flip Chip camera object.
		///</summary>
		private Camera _fieldFlipChipCamera;
		///<summary>
		///Stations may possess multiple cameras, but only one coplanarity camera.  Use this property to link to an existing coplanarity camera object.
		///</summary>
		private Camera _fieldCoplanCamera;
		///<summary>
		///Links to a component sensor object.  A component sensor is one of four types of placement station cameras, developed for 12 nozzle heads, 
		///whose main role is to check for the following conditions: for the presence of a component, if the component is of the wrong type or if 
		///the correct component is in the wrong position, and to improve the 0201 component pickup rate.The component cameras in the head are not 
		///replaced by the component sensor. Instead, component sensor is implemented analogous to the component camera. Both the cameras and the BE 
		///sensor work together.The component sensor does not have to be mounted on all portals of the station.
		///</summary>
		private Camera _fieldComponentSensor;
		///<summary>
		///The component camera, which is assembled stationary at the station location.
		///</summary>
		private Camera _fieldStationaryComponentCamera;
		///<summary>
		///The component camera, which is assembled at the placement head
		///</summary>
		private Camera _fieldHeadMountedComponentCamera;
		///<summary>
		///NozzleChangerCollection
		///</summary>
		private DictionaryProxy<int, NozzleChanger> _fieldNozzleChangers;
		///<summary>
		///The instance of the table insert of this location.
		///</summary>
		private TableInsert _fieldTableInsert;
		///<summary>
		///Coupler on the _fieldTable variable.
		///</summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTableId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		///<summary>
		///Reference the table assigned to this station location
		///</summary>
		private Table _fieldTable;

		#endregion

		#region Constructors
		#region Public - A NonServerObject has these by default

		/// <summary>
		/// Constructor to create a new instance
		/// </summary>
		/// <param name="objAttachableHead">Attach the type of head that will be used within this location.   Note that this includes 
		/// revolvers, which are custom equipped for sequential pickup options.   Additionally, pick&place (manipulator type) heads also exist.</param>
		/// <param name="objFlipChipCamera">Link to an existing IC/Flip Chip camera object.</param>
		/// <param name="objCoplanCamera">Link to an existing coplanarity camera object.</param>
		/// <param name="objComponentSensor">Link to an existing component sensor object.  A component sensor is one of four types of 
		/// placement station cameras, developed for 12 nozzle heads, whose main role is to check for the following conditions:  for the presence 
		/// of a component, if the component is of the wrong type or if the correct component is in the wrong position,  and to improve the 0201 
		/// component pickup rate.The component cameras in the head are not replaced by the component sensor. Instead, component sensor is 
		/// implemented analogous to the component camera. Both the cameras and the BE sensor work together.The component sensor does not
		/// have to be mounted on all portals of the station.</param>
		/// <param name="objStationaryComponentCamera">A new component camera, which is assembled stationary at the station location.</param>
		/// <param name="objHeadMountedComponentCamera">A new component camera, which is assembled at the placement head. </param>
		/// <param name="objTable">Initial instance of the Table object.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
				  "Please use StationLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StationLocation(AttachableHead objAttachableHead, Camera objFlipChipCamera, Camera objCoplanCamera, Camera objComponentSensor, Camera objStationaryComponentCamera, Camera objHeadMountedComponentCamera, Table objTable)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation(objAttachableHead==null?0:objAttachableHead.OID," +
							 "objFlipChipCamera==null?0:objFlipChipCamera.OID," +
							 "objCoplanCamera==null?0:objCoplanCamera.OID," +
							 "objComponentSensor==null?0:objComponentSensor.OID," +
							 "objStationaryComponentCamera==null?0:objStationaryComponentCamera.OID," +
							 "objHeadMountedComponentCamera==null?0:objHeadMountedComponentCamera.OID," +
							 "objTable==null?0:objTable.OID)");
			}

			using (TransactionScope scope = new TransactionScope(SessionInstance))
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
							// Only OIDs of the linked objects are sent; the server returns the
							// full object, which LoadData then loads.
							ContractsDataBO.StationLocation dataTempStationLocation = new ContractsDataBO.StationLocation();
							if (objAttachableHead != null)
							{
								dataTempStationLocation.AttachableHead = new ContractsDataBO.AttachableHead() { OID_Long = objAttachableHead.OID_Long };

							}
							if (objFlipChipCamera != null)
							{
								dataTempStationLocation.FlipChipCamera = new ContractsDataBO.Camera() { OID_Long = objFlipChipCamera.OID_Long };

							}
							if (objCoplanCamera != null)
							{
								dataTempStationLocation.CoplanCamera = new ContractsDataBO.Camera() { OID_Long = objCoplanCamera.OID_Long };

							}
							if (objComponentSensor != null)
							{
								dataTempStationLocation.ComponentSensor = new ContractsDataBO.Camera() { OID_Long = objComponentSensor.OID_Long };

							}
							if (objStationaryComponentCamera != null)
							{
								dataTempStationLocation.StationaryComponentCamera = new ContractsDataBO.Camera() { OID_Long = objStationaryComponentCamera.OID_Long };

							}
							if (objHeadMountedComponentCamera != null)
							{
								dataTempStationLocation.HeadMountedComponentCamera = new ContractsDataBO.Camera() { OID_Long = objHeadMountedComponentCamera.OID_Long };

							}
							if (objTable != null)
							{
								// The table is sent as a bare id rather than as a nested object.
								dataTempStationLocation.Table_Long = objTable.OID_Long;
							}
							// The create call and load sit inside the retry loop. A communication
							// failure after the server has created the object can therefore lead
							// to another create on retry.
							LoadData(GetChannel().CreateWithInitialData(dataTempStationLocation));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("StationLocation(ProxyBiz.AttachableHead objAttachableHead,ProxyBiz.Camera objFlipChipCamera,ProxyBiz.Camera objCoplanCamera," +
											"ProxyBiz.Camera objComponentSensor,ProxyBiz.Camera objStationaryComponentCamera,ProxyBiz.Camera objHeadMountedComponentCamera,ProxyBiz.Table objTable): " +
										"Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// The scope is committed even if all retries failed and nothing was loaded.
				scope.Commit();
			}
		}

		/// <summary>
		/// Constructor to create a new instance
		/// </summary>
		/// <param name="objAttachableHead">Attach the type of head that will be used within this location.   Note that this includes 
		/// revolvers, which are custom equipped for sequential pickup options.   Additionally, pick&place (manipulator type) heads also exist.</param>
		/// <param name="objFlipChipCamera">Link to an existing IC/Flip Chip camera object.</param>
		/// <param name="objCoplanCamera">Link to an existing coplanarity camera object.</param>
		/// <param name="objComponentSensor">Link to an existing component sensor object.  A component sensor is one of four types of 
		/// placement station cameras, developed for 12 nozzle heads, whose main role is to check for the following conditions:  for the presence 
		/// of a component, if the component is of the wrong type or if the correct component is in the wrong position,  and to improve the 0201 
		/// component pickup rate.The component cameras in the head are not replaced by the component sensor. Instead, component sensor is 
		/// implemented analogous to the component camera. Both the cameras and the BE sensor work together.The component sensor does not
		/// have to be mounted on all portals of the station.</param>
		/// <param name="objStationaryComponentCamera">A new component camera, which is assembled stationary at the station location.</param>
		/// <param name="objHeadMountedComponentCamera">A new component camera, which is assembled at the placement head. </param>
		/// <param name="objTable">Initial instance of the Table object.</param>
		/// <param name="session">The SPI adapter.</param>
		public StationLocation(AttachableHead objAttachableHead, Camera objFlipChipCamera, Camera objCoplanCamera, Camera objComponentSensor, Camera objStationaryComponentCamera, Camera objHeadMountedComponentCamera, Table objTable, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation(objAttachableHead==null?0:objAttachableHead.OID," +
							 "objFlipChipCamera==null?0:objFlipChipCamera.OID," +
							 "objCoplanCamera==null?0:objCoplanCamera.OID," +
							 "objComponentSensor==null?0:objComponentSensor.OID," +
							 "objStationaryComponentCamera==null?0:objStationaryComponentCamera.OID," +
							 "objHeadMountedComponentCamera==null?0:objHeadMountedComponentCamera.OID," +
							 "objTable==null?0:objTable.OID)");
			}

			using (TransactionScope scope = new TransactionScope(SessionInstance))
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
							// The same request shape as the session-less constructor, but with the
							// given session.
							ContractsDataBO.StationLocation dataTempStationLocation = new ContractsDataBO.StationLocation();
							if (objAttachableHead != null)
							{
								dataTempStationLocation.AttachableHead = new ContractsDataBO.AttachableHead() { OID_Long = objAttachableHead.OID_Long };

							}
							if (objFlipChipCamera != null)
							{
								dataTempStationLocation.FlipChipCamera = new ContractsDataBO.Camera() { OID_Long = objFlipChipCamera.OID_Long };

							}
							if (objCoplanCamera != null)
							{
								dataTempStationLocation.CoplanCamera = new ContractsDataBO.Camera() { OID_Long = objCoplanCamera.OID_Long };

							}
							if (objComponentSensor != null)
							{
								dataTempStationLocation.ComponentSensor = new ContractsDataBO.Camera() { OID_Long = objComponentSensor.OID_Long };

							}
							if (objStationaryComponentCamera != null)
							{
								dataTempStationLocation.StationaryComponentCamera = new ContractsDataBO.Camera() { OID_Long = objStationaryComponentCamera.OID_Long };

							}
							if (objHeadMountedComponentCamera != null)
							{
								dataTempStationLocation.HeadMountedComponentCamera = new ContractsDataBO.Camera() { OID_Long = objHeadMountedComponentCamera.OID_Long };

							}
							if (objTable != null)
							{
								dataTempStationLocation.Table_Long = objTable.OID_Long;
							}
							// The server creates the object and the proxy loads the returned data.
							LoadData(GetChannel().CreateWithInitialData(dataTempStationLocation));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("StationLocation(ProxyBiz.AttachableHead objAttachableHead,ProxyBiz.Camera objFlipChipCamera,ProxyBiz.Camera objCoplanCamera," +
										"ProxyBiz.Camera objComponentSensor,ProxyBiz.Camera objStationaryComponentCamera,ProxyBiz.Camera objHeadMountedComponentCamera,ProxyBiz.Table objTable, ProxyArch.Session session): " +
										"Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		#endregion

		#region Local

		#region Parent DictionaryProxy
		private DictionaryProxy<Location, StationLocation> StationLocationsParent
		{
			get
			{
				// The parent is expected to be the StationLocations dictionary keyed by Location.
				// Any other parent, or none, yields null and a log entry.
				DictionaryProxy<Location, StationLocation> dictCollection = Parent as DictionaryProxy<Location, StationLocation>;
				if (dictCollection == null)
				{
					Logger.DoLog("Could not get Parent Collection. Maybe this instance was removed? this: {0}", this);
				}
				return dictCollection;
			}
		}
		#endregion

		#region Location of this instance
		public Location Location
		{
			// The location is the key under which this instance is stored in its parent
			// dictionary; it is null once the instance has been detached.
			get { return StationLocationsParent?.KeyFromValue(this); }
		}
		#endregion

		#region StationSetup of this instance
		public StationSetup StationSetup
		{
			get
			{
				StationSetup stationSetup = null;
				var dictParent = StationLocationsParent;
				if (dictParent != null)
				{
					// The station setup is the parent of the parent dictionary.
					stationSetup = dictParent?.Parent as StationSetup;
					if (stationSetup == null)
					{
						Logger.DoLog("Could not get StationSetup (parent of this parent) of this: {0}", this);
					}
				}
				return stationSetup;
			}
		}
		#endregion

		#region Station of this instance
		public Station Station
		{
			// Null propagates: any missing link in the chain gives null instead of an exception.
			get { return StationSetup?.Station; }
		}
		#endregion

		#region StationType of this instance
		public StationType StationType
		{
			get { return Station?.Type; }
		}
		#endregion

		#region Business rule checks
		private void OnAssignTableBusinessRuleCheck(Table newVal)
		{
			// The local rule cache is refreshed after a table assignment.
			BusinessRuleReload();
		}

		private void OnRemoveNozzleChangerOnRowBusinessRuleCheck(int nRow)
		{
			BusinessRuleReload();
		}

		private bool OnRemoveInvalidNozzleChangersBusinessRuleCheck(bool ret)
		{
			BusinessRuleReload();
			return ret;
		}

		private Point2d OnGetFeederTableSpecificMountOffsetBusinessRuleCheck(Point2d proxyReturn, IFeederType iFeederType)
		{
			// This passes the value through unchanged.
			return proxyReturn;
		}
		#endregion

		#region Associated StationLocation
		/// <summary>
		/// Get the station location of the other location on the same gantry, if the station has only one gantry.
		/// </summary>
		/// <returns>The associated station location or null.</returns>
		public StationLocation GetAssociatedStationLocation()
		{
			Location location = Location;
			if (location?.Parent != null)
			{
				Gantry gantry = location.Parent.Parent as Gantry;
				if (gantry != null)
				{
					ListProxy<Gantry> gantries = gantry.Parent as ListProxy<Gantry>;
					if (gantries != null)
					{
						// A partner location is looked for only when the gantry list has exactly
						// one gantry.
						if (gantries.Count == 1)
						{
							foreach (Location gantryLocation in gantry.Locations)
							{
								// The first other location on the gantry that is in the setup's
								// dictionary is returned. Locations that are not found are logged
								// and skipped.
								if (gantryLocation.OID_Long != location.OID_Long)
								{
									StationLocation associatedStationLocation;
									if (StationSetup.StationLocations.TryGetValue(gantryLocation, out associatedStationLocation))
									{
										return associatedStationLocation;
									}
									Logger.DoLog("Associated Location was not found in StationSetup.StationLocations collection of this: {0}", this);
								}
							}
							// Reached when the gantry has no other location, or none of them is in
							// the dictionary.
							Logger.DoLog("Could not get Location in Gantry.Locations of this: {0}", this);
						}
					}
					else
					{
						Logger.DoLog("Could not get List<Gantry> of this: {0}", this);
					}
				}
				else
				{
					Logger.DoLog("Could not get Gantry of this: {0}", this);
				}
			}
			return null;
		}
		#endregion
		#endregion

		#region Callback handling for de-serialization
		/// <summary>
		/// This method will be called as a callback.
		/// </summary>
		/// <param name="sender">Caller of this method.</param>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// The deserialization session is bound first, so the cache registration and parent
			// wiring below use it.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			if (_session != null)
			{
				// Only resource objects are put in the static cache; other objects depend on their
				// parent for lookup.
				if (IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
			}

		#region Set parent of relations
			// Parent links are restored last, after the session is set.
			SetParentsAfterDeserialization();
		#endregion
		}
		#endregion
		#endregion

		#region Constructors

		#region Public

		/// <summary>
		/// Non-parameter constructor
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
				 "Please use StationLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StationLocation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation()");
			}

			// Unlike the constructors with initial links, this one runs without a transaction
			// scope.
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

						//Get the data to create an object
						ContractsDataBO.StationLocation dataTempStationLocation = GetChannel().Create();

						//Load the data
						LoadData(dataTempStationLocation);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("StationLocation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor with ProxyArch session parameter.
		/// </summary>
		/// <param name="session">The SPI adapter.</param>
		public StationLocation(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation()");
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

						//Get the data to create an object
						ContractsDataBO.StationLocation dataTempStationLocation = GetChannel().Create();

						//Load the data
						LoadData(dataTempStationLocation);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("StationLocation(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
		#endregion

		#region Internal

		/// <summary>
		/// Constructor to create the proxy when a callback has arrived.
		/// </summary>
		/// <param name="data">Input data to create the StationLocation.</param>
		/// <param name="parent">Parent of this object.</param>
		/// <param name="session">The SPI adapter.</param>
		internal StationLocation(ContractsDataBO.StationLocation data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Callback construction sets the parent before LoadData, so sub-objects created during
			// loading can reach it.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor to create the proxy when a callback has arrived.
		/// </summary>
		/// <param name="data">Input data to create the StationLocation.</param>
		/// <param name="parent">Parent of this object.</param>
		/// <param name="aid">Association Id of this proxy relative to its parent.</param>
		/// <param name="session">The SPI adapter.</param>
		internal StationLocation(ContractsDataBO.StationLocation data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// The association id is assigned after LoadData.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor to create a new sub-object from a notification create
		/// </summary>
		/// <param name="parent">Parent object</param>
		/// <param name="notificationCreate">Notification create object</param>
		/// <param name="session">The SPI adapter.</param>
		internal StationLocation(IObject parent, ContractsNotifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// The object type is set before processing the update packets that follow.
			UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationLocation);

			//Process update notification if supplied
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			#region Internal create of sub-objects
			//Create NozzleChangers
			List<bool> listKeyIsValueObjectRules = new List<bool>();
			listKeyIsValueObjectRules.Add(false);

			// The collection starts empty and connected to the server events; its entries arrive
			// through later create notifications.
			_fieldNozzleChangers = new DictionaryProxy<int, NozzleChanger>(SessionInstance, this,
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers, false, listKeyIsValueObjectRules);
			_fieldNozzleChangers.DictionaryAdding += OnNozzleChangersAdding;
			_fieldNozzleChangers.DictionaryRemoving += OnNozzleChangersRemoving;
			_fieldNozzleChangers.DictionaryClearing += OnNozzleChangersClearing;
			#endregion

			// IsLoaded is set without LoadData, because all state comes from notifications.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor to create a new sub-object
		/// </summary>
		/// <param name="parent">Parent object</param>
		/// <param name="aid">Created</param>
		/// <param name="session">The SPI adapter.</param>
		internal StationLocation(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			    : base(session)
		{
			//Set the parent and the add it to be validated as a dependable object of its parent
			SetParent(parent, false, true);
			UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationLocation);

			#region Internal create of sub-objects
			//Create NozzleChangers
			List<bool> listKeyIsValueObjectRules = new List<bool>();
			listKeyIsValueObjectRules.Add(false);

			// A new sub-object starts with an empty, server-connected nozzle-changer collection.
			_fieldNozzleChangers = new DictionaryProxy<int, NozzleChanger>(SessionInstance, this,
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers, false, listKeyIsValueObjectRules);
			_fieldNozzleChangers.DictionaryAdding += OnNozzleChangersAdding;
			_fieldNozzleChangers.DictionaryRemoving += OnNozzleChangersRemoving;
			_fieldNozzleChangers.DictionaryClearing += OnNozzleChangersClearing;
			#endregion

			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion
		#endregion

		#region LoadData Methods - Overrides
		/// <summary>
		/// Load the data of the object
		/// </summary>
		/// <param name="data">Input data to create the object.</param>
		internal override void LoadDataFromBase(ContractsData.ObjectBase data)
		{
			ContractsDataBO.StationLocation tempData = data as ContractsDataBO.StationLocation;
			if (tempData != null)
			{
				LoadData(tempData);
			}
		}

		internal void LoadData(ContractsDataBO.StationLocation data)
		{
			lock (LockObject)
			{
				//Create value objects in class hierarchy order (dependent objects last - i.e. dependent objects shall always reference parent)
				if (IsLoaded && IsResourceObject)
				{
					// If object is already loaded, then there is no need to re-load as entities are static for lifetime of server instance
					return;
				}
				Logger.DoLog("Loading StationLocation with OID: {0}", data.OID_Long);
				// IsLoaded stays false while the fields are being replaced, and only the last line
				// sets it back to true. If an exception escapes part-way, the object is left
				// marked as not loaded.
				IsLoaded = false;
				// Negative OIDs are provisional ids of objects created on the client. When the
				// session has already mapped one to its server OID, the mapped value replaces it
				// before SetOid, so the proxy is cached and addressed under the server id.
				if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				base.LoadData(data);
				// The object is registered in the cache before the sub-objects are built, because
				// GetOrCreateNonserver below passes this instance as their parent.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				#region De-Serialize AttachableHead
				//Create new instance with OID (this will process dependent objects)
				if (data.AttachableHead != null)
				{
					// The existing aggregate is reused and refreshed in place only when both OID
					// and object type match. Otherwise a proxy is fetched or created for the new
					// data, so a type change never reuses an old proxy of the wrong type. The same
					// rule applies to each camera and to the table insert below.
					if ((_fieldAttachableHead != null) && (_fieldAttachableHead.OID_Long == data.AttachableHead.OID_Long) &&
						(_fieldAttachableHead.ObjectType == (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.AttachableHead.ObjectType_Int))
					{
						_fieldAttachableHead.LoadData(data.AttachableHead);
					}
					else
					{
						_fieldAttachableHead = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.AttachableHead, AttachableHead>(SessionInstance, data.AttachableHead, this, AssociationId.StationLocation_m_spAttachableHead, false);
					}
				}
				else
				{
					// A missing aggregate in the data clears the local link. A reload therefore
					// mirrors server removals.
					_fieldAttachableHead = null;
				}
				#endregion

				#region De-Serialize FlipChipCamera
				//Create new instance with OID (this will process dependent objects)
				if (data.FlipChipCamera != null)
				{
					if ((_fieldFlipChipCamera != null) && (_fieldFlipChipCamera.OID_Long == data.FlipChipCamera.OID_Long) &&
						(_fieldFlipChipCamera.ObjectType == (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.FlipChipCamera.ObjectType_Int))
					{
						_fieldFlipChipCamera.LoadData(data.FlipChipCamera);
					}
					else
					{
						_fieldFlipChipCamera = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.Camera, Camera>(SessionInstance, data.FlipChipCamera, this, AssociationId.StationLocation_m_spFlipChipCamera, false);
					}
				}
				else
				{
					_fieldFlipChipCamera = null;
				}
				#endregion

				#region De-Serialize CoplanCamera
				//Create new instance with OID (this will process dependent objects)
				if (data.CoplanCamera != null)
				{
					if ((_fieldCoplanCamera != null) && (_fieldCoplanCamera.OID_Long == data.CoplanCamera.OID_Long) &&
						(_fieldCoplanCamera.ObjectType == (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.CoplanCamera.ObjectType_Int))
					{
						_fieldCoplanCamera.LoadData(data.CoplanCamera);
					}
					else
					{
						_fieldCoplanCamera = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.Camera, Camera>(SessionInstance, data.CoplanCamera, this, AssociationId.StationLocation_m_spCoplanCamera, false);
					}
				}
				else
				{
					_fieldCoplanCamera = null;
				}
				#endregion

				#region De-Serialize ComponentSensor
				//Create new instance with OID (this will process dependent objects)
				if (data.ComponentSensor != null)
				{
					if ((_fieldComponentSensor != null) && (_fieldComponentSensor.OID_Long == data.ComponentSensor.OID_Long) &&
						(_fieldComponentSensor.ObjectType == (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.ComponentSensor.ObjectType_Int))
					{
						_fieldComponentSensor.LoadData(data.ComponentSensor);
					}
					else
					{
						_fieldComponentSensor = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.Camera, Camera>(SessionInstance, data.ComponentSensor, this, AssociationId.StationLocation_m_spComponentSensor, false);
					}
				}
				else
				{
					_fieldComponentSensor = null;
				}
				#endregion

				#region De-Serialize StationaryComponentCamera
				//Create new instance with OID (this will process dependent objects)
				if (data.StationaryComponentCamera != null)
				{
					if ((_fieldStationaryComponentCamera != null) && (_fieldStationaryComponentCamera.OID_Long == data.StationaryComponentCamera.OID_Long) &&
						(_fieldStationaryComponentCamera.ObjectType == (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.StationaryComponentCamera.ObjectType_Int))
					{
						_fieldStationaryComponentCamera.LoadData(data.StationaryComponentCamera);
					}
					else
					{
						_fieldStationaryComponentCamera = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.Camera, Camera>(SessionInstance, data.StationaryComponentCamera, this, AssociationId.StationLocation_m_spStationaryComponentCamera, false);
					}
				}
				else
				{
					_fieldStationaryComponentCamera = null;
				}
				#endregion

				#region De-Serialize HeadMountedComponentCamera
				//Create new instance with OID (this will process dependent objects)
				if (data.HeadMountedComponentCamera != null)
				{
					if ((_fieldHeadMountedComponentCamera != null) && (_fieldHeadMountedComponentCamera.OID_Long == data.HeadMountedComponentCamera.OID_Long) &&
						(_fieldHeadMountedComponentCamera.ObjectType == (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.HeadMountedComponentCamera.ObjectType_Int))
					{
						_fieldHeadMountedComponentCamera.LoadData(data.HeadMountedComponentCamera);
					}
					else
					{
						_fieldHeadMountedComponentCamera = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.Camera, Camera>(SessionInstance, data.HeadMountedComponentCamera, this, AssociationId.StationLocation_m_spHeadMountedComponentCamera, false);
					}
				}
				else
				{
					_fieldHeadMountedComponentCamera = null;
				}
				#endregion

				#region Update or Create NozzleChangers
	
				// First load: the dictionary is created here. Resource objects get one with no
				// association id and no server event handlers, so changes to it are never sent to
				// the server. Non-resource objects get the AddInternal/RemoveInternal-free path
				// wired to OnNozzleChangers*.
				if (_fieldNozzleChangers == null)
				{
					List<bool> listKeyIsValueObjectRules = new List<bool>();
					listKeyIsValueObjectRules.Add(false);

					if (IsResourceObject)
					{
						_fieldNozzleChangers = new DictionaryProxy<int, NozzleChanger>(SessionInstance, this, false, listKeyIsValueObjectRules);
					}
					else
					{
						_fieldNozzleChangers = new DictionaryProxy<int, NozzleChanger>(SessionInstance, this,
							Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers, false, listKeyIsValueObjectRules);
						_fieldNozzleChangers.DictionaryAdding += OnNozzleChangersAdding;
						_fieldNozzleChangers.DictionaryRemoving += OnNozzleChangersRemoving;
						_fieldNozzleChangers.DictionaryClearing += OnNozzleChangersClearing;
					}
								
					if (data.NozzleChangers != null)
					{
						//Create the dictionary with all elements
						foreach (System.Collections.Generic.KeyValuePair<int, ContractsDataBO.NozzleChanger> kvp in data.NozzleChangers)
						{
							int nKey = kvp.Key;
							ContractsDataBO.NozzleChanger dataValue = kvp.Value;

							NozzleChanger value = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.NozzleChanger, NozzleChanger>(SessionInstance, 
							          dataValue, _fieldNozzleChangers, AssociationId.StationLocation_m_spNozzleChangers, false);
							
							// AddInternal is used rather than Add, so filling from server data
							// does not raise DictionaryAdding and does not call the server back.
							_fieldNozzleChangers.AddInternal(nKey, value, -1);
						}
					}
				}
				else
				{
					//Find out what to remove/update etc
					if (data.NozzleChangers != null)
					{
						// Find out what needs to be removed first and avoid intentional exceptions
						System.Collections.Generic.Dictionary<int, ContractsDataBO.NozzleChanger> dictionaryDataItemsToBeRemoved;
						// Computed before the add loop: the values that are no longer present in
						// the data, plus (as an out parameter) the data items whose key exists
						// locally but must be replaced.
						System.Collections.Generic.Dictionary<int, NozzleChanger> dictionaryValuesToBeRemoved = 
						          CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType
						          <int, NozzleChanger, ContractsDataBO.NozzleChanger>(_fieldNozzleChangers, data.NozzleChangers, out dictionaryDataItemsToBeRemoved);

						//Create or update from the dictionary with all elements
						foreach (System.Collections.Generic.KeyValuePair<int, ContractsDataBO.NozzleChanger> kvp in data.NozzleChangers)
						{
							int nKey = kvp.Key;
							ContractsDataBO.NozzleChanger dataValue = kvp.Value;

							NozzleChanger value = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.NozzleChanger, NozzleChanger>(
							       SessionInstance, dataValue, _fieldNozzleChangers, AssociationId.StationLocation_m_spNozzleChangers, false);
							
							if (!(_fieldNozzleChangers.ContainsKey(nKey)))
							{
								_fieldNozzleChangers.AddInternal(nKey, value, -1);
							}
							else
							{
								// A key that is already present is replaced only when the helper
								// flagged it. An unflagged existing key keeps its current proxy
								// untouched.
								if (dictionaryDataItemsToBeRemoved.ContainsKey(nKey))
								{
									//Remove will do a clean-up as well
									_fieldNozzleChangers.RemoveInternal(nKey);
									// Remove-then-add under the same key is needed because
									// AddInternal on an existing key is not used here. The removal
									// clears the old value first.
									_fieldNozzleChangers.AddInternal(nKey, value, -1);
								}
							}
						}

						//Remove the items that are no longer present
						foreach (System.Collections.Generic.KeyValuePair<int, NozzleChanger> kvp in dictionaryValuesToBeRemoved)
						{
							// Stale keys are removed only after all adds and replacements. A key
							// that the add loop has just refilled is therefore still in this
							// dictionary and would be removed here too if the helper listed it in
							// both.
							_fieldNozzleChangers.RemoveInternal(kvp.Key);
						}
					
						foreach (System.Collections.Generic.KeyValuePair<int, NozzleChanger> kvp in dictionaryValuesToBeRemoved)
						{
							if (kvp.Value != null)
							{
								// After removal, the former values are given the collection as
								// parent again and re-added to the sub-object cache, so they stay
								// reachable there.
								kvp.Value.SetParent(_fieldNozzleChangers, false, true);
								kvp.Value.AddToServerObjectSubObjectCache(_fieldNozzleChangers);
							}
						}
					}
					else
					{
						//Just remove all
						_fieldNozzleChangers.ClearInternal();
					}
				}
				#endregion

				#region De-Serialize TableInsert
				//Create new instance with OID (this will process dependent objects)
				if (data.TableInsert != null)
				{
					if ((_fieldTableInsert != null) && (_fieldTableInsert.OID_Long == data.TableInsert.OID_Long) &&
						(_fieldTableInsert.ObjectType == (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.TableInsert.ObjectType_Int))
					{
						_fieldTableInsert.LoadData(data.TableInsert);
					}
					else
					{
						_fieldTableInsert = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.TableInsert, TableInsert>(SessionInstance, data.TableInsert, this, AssociationId.StationLocation_m_spTableInsert, false);
					}
				}
				else
				{
					_fieldTableInsert = null;
				}
				#endregion

				//Coupler
				_fieldTableId.SetOID(data.Table_Long, SessionInstance);
				// Clearing the cached Table forces the getter to resolve it again from the
				// coupler, which has just been given the new id. A stale Table instance can
				// therefore never survive a reload.
				_fieldTable = null;

				if (IsResourceObject)
				{
					// Static registration makes resource objects findable for the session
					// lifetime, matching the early return at the top.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationLocation);
				// OnLoadDataComplete runs before IsLoaded becomes true, so any hook code there
				// still sees the object as loading.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion

		#region Reload
		/// <summary>
		/// Reload the proxy
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation.Reload()");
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
						ContractsDataBO.StationLocation data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("StationLocation.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion

		#region DictionaryProxy Event Methods
		#region Fields
		#region NozzleChangers
		/// <summary>
		/// Event to handle the update to the server for a "NozzleChangers" add (assumes item not already on server).
		/// </summary>
		/// <param name="sender">Object sending the event.</param>
		/// <param name="args">Event arguments.</param>
		private long OnNozzleChangersAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			// The return value is always -1. The real work is the server call, which runs without
			// the retry loop, so a communication failure propagates straight to the dictionary
			// caller.
			long proxyReturn = -1;

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Session validation happens before the lock, so an object from another session is
				// rejected before the server is contacted.
				ValidateObjectSessionInstances(args.Value);
				lock (LockObject)
				{
					//Call the server and add it to the server
					GetChannel().NozzleChangersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key, (((NozzleChanger)(args.Value)).OID_Long));
				}

				scope.Commit();
			}
			return proxyReturn;
		}

		/// <summary>
		/// Event to handle the update to the server for a "NozzleChangers" remove (assumes item exists on server).
		/// </summary>
		/// <param name="sender">Object sending the event.</param>
		/// <param name="args">Event arguments.</param>
		private long OnNozzleChangersRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			long proxyReturn = -1;

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					//Call the server and remove it from the server
					GetChannel().NozzleChangersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (int)args.Key);
				}

				scope.Commit();
			}
			return proxyReturn;
		}

		/// <summary>
		/// Event to handle the update to the server for a "NozzleChangers" clear.
		/// </summary>
		/// <param name="sender">Object sending the event.</param>
		/// <param name="args">Event arguments.</param>
		private long OnNozzleChangersClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			long proxyReturn = -1;

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					//Call the server and clear the collection on the server
					GetChannel().NozzleChangersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}

				scope.Commit();
			}
			return proxyReturn;
		}

		#endregion
		#endregion
		#endregion


		#region Business Properties and Methods
		#region Fields

		#region BackReference

		/// <summary>
		/// Link to an attachable head object.  A head is a component-handling mechanism that uses cameras and nozzles.  The head 'picks up' 
		/// components from feeders via its nozzles and then places them on the board.   SIPLACE machines have three types of heads: 
		/// Revolver-6 (with 6 segments), Revolver-12 (with 12 segments), and IC (Pick and Place).  Nozzles are assigned to head segments 
		/// for component processing.   Different stations can have different types of heads (which makes them 'attachable'):  F4: Rev-12 and IC
		/// F5-6: Rev-6, and IC
		/// S20/S23/HS50: Rev-12
		/// </summary>
		[Attributes.Documentation("Link to an attachable head object.  A head is a component-handling mechanism that uses cameras and nozzles.  " + 
            					  "The head 'picks up' components from feeders via its nozzles and then places them on the board.   " + 
                                  "SIPLACE machines have three types of heads: Revolver-6 (with 6 segments), Revolver-12 (with 12 segments), " +
            					  "and IC (Pick and Place).  Nozzles are assigned to head segments for component processing.   Different stations " +
            					  "can have different types of heads (which makes them 'attachable'):  F4: Rev-12 and IC  F5-6: Rev-6, and IC  " +
            					  "S20/S23/HS50: Rev-12")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Attributes.Model(true)]
		[Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public AttachableHead AttachableHead
		{
			#region Getter
			get
			{
				return _fieldAttachableHead;
			}
			#endregion

			#region Setter
			set
			{
				// The no-op check applies only when a head is already set. Assigning null while
				// the field is already null still makes a server call and records a rollback
				// entry.
				if ((_fieldAttachableHead != null) && (_fieldAttachableHead.Equals(value)))
				{
					return;
				}
				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						// Retry loop used by every server call in this class. ForceCheckAlive and
						// HandleCommunicationError advance nRetries through ref; when it reaches
						// MaxNumberOfRetryAttempts the loop ends without an exception and the
						// operation has not happened. Any other exception is logged and rethrown
						// at once.
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead, no call is attempted. The
								// alive check consumes retries instead, unless the session is
								// still initializing.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}

								//Remove any sub-objects from cache that are associated with aggregates (e.g. leaf collections in business objects)
								if ((_fieldAttachableHead != null) && ((object)_fieldAttachableHead != (object)value))
								{
									_fieldAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
								}

								//Call the server set mechanism
								if (value != null)
								{
									// The server is called first; the rollback entry and the local
									// field change happen only after it succeeds. A communication
									// failure therefore leaves local state and the undo history
									// unchanged for that attempt.
									GetChannel().set_AttachableHead_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									// RollbackManager.Set receives the old value, so undo can
									// restore it through IUndo.Undo with
									// PropertyId.StationLocation_AttachableHead.
									RollbackManager.Set(_fieldAttachableHead, PropertyId.StationLocation_AttachableHead, this);
									_fieldAttachableHead = value;
									//We don't set.IsResourceObject for an aggregate to recurse through during synchronization and sever kills
									_fieldAttachableHead.SetParent(this, false, true);
									_fieldAttachableHead.AddToServerObjectSubObjectCache(this);
								}
								else
								{
									GetChannel().set_AttachableHead_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldAttachableHead, PropertyId.StationLocation_AttachableHead, this);
									_fieldAttachableHead = null;
								}

								// A successful call marks the service alive again, so later calls
								// skip the alive check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:ProxyBiz.AttachableHead AttachableHead: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit runs even when all retries were exhausted without success, because
					// the loop exits normally in that case.
					scope.Commit();
				}
			}
			#endregion
		}


		/// <summary>
		/// Stations may possess multiple cameras, but only one IC/Flip Chip camera.  Use this property to link to an existing 
		/// IC/Flip Chip camera object.
		/// </summary>
		[Attributes.Documentation("Stations may possess multiple cameras, but only one IC/Flip Chip camera.  Use this property to link to an existing " + 
			                      "IC/Flip Chip camera object.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Attributes.Model(true)]
		[Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public Camera FlipChipCamera
		{
			#region Getter
			get
			{
				return _fieldFlipChipCamera;
			}
			#endregion

			#region Setter
			set
			{
				// Same no-op rule as AttachableHead: the check is skipped when the field is null.
				// The remaining aggregate setters follow the same order: detach old, call the
				// server, record rollback, then assign.
				if ((_fieldFlipChipCamera != null) && (_fieldFlipChipCamera.Equals(value)))
				{
					return;
				}
				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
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

								//Remove any sub-objects from cache that are associated with aggregates (e.g. leaf collections in business objects)
								if ((_fieldFlipChipCamera != null) && ((object)_fieldFlipChipCamera != (object)value))
								{
									_fieldFlipChipCamera.RemoveFromSubObjectCacheAndSetParentNull();
								}

								//Call the server set mechanism
								if (value != null)
								{
									GetChannel().set_FlipChipCamera_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									// Rollback stores the camera being replaced, which may be
									// null.
									RollbackManager.Set(_fieldFlipChipCamera, PropertyId.StationLocation_FlipChipCamera, this);
									_fieldFlipChipCamera = value;
									//We don't set.IsResourceObject for an aggregate to recurse through during synchronization and sever kills
									_fieldFlipChipCamera.SetParent(this, false, true);
									_fieldFlipChipCamera.AddToServerObjectSubObjectCache(this);
								}
								else
								{
									GetChannel().set_FlipChipCamera_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldFlipChipCamera, PropertyId.StationLocation_FlipChipCamera, this);
									_fieldFlipChipCamera = null;
								}

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:ProxyBiz.Camera FlipChipCamera: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
			#endregion
		}


		/// <summary>
		/// Stations may possess multiple cameras, but only one coplanarity camera.  Use this property to link to an existing coplanarity 
		/// camera object.
		/// </summary>
		[Attributes.Documentation("Stations may possess multiple cameras, but only one coplanarity camera.  " +
						          "Use this property to link to an existing coplanarity camera object.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Attributes.Model(true)]
		[Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public Camera CoplanCamera
		{
			#region Getter
			get
			{
				return _fieldCoplanCamera;
			}
			#endregion

			#region Setter
			set
			{
				// The early return needs a non-null current value. Setting null over null still
				// reaches the server.
				if ((_fieldCoplanCamera != null) && (_fieldCoplanCamera.Equals(value)))
				{
					return;
				}
				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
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

								//Remove any sub-objects from cache that are associated with aggregates (e.g. leaf collections in business objects)
								if ((_fieldCoplanCamera != null) && ((object)_fieldCoplanCamera != (object)value))
								{
									_fieldCoplanCamera.RemoveFromSubObjectCacheAndSetParentNull();
								}

								//Call the server set mechanism
								if (value != null)
								{
									GetChannel().set_CoplanCamera_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									// The rollback entry is written only after the server accepted
									// the change.
									RollbackManager.Set(_fieldCoplanCamera, PropertyId.StationLocation_CoplanCamera, this);
									_fieldCoplanCamera = value;
									//We don't set.IsResourceObject for an aggregate to recurse through during synchronization and sever kills
									_fieldCoplanCamera.SetParent(this, false, true);
									_fieldCoplanCamera.AddToServerObjectSubObjectCache(this);
								}
								else
								{
									GetChannel().set_CoplanCamera_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldCoplanCamera, PropertyId.StationLocation_CoplanCamera, this);
									_fieldCoplanCamera = null;
								}

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:ProxyBiz.Camera CoplanCamera: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
			#endregion
		}


		/// <summary>
		/// Links to a component sensor object.  A component sensor is one of four types of placement station cameras, developed 
		/// for 12 nozzle heads, whose main role is to check for the following conditions: for the presence of a component, 
		/// if the component is of the wrong type or if the correct component is in the wrong position, and 
		/// to improve the 0201 component pickup rate.The component cameras in the head are not replaced by the component sensor. 
		/// Instead, component sensor is implemented analogous to the component camera. Both the cameras and the BE sensor work together.The 
		/// component sensor does not have to be mounted on all portals of the station.
		/// </summary>
		[Attributes.Documentation("Links to a component sensor object.  A component sensor is one of four types of placement station cameras, developed for 12 nozzle " +
					              "heads, whose main role is to check for the following conditions: for the presence of a component, " +
					              "if the component is of the wrong type or if the correct component is in the wrong position, and to improve the 0201 " +
					              "component pickup rate.The component cameras in the head are not replaced by the component sensor. Instead, component sensor is " +
					              "implemented analogous to the component camera. Both the cameras and the BE sensor work together.The component sensor does not " +
					              "have to be mounted on all portals of the station.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Attributes.Model(true)]
		[Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public Camera ComponentSensor
		{
			#region Getter
			get
			{
				return _fieldComponentSensor;
			}
			#endregion

			#region Setter
			set
			{
				// The same equality short-cut and ordering as the other camera setters apply here.
				if ((_fieldComponentSensor != null) && (_fieldComponentSensor.Equals(value)))
				{
					return;
				}
				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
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

								//Remove any sub-objects from cache that are associated with aggregates (e.g. leaf collections in business objects)
								if ((_fieldComponentSensor != null) && ((object)_fieldComponentSensor != (object)value))
								{
									_fieldComponentSensor.RemoveFromSubObjectCacheAndSetParentNull();
								}

								//Call the server set mechanism
								if (value != null)
								{
									GetChannel().set_ComponentSensor_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									// The previous sensor is recorded for undo before the field is
									// overwritten.
									RollbackManager.Set(_fieldComponentSensor, PropertyId.StationLocation_ComponentSensor, this);
									_fieldComponentSensor = value;
									//We don't set.IsResourceObject for an aggregate to recurse through during synchronization and sever kills
									_fieldComponentSensor.SetParent(this, false, true);
									_fieldComponentSensor.AddToServerObjectSubObjectCache(this);
								}
								else
								{
									GetChannel().set_ComponentSensor_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldComponentSensor, PropertyId.StationLocation_ComponentSensor, this);
									_fieldComponentSensor = null;
								}

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:ProxyBiz.Camera ComponentSensor: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
			#endregion
		}


		/// <summary>
		/// The component camera, which is assembled stationary at the station location.
		/// </summary>
		[Attributes.Documentation("The component camera, which is assembled stationary at the station location.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Attributes.Model(true)]
		[Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public Camera StationaryComponentCamera
		{
			#region Getter
			get
			{
				return _fieldStationaryComponentCamera;
			}
			#endregion

			#region Setter
			set
			{
				// The equality short-cut only fires when a camera is already linked.
				if ((_fieldStationaryComponentCamera != null) && (_fieldStationaryComponentCamera.Equals(value)))
				{
					return;
				}
				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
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

								//Remove any sub-objects from cache that are associated with aggregates (e.g. leaf collections in business objects)
								if ((_fieldStationaryComponentCamera != null) && ((object)_fieldStationaryComponentCamera != (object)value))
								{
									_fieldStationaryComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
								}

								//Call the server set mechanism
								if (value != null)
								{
									GetChannel().set_StationaryComponentCamera_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									// The undo record holds the old stationary camera.
									RollbackManager.Set(_fieldStationaryComponentCamera, PropertyId.StationLocation_StationaryComponentCamera, this);
									_fieldStationaryComponentCamera = value;
									//We don't set.IsResourceObject for an aggregate to recurse through during synchronization and sever kills
									_fieldStationaryComponentCamera.SetParent(this, false, true);
									_fieldStationaryComponentCamera.AddToServerObjectSubObjectCache(this);
								}
								else
								{
									GetChannel().set_StationaryComponentCamera_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldStationaryComponentCamera, PropertyId.StationLocation_StationaryComponentCamera, this);
									_fieldStationaryComponentCamera = null;
								}

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:ProxyBiz.Camera StationaryComponentCamera: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
			#endregion
		}


		/// <summary>
		/// The component camera, which is assembled at the placement head
		/// </summary>
		[Attributes.Documentation("The component camera, which is assembled at the placement head")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Attributes.Model(true)]
		[Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public Camera HeadMountedComponentCamera
		{
			#region Getter
			get
			{
				return _fieldHeadMountedComponentCamera;
			}
			#endregion

			#region Setter
			set
			{
				// The equality short-cut only fires when a camera is already linked.
				if ((_fieldHeadMountedComponentCamera != null) && (_fieldHeadMountedComponentCamera.Equals(value)))
				{
					return;
				}
				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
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

								//Remove any sub-objects from cache that are associated with aggregates (e.g. leaf collections in business objects)
								if ((_fieldHeadMountedComponentCamera != null) && ((object)_fieldHeadMountedComponentCamera != (object)value))
								{
									_fieldHeadMountedComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
								}

								//Call the server set mechanism
								if (value != null)
								{
									GetChannel().set_HeadMountedComponentCamera_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									// The undo record holds the old head-mounted camera.
									RollbackManager.Set(_fieldHeadMountedComponentCamera, PropertyId.StationLocation_HeadMountedComponentCamera, this);
									_fieldHeadMountedComponentCamera = value;
									//We don't set.IsResourceObject for an aggregate to recurse through during synchronization and sever kills
									_fieldHeadMountedComponentCamera.SetParent(this, false, true);
									_fieldHeadMountedComponentCamera.AddToServerObjectSubObjectCache(this);
								}
								else
								{
									GetChannel().set_HeadMountedComponentCamera_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldHeadMountedComponentCamera, PropertyId.StationLocation_HeadMountedComponentCamera, this);
									_fieldHeadMountedComponentCamera = null;
								}

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:ProxyBiz.Camera HeadMountedComponentCamera: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
			#endregion
		}


		/// <summary>
		/// NozzleChangerCollection
		/// </summary>
		[Attributes.Documentation("NozzleChangerCollection")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Attributes.Model(true)]
		[Attributes.CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, PropertyId.NozzleChangerCollection_Token1)]
		[Attributes.CollectionType("NozzleChanger", CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, PropertyId.NozzleChangerCollection_Token2)]
		[Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public DictionaryProxy<int, NozzleChanger> NozzleChangers
		{
			#region Getter
			// There is no setter; the collection is changed through the dictionary, whose event
			// handlers forward each change to the server.
			get
			{
				return _fieldNozzleChangers;
			}
			#endregion
		}


		/// <summary>
		/// The instance of the table insert of this location.
		/// </summary>
		[Attributes.Documentation("The instance of the table insert of this location.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Attributes.Model(true)]
		[Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public TableInsert TableInsert
		{
			#region Getter
			get
			{
				return _fieldTableInsert;
			}
			#endregion
		}
		#endregion


		[Attributes.Model(false)]
		public int Number
		{
			#region Business Property Get Access
			get
			{
				int proxyReturn = default(int);

				int nRetries = 0;

				// With no session, the getter returns 0 without contacting the server. When
				// retries run out, it also returns 0, so a real value of 0 cannot be told apart
				// from a failed call.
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
								// The value is read from the server on every access and never
								// cached locally.
								proxyReturn  = GetChannel().get_Number_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:int Number: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;

							}
						}
					}
				}
				return proxyReturn;
			}
			#endregion
		}

		[Attributes.Model(false)]
		public Gantry AssignedGantry
		{
			#region Business Property Get Access
			get
			{
				Gantry proxyReturn = default(Gantry);

				ContractsDataBO.Gantry dataProxyReturn = default(ContractsDataBO.Gantry);

				int nRetries = 0;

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
								dataProxyReturn  = GetChannel().get_AssignedGantryNi_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:ProxyBiz.Gantry AssignedGantry: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;

							}
						}
					}
				}
				// A null result, from the server or from exhausted retries, yields a null gantry.
				if (dataProxyReturn != null)
				{
					// The fetched gantry is created or fetched as a non-server object with this
					// location as parent.
					proxyReturn  = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.Gantry, Gantry>(SessionInstance, dataProxyReturn, this, true );
				}

				return proxyReturn;
			}
			#endregion
		}

		/// <summary>
		/// Specify if nozzle types can be assigned per receptacle
		/// </summary>
		[Attributes.Documentation("Specify if nozzle types can be assigned per receptacle")]
		[Attributes.Model(false)]
		[System.ComponentModel.DefaultValue(false)]
		public bool NozzlePerReceptacle
		{
			#region Business Property Get Access
			get
			{
				bool proxyReturn = default(bool);

				int nRetries = 0;

				// Without a session, or after all retries fail, the getter returns false.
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
								proxyReturn  = GetChannel().get_NozzlePerReceptacle_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:bool NozzlePerReceptacle: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;

							}
						}
					}
				}
				return proxyReturn;
			}
			#endregion

			#region Business Property Set Access
			set
			{
				using (TransactionScope scope = new TransactionScope(SessionInstance))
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
							// Unlike the aggregate setters, there is no equality check and no
							// rollback entry, so this change cannot be undone through IUndo.
							GetChannel().set_NozzlePerReceptacle_Long(OID_Long, ParentId_Long, ServerObjectId, value );
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:bool NozzlePerReceptacle: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;

							}
						}
					}
					scope.Commit();
				}
			}
			#endregion
		}

		/// <summary>
		/// Specify if nozzle types can be assigned per receptacle
		/// </summary>
		[Attributes.Documentation("Specify if nozzle types can be assigned per receptacle")]
		[Attributes.Model(false)]
		[System.ComponentModel.DefaultValue(false)]
		public bool NozzlePerReceptacle2
		{
			#region Business Property Get Access
			get
			{
				bool proxyReturn = default(bool);

				int nRetries = 0;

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
								proxyReturn  = GetChannel().get_NozzlePerReceptacle2_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:bool NozzlePerReceptacle2: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;

							}
						}
					}
				}
				return proxyReturn;
			}
			#endregion

			#region Business Property Set Access
			set
			{
				using (TransactionScope scope = new TransactionScope(SessionInstance))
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
							// This setter is also sent without an equality check and records no
							// undo entry.
							GetChannel().set_NozzlePerReceptacle2_Long(OID_Long, ParentId_Long, ServerObjectId, value );
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:bool NozzlePerReceptacle2: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;

							}
						}
					}
					scope.Commit();
				}
			}
			#endregion
		}

		[Attributes.Model(false)]
		public bool EnablePerPocketNozzleChanger
		{
			#region Business Property Get Access
			get
			{
				bool proxyReturn = default(bool);

				int nRetries = 0;

				// Returns false without a session or after all retries fail.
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
								proxyReturn  = GetChannel().get_EnablePerPocketNozzleChanger_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:bool EnablePerPocketNozzleChanger: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;

							}
						}
					}
				}
				return proxyReturn;
			}
			#endregion
		}

		/// <summary>
		/// Get/Set the table assigned to this station location. This method extends
		/// the Table property so it also includes a set method.
		/// </summary>
		[Attributes.Documentation("Get/Set the table assigned to this station location. This method extends " +
			                        "the Table property so it also includes a set method.")]
		[TypeConverter(typeof(ExpandableObjectConverter)), SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Attributes.Model(true)]
		[System.ComponentModel.DefaultValue(null)]
		public Table Table
		{
			#region Getter
			get
			{
				try
				{
					// Lazy resolution: the Table proxy is created from the coupler only on first
					// access after a load or reset, and only when the coupler holds an id.
					if ((_fieldTable == null) && _fieldTableId.IsLoaded)
					{
						// Exceptions while resolving are logged and rethrown to the caller.
						_fieldTable = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Table>(SessionInstance, _fieldTableId);
					}
					return _fieldTable;
				}
				catch (Exception ex)
				{
					Logger.DoLog("StationLocation:ProxyBiz.Table Table: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			#endregion

			#region Setter
			set
			{
				// Setting null is a no-op when no table id is held. Setting the same table again
				// is a no-op only when a Table proxy is already cached.
				if (((_fieldTable != null) && (_fieldTable.Equals(value))) || (!_fieldTableId.IsLoaded && (value == null)))
				{
					return;
				}
				ValidateObjectSessionInstances(value);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					// The lock is taken inside the scope, as in the other setters.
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
								//Call the server set mechanism
								if (value != null)
								{
									// Assigning a table uses the reference setter, while clearing
									// uses set_Table_Long with null. Both update the coupler, so
									// the lazy getter and InternalFindServerObject see the new id.
									GetChannel().set_TableRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									_fieldTableId.SetOID(value.OID_Long, SessionInstance);
									// The rollback entry stores the previously cached proxy, which
									// can be null even when a table id was held but had not yet
									// been resolved.
									RollbackManager.Set(_fieldTable, PropertyId.StationLocation_TableRef, this);
									_fieldTable = value;
								}
								else
								{
									GetChannel().set_Table_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									// 0L is written to the coupler on clear.
									_fieldTableId.SetOID(0L, SessionInstance);
									RollbackManager.Set(_fieldTable, PropertyId.StationLocation_TableRef, this);
									_fieldTable = null;
								}

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:ProxyBiz.Table Table: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;

							}
						}
					}
					scope.Commit();
				}
			}
			#endregion
		}

		[Attributes.Model(false)]
		public bool SupportsTableDeconfiguration
		{
			#region Business Property Get Access
			get
			{
				bool proxyReturn = default(bool);

				int nRetries = 0;

				// Returns false without a session or after all retries fail.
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
								proxyReturn  = GetChannel().get_SupportsTableDeconfiguration_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("StationLocation:bool SupportsTableDeconfiguration: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;

							}
						}
					}
				}
				return proxyReturn;
			}
			#endregion
		}
		#endregion

		#region Methods

		#region Methods which change state of business object


		/// <summary>
		/// Remove a nozzles changer in this station location
		/// </summary>
		/// <param name="iRow">Magazine row index to be removed</param>
		public void RemoveNozzleChangerOnRow( int iRow )
		{
			try
			{
				int nrowIn = iRow;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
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
								GetChannel().RemoveNozzleChangerOnRow_Long(OID_Long, ParentId_Long, ServerObjectId, nrowIn);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
						}
					}
					scope.Commit();
				}
				// The business-rule hook runs after the transaction is committed, even when
				// retries were exhausted and nothing was removed.
				OnRemoveNozzleChangerOnRowBusinessRuleCheck( iRow );
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.RemoveNozzleChangerOnRow(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Remove invalid nozzle changers from this location
		/// </summary>
		/// <returns>true when changes to the station where made, false otherwise</returns>
		public bool RemoveInvalidNozzleChangers()
		{
			try
			{
				bool proxyReturn = false;
				bool proxyReturnFromBiz = false;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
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
								// The returned flag is passed through the business-rule hook,
								// which reloads business rules and returns it unchanged.
								proxyReturnFromBiz = GetChannel().RemoveInvalidNozzleChangers_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
						}
					}
					scope.Commit();
				}
				// The business rules are reloaded whatever the server returned.
				proxyReturn = OnRemoveInvalidNozzleChangersBusinessRuleCheck(proxyReturnFromBiz);
				return proxyReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.RemoveInvalidNozzleChangers(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Evaluates if the nozzle changer magazine pocket is reachable by head nozzles from this location
		/// </summary>
		/// <param name="nozzleChanger">The NozzleChangerInstance under test</param>
		/// <param name="magType">magazine type to check</param>
		/// <param name="magazineIndex">magazine index on the NozzleChangerUnit to check</param>
		/// <param name="receptacleIndex">receptacle index inside of the magazine to check</param>
		/// <returns>true when Nozzle changer magazine is reachable, false otherwise</returns>
		public bool IsNozzleChangerMagazinePocketReachable(NozzleChanger nozzleChanger, NozzleMagazineType magType, int magazineIndex, int receptacleIndex)
		{
			try
			{
				// A null changer or magazine type is sent as a null OID, leaving the server to
				// decide the result.
				System.Nullable<long> nozzleChangerOid = default(System.Nullable<long>);
				if (nozzleChanger != null)
				{
					nozzleChangerOid = (nozzleChanger.OID_Long);
				}

				System.Nullable<long> magTypeOid = default(System.Nullable<long>);
				if (magType != null)
				{
					magTypeOid = (magType.OID_Long);
				}

				int magazineIndexIn = magazineIndex;
				int receptacleIndexIn = receptacleIndex;
				bool proxyReturn = default(bool);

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
							// On exhausted retries, proxyReturn stays false, which reads the same
							// as "not reachable".
							proxyReturn  = GetChannel().IsNozzleChangerMagazinePocketReachable_Long(OID_Long, ParentId_Long, ServerObjectId, (nozzleChangerOid), (magTypeOid), magazineIndexIn, receptacleIndexIn);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
						}
					}
				}
				return proxyReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.IsNozzleChangerMagazinePocketReachable(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Calculates a list of feeder tracks which are disabled because of geometric conflicts on the table.
		/// </summary>
		/// <returns>A list of disabled tracks due to geometric constrains on the table or null.</returns>
		public System.Collections.Generic.List<int> CalculateBlockedTracksOnTable()
		{
			try
			{
				System.Collections.Generic.List<int> proxyReturn = default(System.Collections.Generic.List<int>);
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
							// Null is returned both when the server says null and when every retry
							// failed.
							proxyReturn  = GetChannel().CalculateBlockedTracksOnTable_Long(OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
						}
					}
				}
				return proxyReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.CalculateBlockedTracksOnTable(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Get mount offset of feeder on this location
		/// </summary>
		/// <param name="iFeederType">feeder type to mount</param>
		/// <returns>mount offset</returns>
		public Point2d GetFeederTableSpecificMountOffset(IFeederType iFeederType)
		{
			try
			{
				// The feeder type must derive from ObjectBase: the cast throws for other
				// IFeederType implementations, and a null argument throws NullReferenceException
				// before any server call.
				long iFeederTypeOid = ((ObjectBase)iFeederType).OID_Long;
				Point2d proxyReturn = default(Point2d);
				ContractsDataBO.Point2d dataProxyReturn = default(ContractsDataBO.Point2d);

				using (TransactionScope scope = new TransactionScope(SessionInstance))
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
								dataProxyReturn  = GetChannel().GetFeederTableSpecificMountOffset_Long(OID_Long, ParentId_Long, ServerObjectId, (iFeederTypeOid));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
						}
						//Call so updated data is above
						Reload();
						// The offset proxy is built only after Reload, so it is not replaced by
						// the reload itself.
						if (dataProxyReturn != null)
						{
							proxyReturn  = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.Point2d, Point2d>(SessionInstance, dataProxyReturn, this, true );
						}
					}
					scope.Commit();
				}
				// The business-rule hook currently returns the offset unchanged.
				proxyReturn = OnGetFeederTableSpecificMountOffsetBusinessRuleCheck(proxyReturn, iFeederType);
				return proxyReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.GetFeederTableSpecificMountOffset(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Returns true when placements from specific feeders are to be assigned on this table
		/// </summary>
		/// <param name="startTrack">the start track of our feeder to check for allowance on location</param>
		/// <param name="feederType">FeederType of our feeder to check for allowance on location</param>
		/// <returns>true if placements from this feeder are to be assigned fro this location, false otherwise</returns>
		public bool IsFeederAllowed(int startTrack, IFeederType feederType)
		{
			try
			{
				int iStartTrackIn = startTrack;
				// The same ObjectBase cast rule as GetFeederTableSpecificMountOffset applies to
				// feederType.
				long iFeederTypeOid = ((ObjectBase)feederType).OID_Long;
				bool proxyReturn = default(bool);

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
							proxyReturn  = GetChannel().IsFeederAllowed_Long(OID_Long, ParentId_Long, ServerObjectId, iStartTrackIn, (iFeederTypeOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
						}
					}
				}
				// A failed call leaves false, which reads the same as "not allowed".
				return proxyReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.IsFeederAllowed(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Sets the table on this station location.
		/// </summary>
		/// <param name="newVal">New table object.</param>
		public void AssignTable(Table newVal)
		{
			try
			{
				// A null table is sent as a null OID.
				System.Nullable<long> newValOid = default(System.Nullable<long>);
				if (newVal != null)
				{
					newValOid = (newVal.OID_Long);
				}

				using (TransactionScope scope = new TransactionScope(SessionInstance))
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
								// Only the server is changed here. The local coupler and
								// _fieldTable are not updated, so the local view changes only when
								// BusinessRuleReload or a notification refreshes it.
								GetChannel().AssignTable_Long(OID_Long, ParentId_Long, ServerObjectId, (newValOid));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
							}
						}
					}
					scope.Commit();
				}
				// The business-rule hook reloads the business rules after the commit.
				OnAssignTableBusinessRuleCheck( newVal );
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.AssignTable(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Get a StaticSupportPinPicker.
		/// If more than one is configured, it returns the first one found.
		/// If none is configured, then it returns null.
		/// </summary>
		/// <returns>StaticSupportPinPicker instance.</returns>
		public StaticSupportPinPicker GetStaticSupportPinPicker()
		{
			try
			{
				StaticSupportPinPicker proxyReturn = default(StaticSupportPinPicker);
				ContractsDataBO.StaticSupportPinPicker dataProxyReturn = default(ContractsDataBO.StaticSupportPinPicker);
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
							dataProxyReturn  = GetChannel().GetStaticSupportPinPicker_Long(OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
						}
					}
				}
				// A null result means no picker is configured, or the call failed after all
				// retries.
				if (dataProxyReturn != null)
				{
					proxyReturn  = ObjectInstanceHelper.GetOrCreateNonserver<ContractsDataBO.StaticSupportPinPicker, StaticSupportPinPicker>(SessionInstance, dataProxyReturn, this, true );
				}

				return proxyReturn;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.GetStaticSupportPinPicker(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region Helper methods
		/// <summary>
		/// This method will be called by the library when a change to the association is done i.e. changed from branched to non branched etc.
		/// This method will sync the service side object with the client side. 
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation.OnUpdatedAssociation()");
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

						// ServerObjectId is passed as the first argument and _aid is sent as an
						// int.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("StationLocation.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion

		#region IProxy Members
		private ContractService.IStationLocation GetChannel()
		{
			// A channel is requested for each call by contract name and session, so each server
			// call uses the session's current channel.
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<ContractService.IStationLocation>("IStationLocation", SessionInstance);
		}

		/// <summary>
		/// This method is e.g. used to access the underlying proxy.
		/// </summary>
		/// <returns></returns>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// Exposes the service channel itself rather than this proxy.
			return GetChannel();
		}

		#endregion

		#region ProcessNotification
		/// <summary>
		/// This method process the create notification.
		/// </summary>
		/// <param name="notificationCreate">Notification which has been received by the client.</param>
		internal override void ProcessCreateNotification(ContractsNotifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spAttachableHead:
					// A create notification fills an aggregate only when it is missing or still
					// has OID 0, so an already persisted aggregate is never replaced by a
					// notification.
					if ((_fieldAttachableHead == null) || (_fieldAttachableHead.OID_Long == 0))
					{
						_fieldAttachableHead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AttachableHead>(SessionInstance, notificationCreate, this);
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spFlipChipCamera:
					if ((_fieldFlipChipCamera == null) || (_fieldFlipChipCamera.OID_Long == 0))
					{
						_fieldFlipChipCamera = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spCoplanCamera:
					if ((_fieldCoplanCamera == null) || (_fieldCoplanCamera.OID_Long == 0))
					{
						_fieldCoplanCamera = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spComponentSensor:
					if ((_fieldComponentSensor == null) || (_fieldComponentSensor.OID_Long == 0))
					{
						_fieldComponentSensor = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spStationaryComponentCamera:
					if ((_fieldStationaryComponentCamera == null) || (_fieldStationaryComponentCamera.OID_Long == 0))
					{
						_fieldStationaryComponentCamera = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spHeadMountedComponentCamera:
					if ((_fieldHeadMountedComponentCamera == null) || (_fieldHeadMountedComponentCamera.OID_Long == 0))
					{
						_fieldHeadMountedComponentCamera = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(SessionInstance, notificationCreate, this);
					}
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spNozzleChangers:
					// Nozzle-changer creations are delegated to the dictionary, which holds the
					// keyed entries.
					_fieldNozzleChangers.ProcessCreateNotification(notificationCreate);
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationLocation_m_spTableInsert:
					if ((_fieldTableInsert == null) || (_fieldTableInsert.OID_Long == 0))
					{
						_fieldTableInsert = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TableInsert>(SessionInstance, notificationCreate, this);
					}
					break;

				default:
					// Unknown association ids fall through to the custom hook rather than being
					// ignored.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
			return;
		}
		#endregion

		#region Sub-Object remove handling
		/// <summary>
		/// Remove and mark upstream objects as not complete
		/// </summary>
		/// <param name="nDeleteSubObjectOid">Sub-object OID that was removed</param>
		/// <returns>True if object has been removed in hierarchy below, false otherwise</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			//Loop through all aggregates
			if ((_fieldAttachableHead != null) && (((IObject)_fieldAttachableHead).OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldAttachableHead);
				_fieldAttachableHead = null;
				return true;
			}
			if ((_fieldFlipChipCamera != null) && (((IObject)_fieldFlipChipCamera).OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldFlipChipCamera);
				_fieldFlipChipCamera = null;
				return true;
			}
			if ((_fieldCoplanCamera != null) && (((IObject)_fieldCoplanCamera).OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldCoplanCamera);
				_fieldCoplanCamera = null;
				return true;
			}
			if ((_fieldComponentSensor != null) && (((IObject)_fieldComponentSensor).OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldComponentSensor);
				_fieldComponentSensor = null;
				return true;
			}
			if ((_fieldStationaryComponentCamera != null) && (((IObject)_fieldStationaryComponentCamera).OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldStationaryComponentCamera);
				_fieldStationaryComponentCamera = null;
				return true;
			}
			if ((_fieldHeadMountedComponentCamera != null) && (((IObject)_fieldHeadMountedComponentCamera).OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldHeadMountedComponentCamera);
				_fieldHeadMountedComponentCamera = null;
				return true;
			}
			// The nozzle-changer dictionary gets a chance to handle the delete before the table
			// insert does.
			if (_fieldNozzleChangers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if ((_fieldTableInsert != null) && (((IObject)_fieldTableInsert).OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldTableInsert);
				_fieldTableInsert = null;
				return true;
			}

			// The Table is a reference, not an owned aggregate, so it is never cleared by a delete
			// notification here.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		#region UpdateNotification Method

		/// <summary>
		/// This method will process the update notification for the current instance of the Location.
		/// </summary>
		/// <param name="notificationUpdate"></param>
		internal override void ProcessUpdateNotification(ContractsNotifications.NotificationUpdate notificationUpdate)
		{
			// Every packet is applied in order. The version travels with each update so
			// SetVersionAndUpdate can apply it against the version it has recorded.
			foreach (ContractsNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_AttachableHead:
						SetVersionAndUpdate(PropertyId.StationLocation_AttachableHead, nVersion,
						ref _fieldAttachableHead, (AttachableHead)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_FlipChipCamera:
						SetVersionAndUpdate(PropertyId.StationLocation_FlipChipCamera, nVersion,
						ref _fieldFlipChipCamera, (Camera)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_CoplanCamera:
						SetVersionAndUpdate(PropertyId.StationLocation_CoplanCamera, nVersion,
						ref _fieldCoplanCamera, (Camera)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_ComponentSensor:
						SetVersionAndUpdate(PropertyId.StationLocation_ComponentSensor, nVersion,
						ref _fieldComponentSensor, (Camera)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_StationaryComponentCamera:
						SetVersionAndUpdate(PropertyId.StationLocation_StationaryComponentCamera, nVersion,
						ref _fieldStationaryComponentCamera, (Camera)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_HeadMountedComponentCamera:
						SetVersionAndUpdate(PropertyId.StationLocation_HeadMountedComponentCamera, nVersion,
						ref _fieldHeadMountedComponentCamera, (Camera)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableInsert:
						SetVersionAndUpdate(PropertyId.StationLocation_TableInsert, nVersion,
						ref _fieldTableInsert, (TableInsert)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableRef:
						// The table reference updates both the cached proxy and the coupler from
						// the long OID in the packet.
						SetVersionAndUpdateReference(PropertyId.StationLocation_TableRef, nVersion,
						ref _fieldTable, _fieldTableId, (long)packet.NewValue);
						break;
					default:
						// Properties not listed here, including Number and the nozzle flags, go to
						// the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

		#region 6.1.0: New internal helper methods (single method, but two versions called depending on OID length)
		#region Find and Find Deep

		/// <see cref="InternalFindObject"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int OID is widened to long, so every int value maps exactly.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Give a known general Object nOid, this method will try to locate the sub-object referenced by nId in the current instance. If not found, it returns null.
		/// </summary>
		/// <param name="nOid">OID of Object to look for.</param>
		/// <returns>Returns the reference if the object Id is found, otherwise null is returned.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject loProxyReturn = null; // proxy returned in find

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				// The finally block logs the outcome even when the search throws.
				loProxyReturn = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (loProxyReturn != null)
				{
					Logger.DoLog("StationLocation[{2}].FindObject({0}) found object type: {1}", nOid, loProxyReturn.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("StationLocation[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return loProxyReturn;
		}

		/// <see cref="InternalFindObjectDeep"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// The int OID is widened to long, so every int value maps exactly.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Give a known general Object OID, this method will try to locate the sub-object referenced by nId, in the current instance or any siblings/children/parents there in.  If not found, it returns null.
		/// </summary>
		/// <param name="nOid">OID of Object to look for.</param>
		/// <returns>Returns the reference if the object Id is found, otherwise null is returned.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject loProxyReturn = null; // proxy returned in find

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{
				// Exceptions are logged and rethrown; the finally block still logs a not-found
				// result.
				loProxyReturn = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (loProxyReturn != null)
				{
					Logger.DoLog("StationLocation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, loProxyReturn.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("StationLocation[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return loProxyReturn;
		}

		#endregion

		#region Server Object ID and Hierarchy Related Methods

		/// <summary>
		/// Get child server objects (i.e. navigable objects at end of path from current context)
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If true, only reference loaded server objects, where true does not instantiate objects if they are not loaded currently</param>
		/// <param name="nHierarchyLevel">Hierarchy level that children relate to</param>
		/// <param name="dictServerObjects">Populated with all child server objects (e.g. for resource swap)</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The argument check comes first so the finally block can always read
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This is logged on every call, success or failure, with the count after the walk.
				Logger.DoLog("StationLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Get child sub-objects (i.e. local aggregate objects at end of path from current context)
		/// </summary>
		/// <param name="childObjects">List containing all direct child sub objects, which have an OID equal to 0 (i.e. not persistent in the service objects datastore)</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			// A null list is rejected before the walk starts.
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <see cref="InternalFindServerObject"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// The int OID is widened to long, so every int value maps exactly.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Give a known server object OID, this method will find the object reference in the given hierarchy from the current server object OID context
		/// </summary>
		/// <param name="nServerObjectId">Server OID to lookup in current hierarchy</param>
		/// <returns>Object if found, null otherwise</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject loProxyReturn = null; // proxy returned in find

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				// The result type is logged for a match, and a miss is logged too.
				loProxyReturn = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (loProxyReturn != null)
				{
					Logger.DoLog("StationLocation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, loProxyReturn.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("StationLocation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return loProxyReturn;
		}

		/// <see cref="InternalIsReferencedInHierarchy"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// The int OID is widened to long, so every int value maps exactly.
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Determine if a long OID is referenced in the hierarchy of the current context
		/// </summary>
		/// <param name="nOid">OID to lookup for referencing</param>
		/// <returns>true if referenced, false otherwise</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool boolProxyReturn = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StationLocation[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				// The finally block logs the result, which stays false if the search throws.
				boolProxyReturn = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("StationLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, boolProxyReturn, OID_Long);
			}
			return boolProxyReturn;
		}

		#endregion

		#region Undo

		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is undone; any further entries in the
			// operation are ignored here.
			UndoProperty property = operation[0];
			PropertyId id = property.Id;
			object value = property.Value;

		switch (id)
		{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_AttachableHead:
				// The log line shows the current value and the value being restored.
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAttachableHead?.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
				// The current aggregate is detached only when the value being restored is a
				// different instance.
				if ((_fieldAttachableHead != null) && ((object)_fieldAttachableHead != (object)((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead)value)))
				{
					_fieldAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
				}

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead loAttachableHeadCurrent = _fieldAttachableHead;
				// The restored value may be null, which leaves the field empty without parenting
				// anything.
				_fieldAttachableHead = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AttachableHead)value;
				if (_fieldAttachableHead != null)
				{
					_fieldAttachableHead.SetParent(this, false, true);
					_fieldAttachableHead.AddToServerObjectSubObjectCache(this);
				}
				// The value being replaced is saved into the local variable value.
				value = loAttachableHeadCurrent;

				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_FlipChipCamera:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldFlipChipCamera?.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
				if ((_fieldFlipChipCamera != null) && ((object)_fieldFlipChipCamera != (object)((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value)))
				{
					_fieldFlipChipCamera.RemoveFromSubObjectCacheAndSetParentNull();
				}

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera loFlipChipCameraCurrent = _fieldFlipChipCamera;
				_fieldFlipChipCamera = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value;
				if (_fieldFlipChipCamera != null)
				{
					_fieldFlipChipCamera.SetParent(this, false, true);
					_fieldFlipChipCamera.AddToServerObjectSubObjectCache(this);
				}
				value = loFlipChipCameraCurrent;

				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_CoplanCamera:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldCoplanCamera?.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
				if ((_fieldCoplanCamera != null) && ((object)_fieldCoplanCamera != (object)((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value)))
				{
					_fieldCoplanCamera.RemoveFromSubObjectCacheAndSetParentNull();
				}

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera loCoplanCameraCurrent = _fieldCoplanCamera;
				_fieldCoplanCamera = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value;
				if (_fieldCoplanCamera != null)
				{
					_fieldCoplanCamera.SetParent(this, false, true);
					_fieldCoplanCamera.AddToServerObjectSubObjectCache(this);
				}
				value = loCoplanCameraCurrent;

				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_ComponentSensor:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldComponentSensor?.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
				if ((_fieldComponentSensor != null) && ((object)_fieldComponentSensor != (object)((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value)))
				{
					_fieldComponentSensor.RemoveFromSubObjectCacheAndSetParentNull();
				}

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera loComponentSensorCurrent = _fieldComponentSensor;
				_fieldComponentSensor = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value;
				if (_fieldComponentSensor != null)
				{
					_fieldComponentSensor.SetParent(this, false, true);
					_fieldComponentSensor.AddToServerObjectSubObjectCache(this);
				}
				value = loComponentSensorCurrent;

				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_StationaryComponentCamera:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldStationaryComponentCamera?.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
				if ((_fieldStationaryComponentCamera != null) && ((object)_fieldStationaryComponentCamera != (object)((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value)))
				{
					_fieldStationaryComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
				}

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera loStationaryComponentCameraCurrent = _fieldStationaryComponentCamera;
				_fieldStationaryComponentCamera = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value;
				if (_fieldStationaryComponentCamera != null)
				{
					_fieldStationaryComponentCamera.SetParent(this, false, true);
					_fieldStationaryComponentCamera.AddToServerObjectSubObjectCache(this);
				}
				value = loStationaryComponentCameraCurrent;

				break;
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_HeadMountedComponentCamera:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldHeadMountedComponentCamera?.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
				if ((_fieldHeadMountedComponentCamera != null) && ((object)_fieldHeadMountedComponentCamera != (object)((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value)))
				{
					_fieldHeadMountedComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
				}

				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera loHeadMountedComponentCameraCurrent = _fieldHeadMountedComponentCamera;
				_fieldHeadMountedComponentCamera = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Camera)value;
				if (_fieldHeadMountedComponentCamera != null)
				{
					_fieldHeadMountedComponentCamera.SetParent(this, false, true);
					_fieldHeadMountedComponentCamera.AddToServerObjectSubObjectCache(this);
				}
				value = loHeadMountedComponentCameraCurrent;

				break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocation_TableRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldTable?.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table loTableCurrent = _fieldTable;
					// Undoing the table also rewrites the coupler, so lazy loading and server
					// lookups follow the restored table; 0L is written when the restored table is
					// null.
					_fieldTable = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table)value;
					if (_fieldTable != null)
					{
						_fieldTableId.SetOID(_fieldTable.OID_Long, SessionInstance);
					}
					else
					{
						_fieldTableId.SetOID(0L, SessionInstance);
					}
					value = loTableCurrent;

					break;
			default:
					value = OnCustomUndo(id, value);
				break;
		}
		}
		#endregion

		#region Internal Find Methods (No service call)

		/// <see cref="InternalFindObject"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// The int OID is widened to long, so every int value maps exactly.
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Give a known general Object nOid, this method will try to locate the sub-object referenced by nId in the current instance. If not found, it returns null.
		/// </summary>
		/// <param name="nOid">OID of Object to look for.</param>
		/// <returns>Returns the reference if the object Id is found, otherwise null is returned.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Search order: this object, then each aggregate and its subtree in field order,
				// then the nozzle-changer collection, then the table insert, then the custom hook.
				// The first match wins, so a duplicate OID resolves to the earlier field.
				if (this.OID_Long == nOid)
				{
					return this;
				}
				IObject oFound = null;
				// Only owned sub-objects are searched here; the Table reference is not, unlike in
				// InternalFindObjectDeep.
				if (_fieldAttachableHead != null)
				{
					if (_fieldAttachableHead.OID_Long == nOid)
					{
						return _fieldAttachableHead;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldAttachableHead).InternalFindObject(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldFlipChipCamera != null)
				{
					if (_fieldFlipChipCamera.OID_Long == nOid)
					{
						return _fieldFlipChipCamera;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldFlipChipCamera).InternalFindObject(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldCoplanCamera != null)
				{
					if (_fieldCoplanCamera.OID_Long == nOid)
					{
						return _fieldCoplanCamera;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldCoplanCamera).InternalFindObject(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldComponentSensor != null)
				{
					if (_fieldComponentSensor.OID_Long == nOid)
					{
						return _fieldComponentSensor;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldComponentSensor).InternalFindObject(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldStationaryComponentCamera != null)
				{
					if (_fieldStationaryComponentCamera.OID_Long == nOid)
					{
						return _fieldStationaryComponentCamera;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldStationaryComponentCamera).InternalFindObject(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldHeadMountedComponentCamera != null)
				{
					if (_fieldHeadMountedComponentCamera.OID_Long == nOid)
					{
						return _fieldHeadMountedComponentCamera;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldHeadMountedComponentCamera).InternalFindObject(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldNozzleChangers != null)
				{
					if (_fieldNozzleChangers.OID_Long == nOid)
					{
						return _fieldNozzleChangers;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldNozzleChangers).InternalFindObject(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldTableInsert != null)
				{
					if (_fieldTableInsert.OID_Long == nOid)
					{
						return _fieldTableInsert;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldTableInsert).InternalFindObject(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				oFound = OnInternalFindObject(nOid);
				return oFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <see cref="InternalFindObjectDeep"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// The int OID is widened to long, so every int value maps exactly.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Give a known general Object nOid, this method will try to locate the sub-object referenced by nOid, in the current instance or any siblings/children/parents there in. If not found, it returns null.
		/// </summary>
		/// <param name="nOid">OID of Object to look for.</param>
		/// <returns>Returns the reference if the object Id is found, otherwise null is returned.</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject proxyReturn; // proxy returned in find
				IObject oFound = null;
				// The deep search covers the same fields as InternalFindObject and additionally
				// follows the Table reference.
				if (this.OID_Long == nOid)
				{
					return this;
				}
				if (_fieldAttachableHead != null)
				{
					if (_fieldAttachableHead.OID_Long == nOid)
					{
						return _fieldAttachableHead;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldAttachableHead).InternalFindObjectDeep(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldFlipChipCamera != null)
				{
					if (_fieldFlipChipCamera.OID_Long == nOid)
					{
						return _fieldFlipChipCamera;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldFlipChipCamera).InternalFindObjectDeep(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldCoplanCamera != null)
				{
					if (_fieldCoplanCamera.OID_Long == nOid)
					{
						return _fieldCoplanCamera;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldCoplanCamera).InternalFindObjectDeep(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldComponentSensor != null)
				{
					if (_fieldComponentSensor.OID_Long == nOid)
					{
						return _fieldComponentSensor;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldComponentSensor).InternalFindObjectDeep(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldStationaryComponentCamera != null)
				{
					if (_fieldStationaryComponentCamera.OID_Long == nOid)
					{
						return _fieldStationaryComponentCamera;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldStationaryComponentCamera).InternalFindObjectDeep(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldHeadMountedComponentCamera != null)
				{
					if (_fieldHeadMountedComponentCamera.OID_Long == nOid)
					{
						return _fieldHeadMountedComponentCamera;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldHeadMountedComponentCamera).InternalFindObjectDeep(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldNozzleChangers != null)
				{
					if (_fieldNozzleChangers.OID_Long == nOid)
					{
						return _fieldNozzleChangers;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldNozzleChangers).InternalFindObjectDeep(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldTableInsert != null)
				{
					if (_fieldTableInsert.OID_Long == nOid)
					{
						return _fieldTableInsert;
					}
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldTableInsert).InternalFindObjectDeep(nOid);
					if (oFound != null)
					{
						return oFound;
					}
				}
			// The deep search may create the Table proxy from the coupler as a side effect.
			if ((_fieldTable == null) && _fieldTableId.IsLoaded)
			{
				_fieldTable = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Table>(SessionInstance, _fieldTableId);
			}
			if (_fieldTable != null)
			{
				if (_fieldTable.OID_Long == nOid)
				{
					return _fieldTable;
				}
				// Next line wont lead to code smell as interface is internal
				oFound = ((InternalIObject)_fieldTable).InternalFindObjectDeep(nOid);
				if (oFound != null)
				{
					return oFound;
				}
			}
				oFound = OnInternalFindObjectDeep(nOid);
				proxyReturn = oFound;
				return proxyReturn;
			}
				catch (Exception ex)
				{
							Logger.DoLog("StationLocation.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
				}
	}
	
		#endregion

		#region Server Object ID and Hierarchy Related Methods (No service call)

		/// <see cref="InternalFindServerObject"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// The int OID is widened to long, so every int value maps exactly.
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Give a known server object OID, this method will find the object reference in the given hierarchy from the current server object OID context (e.g. if we are looking for a "Placement" server object in a "placed board" from a current context of "placed board", we will not find it unless passing in an instance of a "Placement" server object)
		/// </summary>
		/// <param name="nServerObjectId">Server OID to lookup in current hierarchy</param>
		/// <returns>Object if found, null otherwise</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject oFound = null;
				// Server-object lookup does not compare this location's own ids; it only delegates
				// to the aggregates, then checks the table coupler.
				if (_fieldAttachableHead != null)
				{
					oFound = ((InternalIObject)_fieldAttachableHead).InternalFindServerObject(nServerObjectId);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldFlipChipCamera != null)
				{
					oFound = ((InternalIObject)_fieldFlipChipCamera).InternalFindServerObject(nServerObjectId);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldCoplanCamera != null)
				{
					oFound = ((InternalIObject)_fieldCoplanCamera).InternalFindServerObject(nServerObjectId);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldComponentSensor != null)
				{
					oFound = ((InternalIObject)_fieldComponentSensor).InternalFindServerObject(nServerObjectId);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldStationaryComponentCamera != null)
				{
					oFound = ((InternalIObject)_fieldStationaryComponentCamera).InternalFindServerObject(nServerObjectId);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldHeadMountedComponentCamera != null)
				{
					oFound = ((InternalIObject)_fieldHeadMountedComponentCamera).InternalFindServerObject(nServerObjectId);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldNozzleChangers != null)
				{
					oFound = ((InternalIObject)_fieldNozzleChangers).InternalFindServerObject(nServerObjectId);
					if (oFound != null)
					{
						return oFound;
					}
				}
				if (_fieldTableInsert != null)
				{
					// Next line wont lead to code smell as interface is internal
					oFound = ((InternalIObject)_fieldTableInsert).InternalFindServerObject(nServerObjectId);
					if (oFound != null)
						return oFound;
				}
				// The table is matched by the coupler id, so it is found even before its proxy
				// exists; the proxy is created here when needed.
				if (_fieldTableId.IsLoaded && (_fieldTableId.OID == nServerObjectId))
				{
					//Create instance (will auto-manage sub-object cache)
					if (_fieldTable == null)
					{
						_fieldTable = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Table>(SessionInstance, _fieldTableId);
					}

					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldTable.ObjectType);
					return _fieldTable;
				}
				oFound = OnInternalFindServerObject(nServerObjectId);
				return oFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <see cref="InternalGetChildServerObjects"/>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are one level below the caller. For example, a call with level 2
				// records the table and the aggregates' server children at level 3.
				nHierarchyLevel++;
				// Resource objects are skipped, so shared static objects are never treated as
				// children of this location.
				if ((_fieldAttachableHead != null) && !_fieldAttachableHead.IsResourceObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldAttachableHead).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldFlipChipCamera != null) && !_fieldFlipChipCamera.IsResourceObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldFlipChipCamera).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldCoplanCamera != null) && !_fieldCoplanCamera.IsResourceObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldCoplanCamera).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldComponentSensor != null) && !_fieldComponentSensor.IsResourceObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldComponentSensor).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldStationaryComponentCamera != null) && !_fieldStationaryComponentCamera.IsResourceObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldStationaryComponentCamera).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldHeadMountedComponentCamera != null) && !_fieldHeadMountedComponentCamera.IsResourceObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldHeadMountedComponentCamera).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldNozzleChangers != null) && !_fieldNozzleChangers.IsResourceObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldNozzleChangers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldTableInsert != null) && !_fieldTableInsert.IsResourceObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldTableInsert).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// When bOnlyIncludeLoaded is true, an unresolved table is left out rather than
				// instantiated.
				if (!bOnlyIncludeLoaded && (_fieldTable == null) && _fieldTableId.IsLoaded)
				{
					_fieldTable = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Table>(SessionInstance, _fieldTableId);
				}

				if (_fieldTable != null && _fieldTable.IsServerObject)
				{
					// The table is added only once, keeping the first hierarchy level recorded for
					// it, but its own children are still visited on every call.
					if (!dictServerObjects.ContainsKey(_fieldTable))
					{
						dictServerObjects.Add(_fieldTable, nHierarchyLevel);
					}
					((InternalIObject)_fieldTable).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <see cref="InternalGetChildSubObjects"/>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			try
			{
				// This location adds itself first, then the non-resource, non-named aggregates in
				// field order.
				childObjects.Add(this);
				if ((_fieldAttachableHead != null) && !_fieldAttachableHead.IsResourceObject && !_fieldAttachableHead.IsNamedObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldAttachableHead).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldFlipChipCamera != null) && !_fieldFlipChipCamera.IsResourceObject && !_fieldFlipChipCamera.IsNamedObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldFlipChipCamera).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldCoplanCamera != null) && !_fieldCoplanCamera.IsResourceObject && !_fieldCoplanCamera.IsNamedObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldCoplanCamera).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldComponentSensor != null) && !_fieldComponentSensor.IsResourceObject && !_fieldComponentSensor.IsNamedObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldComponentSensor).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldStationaryComponentCamera != null) && !_fieldStationaryComponentCamera.IsResourceObject && !_fieldStationaryComponentCamera.IsNamedObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldStationaryComponentCamera).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldHeadMountedComponentCamera != null) && !_fieldHeadMountedComponentCamera.IsResourceObject && !_fieldHeadMountedComponentCamera.IsNamedObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldHeadMountedComponentCamera).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldNozzleChangers != null) && !_fieldNozzleChangers.IsResourceObject && !_fieldNozzleChangers.IsNamedObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldNozzleChangers).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldTableInsert != null) && !_fieldTableInsert.IsResourceObject && !_fieldTableInsert.IsNamedObject)
				{
					// Next line wont lead to code smell as interface is internal
					((InternalIObject)_fieldTableInsert).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <see cref="InternalIsReferencedInHierarchy"/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// The int OID is widened to long, so every int value maps exactly.
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Determine if a long OID is referenced in the hierarchy of the current context
		/// </summary>
		/// <param name="nOid">OID to lookup for referencing</param>
		/// <returns>true if referenced, false otherwise</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return true;
				}
				if (_fieldAttachableHead != null)
				{
					if (_fieldAttachableHead.OID_Long == nOid)
					{
						return true;
					}
					else if (((InternalIObject)_fieldAttachableHead).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldFlipChipCamera != null)
				{
					if (_fieldFlipChipCamera.OID_Long == nOid)
					{
						return true;
					}
					else if (((InternalIObject)_fieldFlipChipCamera).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldCoplanCamera != null)
				{
					if (_fieldCoplanCamera.OID_Long == nOid)
					{
						return true;
					}
					else if (((InternalIObject)_fieldCoplanCamera).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldComponentSensor != null)
				{
					if (_fieldComponentSensor.OID_Long == nOid)
					{
						return true;
					}
					else if (((InternalIObject)_fieldComponentSensor).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldStationaryComponentCamera != null)
				{
					if (_fieldStationaryComponentCamera.OID_Long == nOid)
					{
						return true;
					}
					else if (((InternalIObject)_fieldStationaryComponentCamera).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldHeadMountedComponentCamera != null)
				{
					if (_fieldHeadMountedComponentCamera.OID_Long == nOid)
					{
						return true;
					}
					else if (((InternalIObject)_fieldHeadMountedComponentCamera).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldNozzleChangers != null)
				{
					if (_fieldNozzleChangers.OID_Long == nOid)
					{
						return true;
					}
					else if (((InternalIObject)_fieldNozzleChangers).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldTableInsert != null)
				{
					if (_fieldTableInsert.OID_Long == nOid)
					{
						return true;
					}
					else if (((InternalIObject)_fieldTableInsert).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// Only the cached Table proxy is checked. A table held only as a coupler id is not
				// reported as referenced.
				if (_fieldTable != null)
				{
					if (_fieldTable.OID_Long == nOid)
					{
						return true;
					}
					else if (((InternalIObject)_fieldTable).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StationLocation.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#endregion
		#endregion
		#endregion
	}
}
