/*
 * Client-side proxy for a polygon body: it keeps an ordered list of polygon points plus angle,
 * color, reflectivity and height, and mirrors an object reached through a per-call service
 * channel. Every state change, query and geometric operation runs in the same retry loop, which
 * checks the session's liveness flags and hands communication failures to ReliableChannelHelper.
 * LoadData is the one path that copies service data into the fields; the constructors, Reload and
 * LoadDataFromBase all use it. ProcessUpdateNotification and IUndo.Undo instead rewrite the cached
 * fields with no service call. Edits to the point list reach the service through handlers wired to
 * the list's change events, and the Internal* search methods walk this object, then the point
 * list, then the custom hooks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable so instances can cross a serialization boundary; after deserialization,
	/// IDeserializationCallback.OnDeserialization reattaches the session and parents, because those
	/// links are not restored by the field copy alone.
	/// </summary>
	[Serializable()]
	public sealed class BodyPolygon : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{			

		#region Member Variables

        #region Non-Transient State Properties
		/// <summary>
		/// Stays null until LoadData or one of the internal constructors builds it. Once built, it
		/// is never replaced: later loads synchronise its contents in place, so event handlers
		/// wired at creation stay attached.
		/// </summary>
		private Architecture.Collections.ListProxy<PolygonPoint> _fieldPolygonPoints;
		private double _fieldAngle;
		private System.Drawing.Color _fieldColor;
		/// <summary>
		/// Starts at -1, matching the DefaultValue attribute on Reflectivity; LoadData overwrites
		/// it with the value the service returns.
		/// </summary>
		private int _fieldReflectivity = -1;
		/// <summary>
		/// Starts at 1.0, matching the DefaultValue on Height, until LoadData copies in the service
		/// value.
		/// </summary>
		private double _fieldHeight = 1.0;

		#endregion // Non-Transient State Properties

		#endregion // Member Variables

		#region Constructors
		/// <summary>
		///Creates a BodyPolygon that can be added to the object model via SetPolygon.  
		///<para> </para>
		///This constructor is obsolete because it only works when connecting to only one SPI adapter. Do not use,
		///use BodyPolygon(ProxyArch.Session session) instead 
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyPolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyPolygon(System.Nullable<double> dAngle,System.Nullable<System.Drawing.Color> objColor,System.Nullable<int> nReflectivity,System.Nullable<double> dHeight)
		{
			// The session-less overload relies on whatever SessionInstance the base default
			// constructor provides, so it can only address one service endpoint.
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon(dAngle,objColor,nReflectivity,dHeight)"); }

			// The scope wraps the whole retry loop, so the create call and any nested proxy work
			// share one transaction. Commit runs after the loop, even if it ended because retries
			// ran out.
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryIndex = 0;
				// The loop ends on a successful break, or once the helper calls advance
				// nRetryIndex through its ref parameter to MaxNumberOfRetryAttempts; nothing in
				// this method increments it. With a limit of 3, for example, a single
				// communication failure that the helper counts as one attempt still leaves two
				// more tries.
				while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{						
						// The single & evaluates both flags. A dead service is probed only when
						// the session is not initializing; during initialization the call goes
						// ahead regardless of IsServiceAlive.
						if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
						{
							// continue restarts the loop without touching the service, so progress
							// toward the limit depends on ForceCheckAlive changing nRetryIndex.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
							continue;
						}
						
						// Only the arguments that are not null are copied onto the data contract;
						// a null argument leaves that contract property at whatever the contract
						// type initialises it to.
						Contracts.Data.Business.Objects.BodyPolygon objData = new Contracts.Data.Business.Objects.BodyPolygon();
                        
                        if(dAngle != null)
                            objData.Angle = (double)dAngle;
                        if(objColor != null)
                            objData.Color = (System.Drawing.Color)objColor;
                        if(nReflectivity != null)
                            objData.Reflectivity = (int)nReflectivity;
                        if(dHeight != null)
                            objData.Height = (double)dHeight;

					    // The service returns the created object's data, and LoadData copies it
					    // into the fields and wires up the point list. Until this line succeeds,
					    // the proxy has no OID.
					    LoadData(GetChannel().CreateWithInitialData(objData));
						// A successful round trip marks the session alive, so later loops skip the
						// liveness probe.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException exCom)
					{
						// Communication and socket failures are not rethrown here; the helper
						// decides whether to count the attempt, and the loop tries again.
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exSocket)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("BodyPolygon(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight): Got exception!",Logger.LogLevel.Error,ex);
						// Any other exception is logged and rethrown at once, ending the retries
						// and leaving the using block without reaching Commit.
						throw;
					}
				}
				
				transactionScope.Commit();
			}
		}

		/// <summary>
		///Creates a BodyPolygon that can be added to the object model via SetPolygon.  
		///<para> </para>
		/// You can only call this constructor if inside a processing step and having a session available through 
		/// Catalog.GetSession or Machine.GetSession.
		/// 
		/// <para>SessionInstance: The Anything session Object whick identifies the current Transaction.  </para>
		/// </summary>
		public BodyPolygon(System.Nullable<double> dAngle,System.Nullable<System.Drawing.Color> objColor,System.Nullable<int> nReflectivity,System.Nullable<double> dHeight,Architecture.Objects.Session session) : base(session)
		{
			// Same flow as the obsolete overload, but the session is passed in explicitly through
			// the base constructor. That lets several sessions, each with its own channel,
			// coexist.
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon(dAngle,objColor,nReflectivity,dHeight)"); }
			
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetryIndex = 0;
				while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{						
						if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
							continue;
						}
						
						Contracts.Data.Business.Objects.BodyPolygon objData = new Contracts.Data.Business.Objects.BodyPolygon();
                        
                        if(dAngle != null)
                            objData.Angle = (double)dAngle;
                        if(objColor != null)
                            objData.Color = (System.Drawing.Color)objColor;
                        if(nReflectivity != null)
                            objData.Reflectivity = (int)nReflectivity;
                        if(dHeight != null)
                            objData.Height = (double)dHeight;

					    LoadData(GetChannel().CreateWithInitialData(objData));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException exCom)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exSocket)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("BodyPolygon(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
						throw;
					}
				}
				
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Assign the angle of rotation (degrees)
		/// </summary>
		[Documentation("Assign the angle of rotation (degrees)")]
		[System.ComponentModel.DefaultValue(0.0)]
		public double AngleDegrees
		{
			// The setter goes through Angle, so a degree value is converted with Globals.DEGTORAD
			// and still gets Angle's equality check, service call, rollback record and
			// transaction. The getter reads the cached radians and converts them with RADTODEG,
			// without calling the service.
			set{Angle = (double)value * Globals.DEGTORAD;}
			get {return (double)Globals.RADTODEG * Angle;}
		}

		/// <summary>
		/// Called by SetCenter only after its transaction commits, so the business rule reload sees
		/// the recentred geometry.
		/// </summary>
		private void OnSetCenterBusinessRuleCheck()
		{
            BusinessRuleReload();
		} //OnSetCenterBusinessRuleCheck

		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// A deserialized object has no live session, so it is bound to the session reserved
			// for deserialization before any cache or parent work runs.
			this.SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);				
   
			// We need to add static non-servers for our returned objects that are resource objects
			if (_session != null && IsResourceObject == true)
			{
				// Resource objects are registered again in the static non-server cache under their
				// long OID, so later lookups by OID return this deserialized instance.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);		 				
			}
			// Parent links are restored last, after the session and cache entries exist.
			this.SetParentsAfterDeserialization();
		}		

        /// <summary>
        ///Creates a BodyPolygon that can be added to the object model via SetPolygon.  
        ///<para> </para>
        ///This constructor is obsolete because it only works when connecting to only one SPI adapter. Do not use,
        ///use BodyPolygon(ProxyArch.Session session) instead 
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyPolygon(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BodyPolygon()
		{			
			// Unlike the constructors that take initial values, the parameterless ones open no
			// TransactionScope around the create call.
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon()"); }

			int nRetryIndex = 0;
			while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{						
					if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
						continue;
					}			
						
						
					// Create takes no initial data, so the service supplies every property and
					// LoadData copies them in.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(System.ServiceModel.CommunicationException exCom)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exSocket)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("BodyPolygon(): Got exception!",Logger.LogLevel.Error,ex);
					throw;
				}
			}
		}

        /// <summary>
        ///Creates a BodyPolygon that can be added to the object model via SetPolygon.  
        ///<para> </para>
        /// You can only call this constructor if inside a processing step and having a session available through 
        /// Catalog.GetSession or Machine.GetSession.
        /// 
        /// <para>SessionInstance: The Anything session Object whick identifies the current Transaction.  </para>
        /// </summary>
        public BodyPolygon(Architecture.Objects.Session session) : base(session)
		{			
			// Session-aware form of the parameterless constructor; its retry and error handling
			// are the same.
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon()"); }

			int nRetryIndex = 0;
			while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{						
					if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
						continue;
					}			
						
						
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(System.ServiceModel.CommunicationException exCom)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exSocket)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("BodyPolygon(ProxyArch.Session session): Got exception!",Logger.LogLevel.Error,ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Constructor BodyPolygonInternal (Internal)
		/// </summary>
		internal BodyPolygon(Contracts.Data.Business.Objects.BodyPolygon data, IObject parent, Architecture.Objects.Session session) : base(session)
		{
			// Used when the data contract is already in hand, for example as a child of a loaded
			// parent. No service call is made: the parent is set, the data is loaded, and the
			// object is registered in the parent's sub-object cache.
			SetParent(parent, true, true);

			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

	
		/// <summary>
		/// Constructor BodyPolygonInternal (Internal)
		/// </summary>
		internal BodyPolygon(Contracts.Data.Business.Objects.BodyPolygon data, IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
		{
			// Same as the previous internal constructor, except for the SetParent flags and the
			// association id stored in _aid. OnUpdatedAssociation later sends that id to the
			// service.
			SetParent(parent, false, true);

			LoadData(data);
			_aid = aid;	

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor BodyPolygonInternal (Internal)
		/// </summary>
		internal BodyPolygon(IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			// Built from a create notification rather than from data, so LoadData is not called.
			// The point list is created empty and wired here, and any update packets bundled with
			// the notification are applied to the scalar fields first.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BodyPolygon);

			// The update is applied before the point list exists, which works only because
			// ProcessUpdateNotification touches the scalar fields alone.
			if(notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);		
			
			// The list is created with the point association id and the five change handlers, the
			// same way LoadData creates it for non-resource objects. A later LoadData then takes
			// the synchronise branch instead of building a new list.
			_fieldPolygonPoints = new Architecture.Collections.ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.BodyPolygon_m_spPolygonPoints, false, false);
			_fieldPolygonPoints.ListAdding += new Architecture.Collections.ListChangeEvent(OnPolygonPointsAdding);
			_fieldPolygonPoints.ListRemoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsRemoving);			
			_fieldPolygonPoints.ListClearing += new Architecture.Collections.ListChangeEvent(OnPolygonPointsClearing);			
			_fieldPolygonPoints.ListSwapping += new Architecture.Collections.ListChangeEvent(OnPolygonPointsSwapping);			
			_fieldPolygonPoints.ListMoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsMoving);			
			
			// Marked loaded even though no data was fetched, so the object counts as populated
			// from the notification alone.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Constructor BodyPolygonInternal (Internal)
		/// </summary>
		internal BodyPolygon(IObject parent, AssociationId aid, Architecture.Objects.Session session) : base(session)
		{
			// Creates an empty, wired point list with no service call or data, records the
			// association id, and marks the object loaded.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BodyPolygon);			

			_fieldPolygonPoints = new Architecture.Collections.ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.BodyPolygon_m_spPolygonPoints, false, false);
			_fieldPolygonPoints.ListAdding += new Architecture.Collections.ListChangeEvent(OnPolygonPointsAdding);
			_fieldPolygonPoints.ListRemoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsRemoving);			
			_fieldPolygonPoints.ListClearing += new Architecture.Collections.ListChangeEvent(OnPolygonPointsClearing);			
			_fieldPolygonPoints.ListSwapping += new Architecture.Collections.ListChangeEvent(OnPolygonPointsSwapping);			
			_fieldPolygonPoints.ListMoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsMoving);			

			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}		

		#endregion // Constructors

		#region Methods
		/// <summary>
		/// Method LoadDataFromBase (Internal)
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Base-class loads arrive as the general contract type. Data of any other concrete
			// type is ignored silently instead of raising an error.
			Contracts.Data.Business.Objects.BodyPolygon objData = data as Contracts.Data.Business.Objects.BodyPolygon;
			if (objData != null)
			{
				LoadData(objData);
			}
		}
		
		/// <summary>
		/// Method LoadData (Internal)
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.BodyPolygon data)
		{
			// All field updates happen under LockObject, so a concurrent load, or a reader that
			// takes the same lock, never sees a half-copied state.
			lock(LockObject)
			{
				// A resource object that is already loaded is never reloaded; its first loaded
				// state stays as it is.
				if(IsLoaded && IsResourceObject==true) 
					return;

				Logger.DoLog("Loading BodyPolygon with OID: {0}", data.OID_Long);
				// IsLoaded is false for the rest of the load. If any later step throws, it stays
				// false, because the final assignment is never reached.
				IsLoaded = false;				

				// Ensure objects are mapped properly
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID is replaced by the mapped value when the session has one, so
					// the proxy and its cache entry use the same OID. For example, with -5 mapped
					// to 120, the object is loaded and cached as 120; a negative OID with no
					// mapping is kept as it is.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
					
				// The OID is set before base.LoadData and the cache call, because both rely on
				// OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
                // Registers this instance as a newly created non-server object under its final
                // OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
			
				_fieldAngle = data.Angle;
				_fieldColor = data.Color;
				_fieldReflectivity = data.Reflectivity;
				_fieldHeight = data.Height;			

				// The first load builds the list; every later load goes to the else branch and
				// synchronises the existing list, keeping its identity and handlers.
				if(_fieldPolygonPoints == null)
				{
					if(IsResourceObject)
					{
						// Resource objects get a list with no association id and no change
						// handlers, so local edits to their points send nothing to the service.
						_fieldPolygonPoints = new Architecture.Collections.ListProxy<PolygonPoint>(SessionInstance, this, false, false);
					}
					else
					{
						// For other objects each list change calls the matching handler below,
						// which forwards the edit to the service inside a transaction.
						_fieldPolygonPoints = new Architecture.Collections.ListProxy<PolygonPoint>(SessionInstance, this, AssociationId.BodyPolygon_m_spPolygonPoints, false, false);
						_fieldPolygonPoints.ListAdding += new Architecture.Collections.ListChangeEvent(OnPolygonPointsAdding);
						_fieldPolygonPoints.ListRemoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsRemoving);			
						_fieldPolygonPoints.ListClearing += new Architecture.Collections.ListChangeEvent(OnPolygonPointsClearing);			
						_fieldPolygonPoints.ListSwapping += new Architecture.Collections.ListChangeEvent(OnPolygonPointsSwapping);			
						_fieldPolygonPoints.ListMoving += new Architecture.Collections.ListChangeEvent(OnPolygonPointsMoving);
					}
					
					// A null point collection in the data leaves the new list empty.
					if(data.PolygonPoints != null)
					{
						foreach(Contracts.Data.Business.Objects.PolygonPoint entry in data.PolygonPoints)
						{
							// GetOrCreateNonserver either returns a cached proxy for the point's
							// data or creates one tied to this list. AddInternal with -1 adds it
							// without raising the change events, so loading does not send edits
							// back to the service.
							Business.Objects.PolygonPoint newEntry = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PolygonPoint, Business.Objects.PolygonPoint>(SessionInstance, entry, _fieldPolygonPoints, AssociationId.BodyPolygon_m_spPolygonPoints, false);
							_fieldPolygonPoints.AddInternal(newEntry, -1);
						}                           
					}				
				}
				else
				{
					if(data.PolygonPoints != null)
					{
						// The helper compares the current list with the incoming contracts and
						// returns a map from incoming position to existing proxy. Positions that
						// appear as keys reuse that proxy and refresh it from the new data.
						Dictionary<long, PolygonPoint> dictNewIndexesAndObjects = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.PolygonPoint, Business.Objects.PolygonPoint>(_fieldPolygonPoints, data.PolygonPoints);
						List<PolygonPoint> list = new List<PolygonPoint>(data.PolygonPoints.Count);
						int iter = 0;
						foreach(Contracts.Data.Business.Objects.PolygonPoint entry in data.PolygonPoints)
						{
							Business.Objects.PolygonPoint newEntry = null;
							// iter is the position in the incoming data. Example: with three
							// incoming points and key 1 in the map, position 1 reuses its existing
							// proxy, and positions 0 and 2 go through GetOrCreateNonserver.
							if(dictNewIndexesAndObjects.ContainsKey(iter))
							{
								newEntry = dictNewIndexesAndObjects[iter];
								newEntry.LoadData(entry);
							}
							else //update entries that stay the same
							{					
								newEntry = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PolygonPoint, Business.Objects.PolygonPoint>(SessionInstance, entry, _fieldPolygonPoints, AssociationId.BodyPolygon_m_spPolygonPoints, false);
							}

							list.Add(newEntry);
							iter++;
						}
						// SyncInternal replaces the list contents with the rebuilt order in one
						// step. If the data carries no point collection, the list is cleared
						// instead.
						_fieldPolygonPoints.SyncInternal(list);
					}
					else
						_fieldPolygonPoints.ClearInternal();
				}

				// Resource objects are also placed in the static cache, keyed by OID, so they can
				// be found again, including after deserialization.
				if (IsResourceObject == true)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);		 
				}
							

				// The object type is set again after every load, since base.LoadData runs earlier
				// in the same call.
				UpdateObjectType(ObjectType.BodyPolygon);
				OnLoadDataComplete(data);
				// Set only at the end, after OnLoadDataComplete has run, so a partial load never
				// reports itself as loaded.
				IsLoaded = true;				
			}
				
		}
		
		/// <summary>
		/// Method Reload 
		/// </summary>
		public override void Reload()
		{
			// Fetches fresh data using the object's OID, parent id and server object id, and
			// applies it through LoadData. A resource object that is already loaded ignores the
			// result because of LoadData's early return.
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon.Reload()"); }

			int nRetryIndex = 0;
			while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
						continue;
					}
					
					// If the retries run out, nothing is loaded and the method returns normally,
					// so the cached fields stay as they were.
					Contracts.Data.Business.Objects.BodyPolygon objReloadedData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
					LoadData(objReloadedData);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(System.ServiceModel.CommunicationException exCom)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exSocket)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("BodyPolygon.Reload(): Got exception!",Logger.LogLevel.Error,ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Runs when a point is added through the list's public API. The service receives the
		/// point's OID, not its data, so the point must already exist on the service side.
		/// </summary>
		long OnPolygonPointsAdding(object sender, Architecture.Collections.ListChangeArgs args)
		{
			long tid = -1;
			
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Checks the added item's session against this object's before the service is
				// called.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().PolygonPointsAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((PolygonPoint)args.Item).OID_Long);

				transactionScope.Commit();
			}
			// Each handler returns -1 and uses no retry loop, so a communication failure
			// propagates straight to the code that changed the list.
			return tid;
		} //OnPolygonPointsAdding

		long OnPolygonPointsRemoving(object sender, Architecture.Collections.ListChangeArgs args)
		{
			long tid = -1;
			
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
                // The service takes an index, not an OID, so the item's position is looked up in
                // the list at the moment the removing event fires.
                GetChannel().PolygonPointsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, PolygonPoints.IndexOf((PolygonPoint)args.Item));

				transactionScope.Commit();
			}

			return tid;
		} //OnPolygonPointsRemoving

		long OnPolygonPointsClearing(object sender, Architecture.Collections.ListChangeArgs args)
		{
			long tid = -1;

			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Sends a single clear call, not one removal per point.
				GetChannel().PolygonPointsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				transactionScope.Commit();
			}

			return tid;
		} //OnPolygonPointsClearing

		long OnPolygonPointsSwapping(object sender, Architecture.Collections.ListChangeArgs args)
		{
			long tid = -1;
			
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 from the event arguments are passed through unchanged as the
				// two positions to swap; the move handler below treats them the same way.
				GetChannel().PolygonPointsSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				transactionScope.Commit();
			}

			return tid;
		} //OnPolygonPointsSwapping

		long OnPolygonPointsMoving(object sender, Architecture.Collections.ListChangeArgs args)
		{
			long tid = -1;

			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				GetChannel().PolygonPointsMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				transactionScope.Commit();
			}

			return tid;
		} //OnPolygonPointsMoving

		#endregion // Methods

		#region Properties

        #region Non-Transient State Properties
		/// <summary>
		/// Reference to the interface of PolygonPointCollection. A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.
		/// </summary>
		[Documentation("Reference to the interface of PolygonPointCollection. A Polygon Point object holds three-dimensional information relating to a point in the representation of a package form (ComponentShape) in the Package Form editor of the Desk.  Only X and Y information is currently used.")]
		[Model(true)]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[CollectionType("PolygonPoint", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PolygonPointCollection_Token1)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Architecture.Collections.ListProxy<PolygonPoint> PolygonPoints
		{
			// There is no setter: callers change the points through this list, and for
			// non-resource objects the wired handlers forward each change to the service.
			get {return  _fieldPolygonPoints; }			
		}

		/// <summary>
		/// Body angle, as expressed in radians for offset purposes. Default: 0.0
		/// </summary>
		[Documentation("Body angle, as expressed in radians for offset purposes. Default: 0.0")]
		[Model(true)]
		[System.ComponentModel.DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double Angle
		{
			get {return _fieldAngle;}
			set
			{
				// Assigning the current value does nothing: there is no service call, rollback
				// entry or transaction.
				if(_fieldAngle.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryIndex = 0;
					while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{						
							if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
								continue;
							}
					
							
							// The service is updated first. If the call throws, the rollback
							// record and the field below are never touched, so the local state
							// still matches the last confirmed value.
							GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							// The old value is recorded before the field changes, so IUndo.Undo
							// can restore it if the transaction is rolled back.
							RollbackManager.Set(_fieldAngle, PropertyId.BodyPolygon_Angle, this);
							_fieldAngle = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException exCom)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exSocket)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("BodyPolygon:double Angle: Got exception!",Logger.LogLevel.Error,ex);
							throw;
						}
					}
					// Commit runs even when the retries run out without a successful call; in that
					// case the field keeps its previous value.
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk.
		/// </summary>
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(null)]
		public System.Drawing.Color Color
		{
			get {return _fieldColor;}
			set
			{
				// System.Drawing.Color equality compares more than the ARGB value, so a named
				// color and an unnamed color with the same components count as different, and
				// assigning one over the other still goes to the service.
				if(_fieldColor.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryIndex = 0;
					while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{						
							if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
								continue;
							}
					
							
							GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldColor, PropertyId.BodyPolygon_Color, this);
							_fieldColor = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException exCom)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exSocket)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("BodyPolygon:System.Drawing.Color Color: Got exception!",Logger.LogLevel.Error,ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.
		/// </summary>
		[Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
		[Model(true)]
		[System.ComponentModel.DefaultValue(-1)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(-1, 100)]
		public int Reflectivity
		{
			get {return _fieldReflectivity;}
			set
			{
				// The setter forwards any int; this code does not check it against the RangeValue
				// bounds of -1 to 100.
				if(_fieldReflectivity.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryIndex = 0;
					while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{						
							if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
								continue;
							}
					
							
							GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldReflectivity, PropertyId.BodyPolygon_Reflectivity, this);
							_fieldReflectivity = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException exCom)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exSocket)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("BodyPolygon:int Reflectivity: Got exception!",Logger.LogLevel.Error,ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Height of specified object in mm's.
		/// </summary>
		[Documentation("Height of specified object in mm's.")]
		[Model(true)]
		[System.ComponentModel.DefaultValue(1)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[RangeValue(0, 300)]
		public double Height
		{
			get {return _fieldHeight;}
			set
			{
				// Double equality is exact here, so a value that differs only by rounding still
				// causes a service call.
				if(_fieldHeight.Equals(value))
					return;

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryIndex = 0;
					while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{						
							if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
								continue;
							}
					
							
							GetChannel().set_Height_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldHeight, PropertyId.BodyPolygon_Height, this);
							_fieldHeight = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException exCom)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exSocket)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("BodyPolygon:double Height: Got exception!",Logger.LogLevel.Error,ex);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion // Non-Transient State Properties

        #region Transient State Properties
		/// <summary>
		/// Determine the total lenght
		/// </summary>
		[Documentation("Determine the total lenght")]
		[Model(false)]
		public double Length
		{
			get
			{
				// Computed by the service on every read and never cached. The result stays 0 when
				// no attempt completes, which a caller cannot tell apart from a real zero length.
				double ret = 0;
				int nRetryIndex = 0;
				while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{						
						if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
							continue;
						}
							
						// The channel's result is cast to double; the read sends nothing back and
						// opens no transaction.
						ret = (double)(GetChannel().get_Length_Long(OID_Long, ParentId_Long, ServerObjectId));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException exCom)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exSocket)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("BodyPolygon:double Length: Got exception!",Logger.LogLevel.Error,ex);
						throw;
					}
				}
				
				return ret;
			}
		}
		/// <summary>
		/// Determine the total width
		/// </summary>
		[Documentation("Determine the total width")]
		[Model(false)]
		public double Width
		{
			get
			{
				// Same pattern as Length: a service-computed value with a fallback of 0 when
				// retries run out.
				double ret = 0;
				int nRetryIndex = 0;
				while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{						
						if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
							continue;
						}
							
						ret = (double)(GetChannel().get_Width_Long(OID_Long, ParentId_Long, ServerObjectId));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException exCom)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exSocket)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("BodyPolygon:double Width: Got exception!",Logger.LogLevel.Error,ex);
						throw;
					}
				}
				
				return ret;
			}
		}
		#endregion // Transient State Properties
		#endregion // Properties

		#region Non-Asynchronous Methods
		/// <summary>
		/// Asks the service to recentre the polygon, commits, and then reloads business rules. The
		/// reload runs after the using block, so it only happens once the transaction has
		/// committed.
		/// </summary>
		public void SetCenter()
		{
			try
			{				
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetryIndex = 0;
					while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{						
							if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
								continue;
							}
								
							// Only communication and socket errors are retried inside. Any other
							// exception escapes to the outer catch, skipping Commit and the
							// business rule reload.
							GetChannel().SetCenter_Long(OID_Long, ParentId_Long, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException exCom)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exSocket)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
						}
					}
					transactionScope.Commit();
				}
				
				// Runs even if the retries ran out without a successful call, because leaving the
				// loop that way throws nothing.
				OnSetCenterBusinessRuleCheck();
			}
			catch(Exception ex)
			{
				Logger.DoLog("BodyPolygon.SetCenter(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
		} //SetCenter

		/// <summary>
		/// Returns the service's centre point as a proxy, or null if the service returned no data
		/// or no attempt completed.
		/// </summary>
		public PolygonPoint GetCenter()
		{
			try
			{
				Business.Objects.PolygonPoint objRet = null;
				Contracts.Data.Business.Objects.PolygonPoint objRetData = null;
				int nRetryIndex = 0;
				while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{						
						if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
							continue;
						}			   
							
						objRetData = GetChannel().GetCenter_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException exCom)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exSocket)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
					}
				}
				if(objRetData != null)
					objRet = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PolygonPoint, Business.Objects.PolygonPoint>(SessionInstance, objRetData, this, true);
				return objRet;
			}
			catch(Exception ex)
			{
				Logger.DoLog("BodyPolygon.GetCenter(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
		} //GetCenter

		/// <summary>
		/// The service computes the bounds, and the four values travel as ref arguments both ways.
		/// </summary>
		public void FindExtrema(ref double dXLo,ref double dXHi,ref double dYLo,ref double dYHi)
		{
			try
			{
				// The ref arguments are copied into locals so the caller's variables change only
				// after the loop. If no attempt completes, the caller gets its own input values
				// back unchanged.
				double tmpParamdXLo = (double)dXLo;
				double tmpParamdXHi = (double)dXHi;
				double tmpParamdYLo = (double)dYLo;
				double tmpParamdYHi = (double)dYHi;
				int nRetryIndex = 0;
				while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{						
						if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
							continue;
						}
							
						GetChannel().FindExtrema_Long(OID_Long, ParentId_Long, ServerObjectId, ref tmpParamdXLo, ref tmpParamdXHi, ref tmpParamdYLo, ref tmpParamdYHi);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException exCom)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exSocket)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
					}
				}
				// The values are written back only here, after the loop, whether or not the
				// service was reached.
				dXLo = tmpParamdXLo;
				dXHi = tmpParamdXHi;
				dYLo = tmpParamdYLo;
				dYHi = tmpParamdYHi;
			}
			catch(Exception ex)
			{
				Logger.DoLog("BodyPolygon.FindExtrema(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
		} //FindExtrema

		/// <summary>
		/// Variant that asks the service for the bounds as if one coordinate of newPoint were
		/// changed to newValue; bNewXVal selects which coordinate is meant.
		/// </summary>
		public void FindExtrema(ref double dXLo,ref double dXHi,ref double dYLo,ref double dYHi,PolygonPoint newPoint,double newValue,bool bNewXVal)
		{
			try
			{
				// A null newPoint is sent as a null OID instead of throwing, so the service
				// decides how to handle a missing point.
				long? paramnewPointOid = newPoint == null ? (long?)null : newPoint.OID_Long;
				double paramnewValue = (double)newValue;
				bool parambNewXVal = bNewXVal;
				double tmpParamdXLo = (double)dXLo;
				double tmpParamdXHi = (double)dXHi;
				double tmpParamdYLo = (double)dYLo;
				double tmpParamdYHi = (double)dYHi;
				int nRetryIndex = 0;
				while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{						
						if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
							continue;
						}
							
						GetChannel().FindExtrema2_Long(OID_Long, ParentId_Long, ServerObjectId, ref tmpParamdXLo, ref tmpParamdXHi, ref tmpParamdYLo, ref tmpParamdYHi, paramnewPointOid, paramnewValue, parambNewXVal);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException exCom)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exSocket)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
					}
				}
				dXLo = tmpParamdXLo;
				dXHi = tmpParamdXHi;
				dYLo = tmpParamdYLo;
				dYHi = tmpParamdYHi;
			}
			catch(Exception ex)
			{
				Logger.DoLog("BodyPolygon.FindExtrema2(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
		} //FindExtrema

		#endregion // Non-Asynchronous Methods

        #region Asynchronous Methods

        /// <summary>
        /// Tells the service that this object's association changed, sending the stored _aid as an
        /// int. Retries and errors are handled as in the other service calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
		{			
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon.OnUpdatedAssociation()"); }

			int nRetryIndex = 0;
			while(nRetryIndex < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryIndex); 
						continue;
					}
					
					GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(System.ServiceModel.CommunicationException exCom)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exCom, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exSocket)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryIndex, exSocket, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("BodyPolygon.OnUpdatedAssociation(): Got exception!",Logger.LogLevel.Error,ex);
					throw;
				}
			}
		} //OnUpdatedAssociation

        #endregion // Asynchronous Methods

		#region Operation Invocations
	    /// <summary>
	    /// A channel is requested from SessionManager on every call, by contract name and session,
	    /// so each call goes to the session this object belongs to at that moment.
	    /// </summary>
	    private Contracts.Service.Business.Objects.IBodyPolygon GetChannel()
	    {
	        return SessionManager.GetChannel<Contracts.Service.Business.Objects.IBodyPolygon>("IBodyPolygon", this.SessionInstance);
	    }

		/// <summary>
		/// Exposes the same channel through IProxy, for code that only holds the interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion // Operation Invocations		


		#region Notifications		
		/// <summary>
		/// Method ProcessCreateNotification (This method is used internally to handle Create notifications).
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{			
			// Create notifications are routed by association id; only the point association is
			// handled here.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;				

			if(aid == AssociationId.BodyPolygon_m_spPolygonPoints)
			{
				// The point list builds the new point proxy itself, and the method returns so the
				// custom hook does not see the same notification.
				_fieldPolygonPoints.ProcessCreateNotification(notificationCreate);
				return;
			}

			// Any other association id is passed to the custom hook; this class has no other child
			// associations.
			OnCustomProcessCreateNotification(notificationCreate);
		}
		/// <summary>
		/// Method ProcessDeleteSubObjectNotification (This method is used internally to handle Delete notifications).
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{				
			// The point list is tried first. The custom hook is asked only when the deleted OID
			// did not belong to one of the points.
			if(_fieldPolygonPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		/// <summary>
		/// Method ProcessUpdateNotification (This method is used internally to handle Update notifications).
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order, so if one notification carries the same property
			// twice, the later packet is applied last.
			foreach(NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
                int nVersion = updatePacket.Version;
				switch ((PropertyId)updatePacket.PropertyId_Int)
				{
					case PropertyId.BodyPolygon_Angle:
                        // SetVersionAndUpdate receives the packet version with the new value, and
                        // uses it to decide whether the cached field is overwritten.
                        this.SetVersionAndUpdate(PropertyId.BodyPolygon_Angle, nVersion, ref _fieldAngle, (double)updatePacket.NewValue);
						break;
					case PropertyId.BodyPolygon_Color:
						// Color is copied straight from the packet's ColorValue, with no version
						// argument, unlike the other three properties.
						_fieldColor = updatePacket.ColorValue;
						break;
					case PropertyId.BodyPolygon_Reflectivity:
                        this.SetVersionAndUpdate(PropertyId.BodyPolygon_Reflectivity, nVersion, ref _fieldReflectivity, (int)updatePacket.NewValue);
						break;
					case PropertyId.BodyPolygon_Height:
                        this.SetVersionAndUpdate(PropertyId.BodyPolygon_Height, nVersion, ref _fieldHeight, (double)updatePacket.NewValue);
						break;
					default:
						// Unknown property ids go to the custom hook, so extensions can handle
						// extra properties without changing this switch.
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		#endregion // Notifications
        #region Object Navigation
        /// <summary>
        /// Performs a search by the OID assigned to each object. 
        ///<para> </para>
        /// It will return an IObject and which can then be cast to an object type. 
        ///<para> </para>
        /// This is based on the parent/child or master/detail relationship between objects in the model. 
        ///<para> </para>
        /// In order to search below the current object level, use FindObjectDeep. 
        ///<para> </para>
        /// The FindObjectoperator does the following: 
        ///<para> </para>
        /// 1) Checks the current object for the OID
        ///<para> </para>
        /// 2) Then navigates the model tree below the current tree level
        ///<para> </para>
        /// It will stop searching through the model below the current level if it finds one that meets the OID passed in. 
        ///<para> </para>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] public override IObject FindObject(int nOid)
        {
            // The int overload only widens the OID to long and delegates.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Performs a search by the OID assigned to each object. 
        ///<para> </para>
        /// It will return an IObject and which can then be cast to an object type. 
        ///<para> </para>
        /// This is based on the parent/child or master/detail relationship between objects in the model. 
        ///<para> </para>
        /// In order to search below the current object level, use FindObjectDeep. 
        ///<para> </para>
        /// The FindObjectoperator does the following: 
        ///<para> </para>
        /// 1) Checks the current object for the OID
        ///<para> </para>
        /// 2) Then navigates the model tree below the current tree level
        ///<para> </para>
        /// It will stop searching through the model below the current level if it finds one that meets the OID passed in. 
        ///<para> </para>
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            // The Starting message is logged only at debug level, but the result messages in
            // finally are logged whether or not debug is enabled.
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon[{1}]:FindObject({0})", nOid, OID_Long); }

            try
            {                
                // InternalFindObject checks this object, then the point list and its points, then
                // the custom hook.
                foundObject = InternalFindObject(nOid);
                return foundObject;     
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when the search throws; foundObject is then still
                // null, so the log reports that nothing was found.
                if(foundObject != null)
                {
                    Logger.DoLog("BodyPolygon[{2}].FindObject({0}) found object type: {1}",nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BodyPolygon[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        /// <summary>
        /// This method is used to search through an objects hiearchy
        ///<para> </para>
        /// The object is returned if it has the OID passed in. 
        ///<para> </para>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// This method is used to search through an objects hiearchy
        ///<para> </para>
        /// The object is returned if it has the OID passed in. 
        ///<para> </para>
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon[{1}]:FindObjectDeep({0})", nOid, OID_Long); }

            try
            {                
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;    
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(foundObject != null)
                {
                    Logger.DoLog("BodyPolygon[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BodyPolygon[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        /// <summary>
        /// Get child objects that are Servers only
        ///<para> </para>
        /// This is used internally to go through the model looking for Servers.
        ///<para> </para>
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {

            // A null dictionary is rejected up front, because the finally block below reads its
            // Count.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");
            
			if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count covers the whole dictionary, including entries the caller added
                // before this call.
                Logger.DoLog("BodyPolygon[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Collects this object and its non-named, non-resource sub-objects into the caller's list;
        /// a null list is rejected before the search starts.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");


            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Find the server object by the OID that was assigned to it.    
        ///<para> </para>
        /// Used for Server objects only.  
        ///<para> </para>
        /// Non-Server objects do not need to be retrieved by the OID since you can navigate to it through the model.
        ///<para> </para>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Find the server object by the OID that was assigned to it.    
        ///<para> </para>
        /// Used for Server objects only.  
        ///<para> </para>
        /// Non-Server objects do not need to be retrieved by the OID since you can navigate to it through the model.
        ///<para> </para>
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }

            try
            {                
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject; 
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(foundObject != null)
                {
                    Logger.DoLog("BodyPolygon[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("BodyPolygon[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        /// <summary>
        /// Returns whether an object is referenced in an objects hiearchy.
        ///<para> </para>
        /// Allows you to test if objects are referenced.  Useful for navigating the model and searching for objects.
        ///<para> </para>
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns whether an object is referenced in an objects hiearchy.
        ///<para> </para>
        /// Allows you to test if objects are referenced.  Useful for navigating the model and searching for objects.
        ///<para> </para>
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool refb = false;
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting BodyPolygon[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); }
            try
            {
                // The result starts as false, so if the search throws, the finally log reports
                // false before the exception propagates.
                refb = InternalIsReferencedInHierarchy(nOid);
                return refb;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("BodyPolygon[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, refb, OID_Long);
            }
        }
        #endregion

		#region Rollback Support

		void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property in the operation is applied; the switch restores that
			// property's field from the recorded value.
			Architecture.Rollback.UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object newValue = undoProperty.Value;

			switch(propertyId)
			{
				case PropertyId.BodyPolygon_Angle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + newValue + "].", "Undo");					
					// The current field value is saved, the field takes the recorded value, and
					// the saved value goes into newValue. No service call is made, so only the
					// cached field reverts.
					object angleOldValue = (double)_fieldAngle;
					_fieldAngle = (double)newValue;
					newValue = angleOldValue;

					break;
				case PropertyId.BodyPolygon_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + newValue + "].", "Undo");					
					object colorOldValue = (System.Drawing.Color)_fieldColor;
					_fieldColor = (System.Drawing.Color)newValue;
					newValue = colorOldValue;

					break;
				case PropertyId.BodyPolygon_Reflectivity:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldReflectivity + "] Orig Value = [" + newValue + "].", "Undo");					
					object reflectivityOldValue = (int)_fieldReflectivity;
					_fieldReflectivity = (int)newValue;
					newValue = reflectivityOldValue;

					break;
				case PropertyId.BodyPolygon_Height:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHeight + "] Orig Value = [" + newValue + "].", "Undo");					
					object heightOldValue = (double)_fieldHeight;
					_fieldHeight = (double)newValue;
					newValue = heightOldValue;

					break;
				default:
					// Unknown property ids go to the custom undo hook, which returns the value to
					// use as newValue.
					newValue = OnCustomUndo(propertyId, newValue);
					break;
			}
		}

		#endregion // Rollback Support

		#region Internal Find

		/// <summary>
        /// This method is used internally to navigate the object oriented model
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] public override IObject InternalFindObject(int nOid)
	    {
		    return InternalFindObject((long)nOid);
	    }
        /// <summary>
        /// This method is used internally to navigate the object oriented model
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Search order: this object, then the point list object itself, then the points
                // inside it, then the custom hook. The first match returns immediately.
                if (this.OID_Long == nOid) //self
                {
                    return this;
                }
                else
                {
                    IObject foundObject = null;
					
					if(_fieldPolygonPoints != null)
					{
						if(_fieldPolygonPoints.OID_Long == nOid)
						{
							return _fieldPolygonPoints;
						}
						else
						{
							// Descends through the list's own InternalFindObject, so how far it
							// searches into the points is up to the list.
							foundObject = ((Architecture.Interfaces.InternalIObject)_fieldPolygonPoints).InternalFindObject(nOid);
							if(foundObject!=null) return foundObject;
						}
					}										
                    foundObject = OnInternalFindObject(nOid);
                    return foundObject;
                }                
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.InternalFindObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }	

		
        }
        /// <summary>
        /// This method is used internally to navigate the object oriented model
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] public override IObject InternalFindObjectDeep(int nOid)
	    {
		    return InternalFindObjectDeep((long)nOid);
	    }
        /// <summary>
        /// This method is used internally to navigate the object oriented model
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;                
                // Same order as InternalFindObject, but the list is searched with its deep
                // variant.
                if(this.OID_Long == nOid) //self
                {
                    return this;
                }
                else
                {
					
					if(_fieldPolygonPoints != null)
					{
						if(_fieldPolygonPoints.OID_Long == nOid)
						{
							return _fieldPolygonPoints;
						}
						else
						{
							foundObject = ((Architecture.Interfaces.InternalIObject)_fieldPolygonPoints).InternalFindObjectDeep(nOid);
							if(foundObject!=null) return foundObject;
						}
					}
                    foundObject = OnInternalFindObjectDeep(nOid);
                    return foundObject;
                } 
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }	

		
        }
        /// <summary>
        /// This method is used internally to navigate the object oriented model
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] public override IObject InternalFindServerObject(int nServerObjectId)
	    {
		    return InternalFindServerObject((long)nServerObjectId);
	    }
        /// <summary>
        /// This method is used internally to navigate the object oriented model
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        { 
            try
            {
                IObject foundObject = null;
                  
                // This object is not compared against the id, since its search is for server
                // objects; only the point list and the custom hook are consulted.
                if(_fieldPolygonPoints != null)					
				{
					foundObject = ((Architecture.Interfaces.InternalIObject)_fieldPolygonPoints).InternalFindServerObject(nServerObjectId);
					if(foundObject!=null) return foundObject;
				}
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }	
		
        }
        /// <summary>
        /// This method is used internally to navigate the object oriented model
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so the points are reported one level
                // below this polygon. For example, a call with level 2 passes level 3 to the list
                // and the custom hook.
                nHierarchyLevel++;
				
				// A resource point list is skipped, so points that belong to a resource object are
				// never collected as server objects.
				if(_fieldPolygonPoints != null && _fieldPolygonPoints.IsResourceObject == false)
					((Architecture.Interfaces.InternalIObject)_fieldPolygonPoints).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }	
		
        }
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {

            try
            {
                // This object is added before its children, so it comes first in the list, ahead
                // of its points and anything added by the custom hook.
                childObjects.Add(this);
				
				// Named or resource point lists are not walked, so their points are left out of
				// the collected sub-objects.
				if(_fieldPolygonPoints != null && _fieldPolygonPoints.IsResourceObject == false && _fieldPolygonPoints.IsNamedObject == false)
					((Architecture.Interfaces.InternalIObject)_fieldPolygonPoints).InternalGetChildSubObjects(childObjects);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }	
		
        }
        /// <summary>
        /// This method is used internally to navigate the object oriented model
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")] public override bool InternalIsReferencedInHierarchy(int nOid)
	    {
		    return InternalIsReferencedInHierarchy((long)nOid);
	    }
        /// <summary>
        /// This method is used internally to navigate the object oriented model
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Same order as the find methods, but it returns only whether a match exists: this
                // object, the list, the list's contents, then the custom hook.
                if(this.OID_Long == nOid)
                {
                    return true;
                }
                else
                {
					
					if(_fieldPolygonPoints != null)
					{
						if(_fieldPolygonPoints.OID_Long == nOid)
							return true;
						else if(((Architecture.Interfaces.InternalIObject)_fieldPolygonPoints).InternalIsReferencedInHierarchy(nOid))
							return true;
					}
                    return OnInternalIsReferencedInHierarchy(nOid);
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog("BodyPolygon.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }	

		
        }
		#endregion
	} //BodyPolygon
} //Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
