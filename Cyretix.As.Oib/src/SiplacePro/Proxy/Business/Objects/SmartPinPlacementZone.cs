/*
 * Client-side proxy for a placement zone that hangs under a parent object. It keeps shape,
 * position, size and radius in local fields and mirrors each change through a service channel
 * resolved per session. Every remote call (create, reload, property set, association change) uses
 * the same loop under LockObject: force an alive check if the session is down, otherwise call the
 * channel and mark the session alive. LoadData is the one path that copies a data contract into
 * the fields and registers the object in the session caches. Setters record old values for
 * IUndo.Undo, and server notifications update the same fields through ProcessUpdateNotification.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Net.Sockets;
    using System.Linq;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyFounData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ProxyFounService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using ProxyFounArchNotifData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using ProxyFounArchData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	[Serializable]
	public sealed partial class SmartPinPlacementZone :  ProxyArch.NonServerObjectBase, IDeserializationCallback,ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo{

		/// <summary>
		/// These defaults match the DefaultValue attributes on the properties (Rectangle, 8, 8, 19,
		/// 19, 6). They stay in place until LoadData, a setter, an update notification or an undo
		/// overwrites them, so an object that is never loaded reports them.
		/// </summary>
		private ProxyBizTypes.SmartPinZoneShape _fieldShape = ProxyBizTypes.SmartPinZoneShape.Rectangle;
		private double _fieldX = 8;
		private double _fieldY = 8;
		private double _fieldSizeX = 19;
		private double _fieldSizeY = 19;
		private double _fieldRadius = 6;

		#region ISerializable implementation
		/// <summary>
		/// Deserialization Callback
		/// </summary>
		/// <param name="sender">sender</param>
		void IDeserializationCallback.OnDeserialization(object sender) {
			// The session is attached first because the cache registration and
			// SetParentsAfterDeserialization below both depend on a session being present.
			this.SetSessionInstance(ProxyArchObjects.Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static non-server cache; if no session could be
			// attached, the object is simply not cached.
			if (this._session != null && this.IsResourceObject) {
				this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}

			// Parent links are restored after the session is set, so a parent lookup during this
			// step can already reach the session.
			this.SetParentsAfterDeserialization();

		}
		#endregion


		#region Constructors
		/// <summary>
		/// This constructor passes no session, so SessionInstance is whatever the base class
		/// resolves on its own; the retry loop below is otherwise the same as in the session
		/// constructor.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SmartPinPlacementZone(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SmartPinPlacementZone()
        {
            using (new Log4NetRuntimeContextScope("SmartPinPlacementZone()"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting SmartPinPlacementZone()");

                // counter is changed only by the two ReliableChannelHelper calls that take it by
                // ref. The loop therefore ends by break after success, by a rethrown exception, or
                // when those calls raise counter to MaxNumberOfRetryAttempts; in that last case
                // LoadData never ran and the fields keep their defaults.
                int counter = 0;

                lock (LockObject)
                {
                    while (counter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            

                            // A session marked dead, and not in its initializing phase, gets an
                            // explicit alive check instead of a doomed channel call; continue then
                            // re-enters the loop so the counter limit is tested again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
                                continue;
                            }

                            
                            // The server side builds the new object and returns its data contract;
                            // LoadData then takes its OID and property values from it.
                            ProxyFounData.SmartPinPlacementZone data = GetChannel().Create();

                            LoadData(data);
                            // Marking the session alive after a successful call lets later calls
                            // skip the alive check at the top of their own loops.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures are handed to the helper, which updates
                            // counter and the session state; the loop then retries the create.
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            // Any other exception is not retried: it is logged and rethrown, which
                            // aborts construction.
                            Logger.DoLog("SmartPinPlacementZone(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Same retry-and-create sequence as the parameterless constructor, but the base class is
		/// bound to the given session before SessionInstance is read.
		/// </summary>
		public SmartPinPlacementZone(
			 ProxyArchObjects.Session session) : base (session) {
            using (new Log4NetRuntimeContextScope("SmartPinPlacementZone(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting SmartPinPlacementZone()");

                // Attempt counter for this constructor's loop; see the parameterless constructor
                // for how the loop ends.
                int counter = 0;

                lock (LockObject)
                {
                    while (counter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            

                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
                                continue;
                            }

                            
                            // Each attempt asks the channel for a fresh data contract; only the
                            // attempt that reaches LoadData keeps its result.
                            ProxyFounData.SmartPinPlacementZone data = GetChannel().Create();

                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("SmartPinPlacementZone(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}
		/// <summary>
		/// Builds the proxy from data the caller already fetched, so no channel call is made. It
		/// differs from the association variant below in the first flag passed to SetParent and in
		/// storing no association id.
		/// </summary>
		internal SmartPinPlacementZone (
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SmartPinPlacementZone data, 
			ProxyArchInterfaces.IObject parent,
 			ProxyArchObjects.Session session ) : base( session) {			

			// The parent is set before LoadData, so anything LoadData or its hooks read from the
			// parent is already in place.
			SetParent(parent, true, true);
			LoadData(data);
			// Registration with the parent runs after LoadData, so the OID set there is already in
			// place when the object is added.
			this.AddToServerObjectSubObjectCache(parent);
		}
		internal SmartPinPlacementZone (
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SmartPinPlacementZone data, 
			ProxyArchInterfaces.IObject parent,
			ProxyTypes.AssociationId aid,
 			ProxyArchObjects.Session session ) : base( session) {			

			// The association id is stored after LoadData; OnUpdatedAssociation later sends this
			// value to the server as an int.
			SetParent(parent, false, true);
			LoadData(data);
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Built from a server create notification instead of a channel call. Fields keep their
		/// defaults unless the notification carries an update packet.
		/// </summary>
		internal SmartPinPlacementZone (
			ProxyArchInterfaces.IObject parent, 
                        ProxyFounArchNotifData.NotificationCreateSubObject notificationCreate,
			ProxyArchObjects.Session session ) : base ( session, notificationCreate) {
			SetParent(parent, false, true);

			// The object type is set explicitly because LoadData, which normally sets it, is not
			// called on this path.
			this.UpdateObjectType(ProxyTypes.ObjectType.SmartPinPlacementZone);
			if (notificationCreate.NotificationUpdate != null)
			{
				// An embedded update is applied through the same per-property path as a standalone
				// update notification, including its version numbers.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set even when no update packet came, so the defaults count as loaded
			// data; for a resource object, a later LoadData call returns early because of this
			// flag.
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Placeholder built only from parent and association id: no server data is read, fields
		/// keep their defaults, and the object is still flagged as loaded.
		/// </summary>
		internal SmartPinPlacementZone (
			ProxyArchInterfaces.IObject parent, 
			ProxyTypes.AssociationId aid,
			ProxyArchObjects.Session session) : base(session) {

			SetParent(parent, false, true);
			this.UpdateObjectType(ProxyTypes.ObjectType.SmartPinPlacementZone);
			this._aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region UpdateFromChild
		/// <summary>
		/// Called with base-typed data; anything that is not this zone's data contract is ignored
		/// without error.
		/// </summary>
		internal override void LoadDataFromBase(ProxyFounArchData.ObjectBase data) {
			var subData = data as ProxyFounData.SmartPinPlacementZone;
			if (subData != null) {
				LoadData(subData);
			}
		}
		#endregion

		#region LoadData
		/// <summary>
		/// Copies a data contract into the proxy and registers it in the session caches. It runs
		/// under LockObject, so it cannot interleave with a setter or remote call on the same
		/// object.
		/// </summary>
		internal void LoadData (ProxyFounData.SmartPinPlacementZone data)
		{
			lock(LockObject)
			{
				// Resource objects are loaded only once; a second LoadData call, including one
				// from Reload, returns without touching the fields.
				if(IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading SmartPinPlacementZone with OID: {0}", data.OID_Long);
				// IsLoaded is false while copying; if anything below throws, it stays false
				// because the final assignment is never reached.
				IsLoaded = false;
				// A negative OID that has an entry in the session's MapOids is replaced by the
				// mapped value, for example -5 mapped to 1200 leads to SetOid(1200). The value is
				// written back into data, so base.LoadData also sees 1200; a negative OID with no
				// entry is used unchanged.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)!=false)
                {
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);

				// Base data is loaded after SetOid, so the base class works with the final OID.
				base.LoadData(data);

				// Add Object To Cache for NOnServer Objects created on the Client (because they were not created in the EE)
				// Therefore the Cache on the Client Side knows them and the EE leaves them alone but
				// It is keeping track of these objects for NewlyCreated
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);



				// The int is cast straight to the enum; C# does not reject values that have no
				// named member, so such a value is stored as is.
				this._fieldShape = (ProxyBizTypes.SmartPinZoneShape)data.@Shape_Int;
				this._fieldX = data.@X;
				this._fieldY = data.@Y;
				this._fieldSizeX = data.@SizeX;
				this._fieldSizeY = data.@SizeY;
				this._fieldRadius = data.@Radius;
				// Resource objects are also placed in the static cache, keyed by the same OID as
				// the newly-created entry above.
				if(IsResourceObject){
					// Add Object To Static Cache
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				// The type is set before the completion hook, so the hook sees it.
				this.UpdateObjectType(ProxyTypes.ObjectType.SmartPinPlacementZone);
				// The hook runs while IsLoaded is still false and the lock is still held.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion
		
		#region Reload
		/// <summary>
		/// Reload object from server
		/// </summary>
		public override void Reload()
        {
            // Fetches the current server state by OID, parent id and server object id, and applies
            // it through LoadData inside the same retry loop as the constructors. For an already
            // loaded resource object, LoadData returns early, so the fetched values are not
            // applied.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting SmartPinPlacementZone.Reload()");

                int counter = 0;

                lock (LockObject)
                {
                    while (counter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
								continue;
                            }
							
							// The arguments identify the object to the channel; no parent object
							// is passed, only ParentId_Long.
							ProxyFounData.SmartPinPlacementZone data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("SmartPinPlacementZone.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}
		#endregion
		#region Properties


		#region Shape
		
		// ProxyBiz Type Enum
		
		[ProxyArchAttributes.Documentation("")]
		[DefaultValue(ProxyBizTypes.SmartPinZoneShape.Rectangle)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)][ProxyArchAttributes.Model(true)]
		public ProxyBizTypes.SmartPinZoneShape Shape {
			// Getters return the cached field only and never call the server.
			get {				return _fieldShape;			}
			set {
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.SmartPinZoneShape Shape"))
				{        
					// Setting the current value returns at once, with no server call, transaction
					// or rollback entry.
					if(_fieldShape.Equals(value)){						return;					}
					// The transaction scope wraps the whole retry loop. Commit is reached only if
					// the loop exits without an exception; a rethrown exception disposes the scope
					// uncommitted. Commit also runs if the loop gave up after exhausting its
					// attempts.
					using (var txScope= new ProxyArchObjects.TransactionScope(SessionInstance)) 
					{						
						int counter = 0;
						lock(LockObject)
						{
							while (counter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
										continue;
									}			        
									// The enum is sent as its int value. The server is updated
									// first, so a failed call leaves no rollback entry and the
									// local field unchanged.
									GetChannel().set_Shape_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									
									
									// The old value is recorded before the field changes;
									// IUndo.Undo later receives it as the original value for this
									// property id.
									RollbackManager.Set(_fieldShape, ProxyTypes.PropertyId.SmartPinPlacementZone_Shape, this);
									_fieldShape = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SmartPinPlacementZone:ProxyBizTypes.SmartPinZoneShape Shape: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit runs after the lock is released but before the scope is disposed.
						txScope.Commit();
					}
				}
			}
		}
		#endregion
		
		#region X
		
		/// <summary>
		/// The bounds live only in attribute metadata; the setter body itself does not test against
		/// them.
		/// </summary>
		[ProxyArchAttributes.RangeValue(0, (int)530)]
		[ProxyArchAttributes.Documentation("")]
		[DefaultValue(8)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)][ProxyArchAttributes.Model(true)]
		public double X {
			// X setter: the same sequence as Shape, sending the double unchanged through
			// set_X_Long.
			get {				return _fieldX;			}
			set {
				using (new Log4NetRuntimeContextScope("set_double X"))
				{        
					// double.Equals also treats NaN as equal to NaN, so setting NaN over NaN makes
					// no server call.
					if(_fieldX.Equals(value)){						return;					}
					using (var txScope= new ProxyArchObjects.TransactionScope(SessionInstance)) 
					{						
						int counter = 0;
						lock(LockObject)
						{
							while (counter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
										continue;
									}			        
									// The server call comes first; the rollback record and field
									// update follow only when it returns normally.
									GetChannel().set_X_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldX, ProxyTypes.PropertyId.SmartPinPlacementZone_X, this);
									_fieldX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SmartPinPlacementZone:double X: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						txScope.Commit();
					}
				}
			}
		}
		#endregion
		
		#region Y
		
		/// <summary>
		/// Y: same pattern as X, with an attribute range of 0 to 510.
		/// </summary>
		[ProxyArchAttributes.RangeValue(0, (int)510)]
		[ProxyArchAttributes.Documentation("")]
		[DefaultValue(8)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)][ProxyArchAttributes.Model(true)]
		public double Y {
			get {				return _fieldY;			}
			set {
				using (new Log4NetRuntimeContextScope("set_double Y"))
				{        
					if(_fieldY.Equals(value)){						return;					}
					using (var txScope= new ProxyArchObjects.TransactionScope(SessionInstance)) 
					{						
						int counter = 0;
						lock(LockObject)
						{
							while (counter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
										continue;
									}			        
									// The value goes to the server before the rollback record and
									// local assignment, as in the other setters.
									GetChannel().set_Y_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldY, ProxyTypes.PropertyId.SmartPinPlacementZone_Y, this);
									_fieldY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SmartPinPlacementZone:double Y: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						txScope.Commit();
					}
				}
			}
		}
		#endregion
		
		#region SizeX
		
		/// <summary>
		/// SizeX: same pattern as X, with an attribute range of 0 to 400.
		/// </summary>
		[ProxyArchAttributes.RangeValue(0, (int)400)]
		[ProxyArchAttributes.Documentation("")]
		[DefaultValue(19)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)][ProxyArchAttributes.Model(true)]
		public double SizeX {
			get {				return _fieldSizeX;			}
			set {
				using (new Log4NetRuntimeContextScope("set_double SizeX"))
				{        
					if(_fieldSizeX.Equals(value)){						return;					}
					using (var txScope= new ProxyArchObjects.TransactionScope(SessionInstance)) 
					{						
						int counter = 0;
						lock(LockObject)
						{
							while (counter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
										continue;
									}			        
									// The server is updated first; the rollback entry records the
									// pre-change value of _fieldSizeX.
									GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeX, ProxyTypes.PropertyId.SmartPinPlacementZone_SizeX, this);
									_fieldSizeX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SmartPinPlacementZone:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						txScope.Commit();
					}
				}
			}
		}
		#endregion
		
		#region SizeY
		
		/// <summary>
		/// SizeY: same pattern as SizeX, with the same attribute range.
		/// </summary>
		[ProxyArchAttributes.RangeValue(0, (int)400)]
		[ProxyArchAttributes.Documentation("")]
		[DefaultValue(19)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)][ProxyArchAttributes.Model(true)]
		public double SizeY {
			get {				return _fieldSizeY;			}
			set {
				using (new Log4NetRuntimeContextScope("set_double SizeY"))
				{        
					if(_fieldSizeY.Equals(value)){						return;					}
					using (var txScope= new ProxyArchObjects.TransactionScope(SessionInstance)) 
					{						
						int counter = 0;
						lock(LockObject)
						{
							while (counter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
										continue;
									}			        
									// The server is updated first; the rollback entry records the
									// pre-change value of _fieldSizeY.
									GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldSizeY, ProxyTypes.PropertyId.SmartPinPlacementZone_SizeY, this);
									_fieldSizeY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SmartPinPlacementZone:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						txScope.Commit();
					}
				}
			}
		}
		#endregion
		
		#region Radius
		
		/// <summary>
		/// Radius shares the 0 to 400 attribute range. It is stored independently of Shape; no code
		/// here links the two.
		/// </summary>
		[ProxyArchAttributes.RangeValue(0, (int)400)]
		[ProxyArchAttributes.Documentation("")]
		[DefaultValue(6)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)][ProxyArchAttributes.Model(true)]
		public double Radius {
			get {				return _fieldRadius;			}
			set {
				using (new Log4NetRuntimeContextScope("set_double Radius"))
				{        
					if(_fieldRadius.Equals(value)){						return;					}
					using (var txScope= new ProxyArchObjects.TransactionScope(SessionInstance)) 
					{						
						int counter = 0;
						lock(LockObject)
						{
							while (counter < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
										continue;
									}			        
									// The server is updated first; the rollback entry records the
									// pre-change value of _fieldRadius.
									GetChannel().set_Radius_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldRadius, ProxyTypes.PropertyId.SmartPinPlacementZone_Radius, this);
									_fieldRadius = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("SmartPinPlacementZone:double Radius: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						txScope.Commit();
					}
				}
			}
		}
		#endregion
		#endregion // properties


		/// <summary>
		/// Tells the server that the association changed, sending the stored _aid as an int. It
		/// uses the same retry loop, but there is no transaction scope and nothing to roll back.
		/// </summary>
		protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting SmartPinPlacementZone.OnUpdatedAssociation()");

                int counter = 0;

                lock (LockObject)
                {
                    while (counter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref counter );
								continue;
                            }
							
							// Only the association id is sent; no local field changes, so the
							// local state is the same whether this call succeeds or fails.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)this._aid);
							SessionInstance.IsServiceAlive = true;
							
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref counter, ex, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog("SmartPinPlacementZone.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
		}

        /// <summary>
        /// Provides the service proxy for the object type.
        /// </summary>
        /// <returns>Service proxy.</returns>
        ProxyFounService.ISmartPinPlacementZone GetChannel()
        {
            // The channel is looked up from the session manager by interface name and session on
            // every call, so each attempt in a retry loop gets a fresh lookup.
            return ProxyArchObjects.SessionManager.GetChannel<ProxyFounService.ISmartPinPlacementZone>(@"ISmartPinPlacementZone", SessionInstance);
        }
        #region FOUNIProxy
        /// <summary>
        /// Provides the service proxy for the object type.
        /// </summary>
        /// <returns>Service proxy.</returns>
        object ProxyArchInterfaces.IProxy.GetProxy()
        {
            // Exposes the same session-bound channel through the untyped IProxy interface.
            return GetChannel();
        }
        #endregion

		internal override void ProcessCreateNotification(ProxyFounArchNotifData.NotificationCreateSubObject notificationCreate){
			
			var nNewLinkOid = notificationCreate.AID_Int; 

			// Create handling for this object is left entirely to the custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
			// The result comes straight from the custom hook; this class holds no sub-objects of
			// its own to remove.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		internal override void ProcessUpdateNotification(ProxyFounArchNotifData.NotificationUpdate notificationUpdate) {
			// Packets are applied in order, so if one notification carries two packets for the
			// same property, the later packet is processed after the earlier one.
			foreach(var update in notificationUpdate.Packets)
			{
				int versionNumber = update.Version;
				// Each known property id updates its backing field through SetVersionAndUpdate,
				// which receives the packet's version number and a ref to the field.
				switch ((ProxyTypes.PropertyId)(update.PropertyId_Int))
				{
					
					
					case ProxyTypes.PropertyId.SmartPinPlacementZone_Shape:
						// Unboxing to the enum accepts a boxed int as well as a boxed enum value,
						// because the enum's underlying type is int.
						SetVersionAndUpdate<ProxyBizTypes.SmartPinZoneShape>(ProxyTypes.PropertyId.SmartPinPlacementZone_Shape, versionNumber, ref this._fieldShape, (ProxyBizTypes.SmartPinZoneShape)update.NewValue );	
						
						break;
					case ProxyTypes.PropertyId.SmartPinPlacementZone_X:
						// NewValue must hold a boxed double. A boxed int such as 8 makes this
						// unboxing cast throw InvalidCastException and stops the loop for the
						// remaining packets.
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.SmartPinPlacementZone_X, versionNumber, ref this._fieldX, (double)update.NewValue );	
						
						break;
					case ProxyTypes.PropertyId.SmartPinPlacementZone_Y:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.SmartPinPlacementZone_Y, versionNumber, ref this._fieldY, (double)update.NewValue );	
						
						break;
					case ProxyTypes.PropertyId.SmartPinPlacementZone_SizeX:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.SmartPinPlacementZone_SizeX, versionNumber, ref this._fieldSizeX, (double)update.NewValue );	
						
						break;
					case ProxyTypes.PropertyId.SmartPinPlacementZone_SizeY:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.SmartPinPlacementZone_SizeY, versionNumber, ref this._fieldSizeY, (double)update.NewValue );	
						
						break;
					case ProxyTypes.PropertyId.SmartPinPlacementZone_Radius:
						SetVersionAndUpdate<double>(ProxyTypes.PropertyId.SmartPinPlacementZone_Radius, versionNumber, ref this._fieldRadius, (double)update.NewValue );	
						
						break;

							default:
							// Property ids not handled here go to the custom hook, so additional
							// properties can be handled without changing this switch.
							OnCustomProcessUpdateNotification(update);
							break;
				}
			}
		}

		#region INonServerBase methods

		/// <summary>
		/// Finds the object with a specified OID in this object or one of its descendants. 
		/// Returns Null if the object is not found.
		/// </summary>
		/// <param name="nOid">Object ID of searched object</param>
		/// <returns>Object found with specified OID</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject FindObject(int nOid)
		{
			// Obsolete int overloads widen the id to long and forward, so both overloads give the
			// same result.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject. If the search throws, foundObject is still
		/// null when the finally block runs, so a "did not find" line is logged before the
		/// exception propagates.
		/// </summary>
		public override ProxyArchInterfaces.IObject FindObject(long nOid)
		{   
			ProxyArchInterfaces.IObject foundObject = null;
			
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting SmartPinPlacementZone[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SmartPinPlacementZone.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
				if (foundObject != null)
					Logger.DoLog("SmartPinPlacementZone[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("SmartPinPlacementZone[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
            
			return foundObject;
		}

		/// <summary>
		/// Finds the object with a specified OID in this object and all children in the hierarchy. 
		/// Returns Null if the object is not found.
		/// </summary>
		/// <param name="nOid">Object ID of searched object</param>
		/// <returns>Object found with specified OID</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper pattern for the deep search, inside a named log context scope.
		/// </summary>
		public override ProxyArchInterfaces.IObject FindObjectDeep(long nOid)
		{	
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArchInterfaces.IObject foundObject = null;

				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting SmartPinPlacementZone[{1}]:FindObjectDeep({0})", nOid, OID_Long);

				try
				{
					foundObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("SmartPinPlacementZone.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{				
					if (foundObject != null)
						Logger.DoLog("SmartPinPlacementZone[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
					else
						Logger.DoLog("SmartPinPlacementZone[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}

				return foundObject;
			}
		}
		
		/// <summary>
		/// Appends all loaded child objects in hierarchy to the specified list.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.ServerObjectBase, int> dictServerObjects)
		{
			// The dictionary is checked before logging because the finally block reads its Count.
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting SmartPinPlacementZone[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				try
				{
					// The internal call raises the hierarchy level by one before handing the
					// dictionary to the hook; the dictionary is filled in place.
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("SmartPinPlacementZone.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The logged count is the dictionary's total size, which includes any entries
					// the caller already had.
					Logger.DoLog("SmartPinPlacementZone[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Null check first, then this object and whatever the hook adds are appended to the
		/// caller's list.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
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
				Logger.DoLog("SmartPinPlacementZone.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Finds the object with a specified OID in this object or one of its descendants. 
		/// Returns Null if the object is not found.
		/// </summary>
		/// <param name="nServerObjectId">Object ID of searched object</param>
		/// <returns>Object found with specified OID</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike FindObject, the internal search does not compare this object's own id; the result
		/// depends entirely on OnInternalFindServerObject.
		/// </summary>
		public override ProxyArchInterfaces.IObject FindServerObject(long nServerObjectId)
		{ 
			ProxyArchInterfaces.IObject foundObject = null;
			
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting SmartPinPlacementZone[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SmartPinPlacementZone.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
				if (foundObject != null)
					Logger.DoLog("SmartPinPlacementZone[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("SmartPinPlacementZone[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
            
			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true when nOid is this object's OID; otherwise the custom hook decides. The
		/// result is logged in the finally block, so a throwing search logs false.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bIsReferenced = false;
				if (Logger.IsDebugEnabled)
					Logger.DoLog("Starting SmartPinPlacementZone[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				try
				{
					bIsReferenced = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("SmartPinPlacementZone.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("SmartPinPlacementZone[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
				}

				return bIsReferenced;
			}
		}
		#endregion

		#region IUndo
		/// <summary>
		/// Restores one property from the rollback record: only operation[0] is read, and the field
		/// is overwritten directly, with no server call and no new rollback entry.
		/// </summary>
		void ProxyArchInterfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation) {

					ProxyArchRollback.UndoProperty property = operation[0];

					ProxyTypes.PropertyId propertyId = property.Id;

					// Holds the value saved by RollbackManager.Set in the setter, that is, the
					// value before the change being undone.
					object origValue = property.Value;

					switch (propertyId) {
						
						// The current value is logged before the swap, so the log shows both the
						// value being replaced and the value being restored.
						case ProxyTypes.PropertyId.SmartPinPlacementZone_Shape:
							Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldShape + "] Orig Value = [" + (origValue!=null ? origValue.ToString() : null) + "].", "Undo");
							object fieldShape = _fieldShape;
							_fieldShape = (ProxyBizTypes.SmartPinZoneShape)origValue;
							origValue = fieldShape;
							break; 
						case ProxyTypes.PropertyId.SmartPinPlacementZone_X:
							Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldX + "] Orig Value = [" + (origValue!=null ? origValue.ToString() : null) + "].", "Undo");
							object fieldX = _fieldX;
							// The cast is an unboxing, so the recorded value must be a boxed
							// double; a null value throws here.
							_fieldX = (double)origValue;
							origValue = fieldX;
							break; 
						case ProxyTypes.PropertyId.SmartPinPlacementZone_Y:
							Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldY + "] Orig Value = [" + (origValue!=null ? origValue.ToString() : null) + "].", "Undo");
							object fieldY = _fieldY;
							_fieldY = (double)origValue;
							origValue = fieldY;
							break; 
						case ProxyTypes.PropertyId.SmartPinPlacementZone_SizeX:
							Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeX + "] Orig Value = [" + (origValue!=null ? origValue.ToString() : null) + "].", "Undo");
							object fieldSizeX = _fieldSizeX;
							_fieldSizeX = (double)origValue;
							origValue = fieldSizeX;
							break; 
						case ProxyTypes.PropertyId.SmartPinPlacementZone_SizeY:
							Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldSizeY + "] Orig Value = [" + (origValue!=null ? origValue.ToString() : null) + "].", "Undo");
							object fieldSizeY = _fieldSizeY;
							_fieldSizeY = (double)origValue;
							origValue = fieldSizeY;
							break; 
						case ProxyTypes.PropertyId.SmartPinPlacementZone_Radius:
							Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldRadius + "] Orig Value = [" + (origValue!=null ? origValue.ToString() : null) + "].", "Undo");
							object fieldRadius = _fieldRadius;
							_fieldRadius = (double)origValue;
							origValue = fieldRadius;
							break; 
						
						default:
							// Unknown property ids go to the custom undo hook with the recorded
							// value.
							origValue= OnCustomUndo(propertyId, origValue);
							break;
					}
				}//public void Undo
		#endregion 

		#region Internal Object Searches

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// This object's own OID matches first; only otherwise is the custom hook asked.
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindObject(long nOid)
		{
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SmartPinPlacementZone.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same own-OID shortcut as InternalFindObject, then the deep hook.
        /// </summary>
        public override ProxyArchInterfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SmartPinPlacementZone.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArchInterfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override ProxyArchInterfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
            try
            {
                // The whole search is delegated to the hook; any exception is logged and rethrown.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SmartPinPlacementZone.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level passed to the hook is one deeper than the one received, for example 2
				// becomes 3. The parameter is a local copy, so the caller's value is unchanged.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("SmartPinPlacementZone.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArchInterfaces.IObject> childObjects)
		{
			
			try
			{
				// This object is added before its descendants, so it precedes whatever the hook
				// appends.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);	
			}
			catch (Exception ex)
			{
				Logger.DoLog("SmartPinPlacementZone.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// A direct OID match returns true without asking the hook; otherwise the hook's answer is
		/// returned.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SmartPinPlacementZone.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		#endregion
	}
}
