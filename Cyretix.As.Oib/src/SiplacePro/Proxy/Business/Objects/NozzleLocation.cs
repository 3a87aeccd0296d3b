using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using ProxyCommon = Cyretix.As.Oib.SiplacePro.Proxy.Types;

using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Client proxy of a server-side nozzle location; writes go to the server first and update
    /// local fields only after success.
    /// </summary>
    [Serializable]
    sealed public class NozzleLocation : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Constructors (1, internal 2)

		#region Constructor- NozzleLocation

		/// <summary>
		/// local non-mirrored
		///</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NozzleLocation(Nullable<Boolean> bFixed, NozzleType  objNozzleType)
		{ 
			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation(bFixed,objNozzleType==null?0:objNozzleType.OID)");
			// The create call runs inside a transaction scope, unlike the server constructors
			// below, which create without one.
			using (var scope = new TransactionScope(SessionInstance))
			{
				Int32 nRetryCount = default(Int32);
				lock (LockObject)
				{
					// Each attempt first checks the service; while it is down and the session is
					// not initializing, ForceCheckAlive consumes a retry and the loop repeats
					// without calling the server.
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}
							Contracts.Data.Business.Objects.NozzleLocation data = new Contracts.Data.Business.Objects.NozzleLocation() ;
							// A null bFixed or null nozzle type leaves the data contract's
							// default, so the server receives no value for that field.
							if (bFixed != null)
								data.Fixed = (Boolean) bFixed.Value;

							if (objNozzleType != null)
							   data.NozzleType_Long =   objNozzleType.OID_Long;

							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exception, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
						}
						catch(Exception exception)
						{
							log.DoLog("NozzleLocation(bool? bFixed,ProxyBiz.NozzleType objNozzleType): Got exception!", log.LogLevel.Error, exception);

							throw;
						}
					}
				}
				// Commit runs only after the loop exits; if every retry is used without success,
				// the scope is disposed without commit.
				scope.Commit();
			}
		}
			
		/// <summary>
		/// local non-mirrored
		/// </summary>
		public NozzleLocation(Nullable<Boolean> bFixed, NozzleType  objNozzleType,Session session) : base (session) 
		{ 
			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation(bFixed,objNozzleType==null?0:objNozzleType.OID)");
			using (var scope = new TransactionScope(SessionInstance))
			{
				Int32 nRetryCount = default(Int32);
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}
							Contracts.Data.Business.Objects.NozzleLocation data = new Contracts.Data.Business.Objects.NozzleLocation() ;
							if (bFixed != null)
								data.Fixed = (Boolean) bFixed.Value;

							if (objNozzleType != null)
							   data.NozzleType_Long =   objNozzleType.OID_Long;

							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exception, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
						}
						catch(Exception exception)
						{
							log.DoLog("NozzleLocation(bool? bFixed,ProxyBiz.NozzleType objNozzleType, ProxyArch.Session session): Got exception!", log.LogLevel.Error, exception);

							throw;
						}
					}
				}
				scope.Commit();
			}
		}
			
		#endregion Constructor- NozzleLocation 

		/// <summary>
		/// Restores the session after deserialization.
		/// </summary>

		void IDeserializationCallback.OnDeserialization (Object sender)
		{
			// Deserialized objects have no session, so the one the session flags for
			// deserialization is bound first; the cache and parent links below depend on it.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Resource objects are re-registered in the static cache so later lookups return this
			// instance rather than a new one.
			if(_session != null && IsResourceObject)
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			
			this.SetParentsAfterDeserialization();
		}
		#region Server (NOT Mirrored) Constructor- NozzleLocation

		/// <summary>
		/// Server Constructor
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NozzleLocation()
		{ 
			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation()");

			Int32 nRetryCount = default(Int32);
			lock (LockObject)
			{
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}

						// The server creates the object with default values; this path uses no
						// transaction scope.
						LoadData(GetChannel().Create());

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exception, SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						log.DoLog("NozzleLocation(): Got exception!", log.LogLevel.Error, exception);

						throw;
					}
				}
			}
		}
			
		/// <summary>
		/// Server Constructor
		/// </summary>
		public NozzleLocation(Session session) : base (session) 
		{ 
			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation()");

			Int32 nRetryCount = default(Int32);
			lock (LockObject)
			{
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}

						LoadData(GetChannel().Create());

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exception, SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						log.DoLog("NozzleLocation(ProxyArch.Session session): Got exception!", log.LogLevel.Error, exception);

						throw;
					}
				}
			}
		}
			
		#endregion Server (NOT Mirrored) Constructor- NozzleLocation
			
		#region internal Constructor- NozzleLocation

		/// <summary>
		/// Internal Constructor
		/// </summary>
		internal NozzleLocation(Contracts.Data.Business.Objects.NozzleLocation data, IObject parent, Session session) : base (session) 
		{
			// This overload passes true as the second SetParent argument, unlike the association
			// overloads below, which pass false.
			this.SetParent(parent, true, true);
			LoadData(data);

			// Add new object to servers cache of objects owning this subObject instance
			AddToServerObjectSubObjectCache(parent);
		}
			
		/// <summary>
		/// Internal Constructor
		/// </summary>
		internal NozzleLocation(Contracts.Data.Business.Objects.NozzleLocation data, IObject parent, AssociationId aid, Session session) : base (session) 
		{
			this.SetParent(parent, false, true);
			LoadData(data);
			_aid=aid;

			// Add new object to servers cache of objects owning this subObject instance
			AddToServerObjectSubObjectCache(parent);
		}
			
		/// <summary>
		/// Internal Constructor
		/// </summary>
		internal NozzleLocation(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base (session, notificationCreate) 
		{
			this.SetParent(parent, false, true);

			this.UpdateObjectType(ObjectType.NozzleLocation);

			// A create notification may carry initial property values; they are applied before the
			// object is marked loaded.
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification (notificationCreate.NotificationUpdate);

			IsLoaded=true;

			// Add new object to servers cache of objects owning this subObject instance
			AddToServerObjectSubObjectCache(parent);
		}
			
		/// <summary>
		/// Internal Constructor
		/// </summary>
		internal NozzleLocation(IObject parent, AssociationId aid, Session session) : base (session) 
		{
			this.SetParent(parent, false, true);

			this.UpdateObjectType(ObjectType.NozzleLocation);

			_aid=aid;

			IsLoaded=true;

			// Add new object to servers cache of objects owning this subObject instance
			AddToServerObjectSubObjectCache(parent);
		}

        #endregion internal Constructor- NozzleLocation

        #endregion Constructors

        #region Data Loading & Reloading

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// first check to see if the object passed in was Null.  If so, then don't load data.
			Contracts.Data.Business.Objects.NozzleLocation derivedData=data as Contracts.Data.Business.Objects.NozzleLocation;
			// Data of any other contract type is silently ignored.
			if(derivedData != null)
				LoadData(derivedData);
		}

		internal void LoadData(Contracts.Data.Business.Objects.NozzleLocation data)
		{
			lock (LockObject)
			{ 
				//prevent LoadData from getting recalled by ProcessUpdateNotification
				if(IsLoaded && IsResourceObject)
					return;
			
				log.DoLog("Loading NozzleLocation with OID: {0}",data.OID_Long);
	
				// IsLoaded stays false while fields are being replaced and is set true only at the
				// end; an exception midway leaves the object marked unloaded.
				IsLoaded=false; 
				
				// If the oid is negative, we have a new object created without the benefit of a constructor
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) 
			 	  data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				#region Initialize Signals
				//
				// BaseType Smart Properties
				
				this.SetOid(data.OID_Long);

				// Local Primitive Smart Properties
				base.LoadData(data);
				//
				//add to the ObjectCache to support OID mirroring
				SessionInstance.ObjectCache.AddNonServerNewlyCreated (OID_Long,this);

				// The coupler stores only the nozzle type OID; the object itself is materialized
				// on demand.
				_fieldFixed = data.Fixed;
				_fieldNozzleTypeId.SetOID(data.NozzleType_Long,SessionInstance);
                // The cached instance is dropped so the next NozzleType read rebuilds it from the
                // new coupler OID.
                _fieldNozzleType = null;

				//Only Resource objects (registers, nozzles, etc) need to be added to the ObjectCache
				//in addition to a OID -> server ref. The cache is used to facilitate user logic.
				// Ex:  Registers[n].Occupants[n].Nozzles[n] -> the Register object must be added to
				// the cache or a new instance will be created each time via coupler smart props.
				// The below code adds this special case object to the static additon of the SessionInstance.ObjectCache
				if(IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this); 

				// LoadDataComplete (signal + virtual)
                this.UpdateObjectType(ObjectType.NozzleLocation);

                OnLoadDataComplete(data);

				// IsLoaded
				IsLoaded=true;
				#endregion
			}
		}

		public override void Reload()
		{
			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation.Reload()");

			Int32 nRetryCount = default(Int32);
			lock (LockObject)
			{
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}
						// The server is addressed by OID, parent and server object id together, as
						// in every channel call here.
						Contracts.Data.Business.Objects.NozzleLocation data = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
		
						LoadData(data);
		
						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exception, SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						log.DoLog("NozzleLocation.Reload(): Got exception!", log.LogLevel.Error, exception);

						throw;
					}
				}
			}
		}

        #endregion Data Loading & Reloading

        #region Properties (2, 1 custom)

		private Boolean _fieldFixed;

		/// <summary>
		/// If True, indicates the configured nozzle is fixed for the optimizer. Default: False.
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("If True, indicates the configured nozzle is fixed for the optimizer. Default: False.")]
		[DefaultValue(false)]
		public Boolean Fixed
		{
			get
			{
				return this._fieldFixed;
			}

			set
			{
				// Assigning the current value is a no-op, so no server call or undo entry is
				// produced.
				if(this._fieldFixed.Equals(value))
					return;

				using (var scope = new TransactionScope(SessionInstance))
				{
					Int32 nRetryCount = default(Int32);
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
									continue;
								}

								//Make sure that the object is duplicated in the  SessionClient....
								GetChannel().set_Fixed_Long(OID_Long,ParentId_Long,ServerObjectId,value) ;

								// The old value is recorded for undo only after the server call
								// succeeded, so a failed call leaves neither the field nor the
								// undo history changed.
								RollbackManager.Set(_fieldFixed,ProxyCommon.PropertyId.NozzleLocation_Fixed, this);
								this._fieldFixed=value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exception, SessionInstance);
							}
							catch (SocketException socketException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
							}
							catch(Exception exception)
							{
					 			log.DoLog("NozzleLocation:bool Fixed: Got exception!", log.LogLevel.Error, exception);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
        private NozzleType _fieldNozzleType;
        #region InternalCoupler

        /// <summary>
        ///  Internal Coupler for NozzleType
        /// </summary>
        private readonly Coupler _fieldNozzleTypeId = new Coupler();

        #endregion InternalCoupler

		/// <summary>
		/// Use NozzleType object property to maintain a connection to a live 'type' object.
		/// </summary>
		[PropertyStereoType(PropertyType.Coupler)]
		[Model(true)]
		[Documentation("Use NozzleType object property to maintain a connection to a live 'type' object.")]
		[DefaultValue(null)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework" )]
        public NozzleType NozzleType
        {
            // The referenced nozzle type is created lazily from the coupler OID on first read,
            // then cached in the field.
            get
            {
                try
                {
                    //======================================================
                    //auto create instance from server if OID is known. The server will only create
                    //the object if it doesn't already exists in their SessionClient....
                    //This will reorganize the child into the correct Child Objects collection if
                    //not currently in the correct location (ie reparent from a Parent Object)

                    //Also causes Object Identity on the Client
                    if (this._fieldNozzleType == null && _fieldNozzleTypeId.IsLoaded)
                        this._fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, _fieldNozzleTypeId);   //Get or Create the Server Object (from the Coupler OID)
                    //======================================================
                    return _fieldNozzleType;
                }
                catch (Exception exception)
                {
                    log.DoLog("NozzleLocation:ProxyBiz.NozzleType NozzleType: Got exception!", log.LogLevel.Error, exception);
                    throw;
                }
            }
            set
            {
                //NOTE:  ProcessUpdateNotification DOES NOT use this method.

                //=============================================
                //Prevent Unnecessary (round trip) server calls
                if ((this._fieldNozzleType != null && this._fieldNozzleType.Equals(value)) ||
                     (!_fieldNozzleTypeId.IsLoaded && value == null))
                    return;
                //=============================================
                //=====================================================================
                //Validate the ORIGIN SessionClient instances ONLY when setting
                ValidateObjectSessionInstances(value);
                using (var scope = new TransactionScope(SessionInstance))
                {
                    Int32 nRetryCount = default(Int32);
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                #region Logic

                                //Call the remote object
                                if (value != null)
                                {
                                    //=====================================
                                    GetChannel().set_NozzleTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    //=====================================
                                    _fieldNozzleTypeId.SetOID(value.OID_Long, SessionInstance);
                                    // The rollback entry stores the previous object reference, not
                                    // its OID; IUndo.Undo restores the coupler OID from that
                                    // object.
                                    RollbackManager.Set(_fieldNozzleType, ProxyCommon.PropertyId.NozzleLocation_NozzleTypeRef, this);
                                    this._fieldNozzleType = value;
                                }
                                else
                                {
                                    //=====================================
                                    GetChannel().set_NozzleType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    //=====================================
                                    // Update Values
                                    _fieldNozzleTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldNozzleType, ProxyCommon.PropertyId.NozzleLocation_NozzleTypeRef, this);
                                    this._fieldNozzleType = null;
                                }
                                //=====================================
                                SessionInstance.IsServiceAlive = true;
                                break;

                                #endregion Logic
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exception, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                log.DoLog("NozzleLocation:ProxyBiz.NozzleType NozzleType: Got exception!", log.LogLevel.Error, exception);

                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        #endregion Properties

		#region AssociationWillChange (1)

		/// <summary>
		/// Notifies the server that this object's association changed, passing the association id
		/// as an integer.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation.OnUpdatedAssociation()");

			Int32 nRetryCount = default(Int32);
			lock (LockObject)
			{
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}
						//Server should use its OwningObjectNofications refs.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(Int32)_aid);
		
						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exception, SessionInstance);
					}
					catch (SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, socketException, SessionInstance);
					}
					catch(Exception exception)
					{
						log.DoLog("NozzleLocation.OnUpdatedAssociation(): Got exception!", log.LogLevel.Error, exception);

						throw;
					}
				}
			}
		}

		#endregion AssociationWillChange

        #region Private Methods (1)

        /// <summary>
        /// A channel is obtained per call from the session manager rather than held, so each retry
        /// uses the session's current channel.
        /// </summary>
        private Contracts.Service.Business.Objects.INozzleLocation GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.INozzleLocation>("INozzleLocation", SessionInstance);
        }

        #endregion Private Methods

		#region IProxy Members

		/// <summary>
		/// The proxy handed out is the live service channel for this object's session.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion IProxy Members

		#region Notification

		#region Process Create Notification

		internal override void ProcessCreateNotification (NotificationCreateSubObject notificationCreate)
		{
			// nAid is read but not used; all handling goes to the custom hook.
			Int32 nAid = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
		}

		#endregion Process Create Notification

		#region Process Delete SubObject Notification

		internal override Boolean ProcessDeleteSubObjectNotification (Int64 nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		#endregion Process Delete SubObject Notification

		#region Process Update Notification

		/// <summary>
		/// This processes updates on this objects local properties, and children
		/// </summary>
		/// <param name="notificationUpdate">Update notification</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach(NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				Int32 nVersion = notificationUpdatePacket.Version;
				// The packet's integer property id is cast to the shared enum; ids not handled
				// here go to the custom hook.
				ProxyCommon.PropertyId propertyId=(ProxyCommon.PropertyId)notificationUpdatePacket.PropertyId_Int;

				switch (propertyId)
				{
					// Local Primitives
					#region Case Statements
					case ProxyCommon.PropertyId.NozzleLocation_Fixed:
						// The update goes through version checking and writes the field directly,
						// bypassing the setter, so no server call or undo entry results.
						SetVersionAndUpdate<Boolean>(ProxyCommon.PropertyId.NozzleLocation_Fixed, nVersion, ref  _fieldFixed,(Boolean) notificationUpdatePacket.NewValue);

						break;
							
					case ProxyCommon.PropertyId.NozzleLocation_NozzleTypeRef:
                            // The new reference arrives as an Int64 OID; the helper updates the
                            // coupler and the cached instance together.
                            this.SetVersionAndUpdateReference(ProxyCommon.PropertyId.NozzleLocation_NozzleTypeRef, nVersion,
                                ref _fieldNozzleType,
                                this._fieldNozzleTypeId, 
                                (Int64)notificationUpdatePacket.NewValue);

						break;

					default:

						OnCustomProcessUpdateNotification(notificationUpdatePacket);															
						break;

					#endregion Case Statements
				}
			}
		}

		#endregion Process Update Notification

		#endregion Notification

		#region FindObject (internal 2)

		#region [ public override IObject FindObject (Int32 nOid) ] [obsolete]

		/// <summary>
		/// FindObject traverses the object model in the Parent direction until the Oid is found.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			return FindObject((Int64)nOid);
		}

		#endregion [ public override IObject FindObject (Int32 nOid) ] [obsolete]

		#region [ public override IObject FindObject (Int64 nOid) ]

		/// <summary>
		/// FindObject traverses the object model in the Parent direction until the Oid is found.
		/// </summary>
		public override IObject FindObject(Int64 nOid)
		{
			IObject ret = null;

			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				ret = InternalFindObject(nOid);
				return ret;
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.FindObject(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The result is logged from finally; on an exception ret is still null and the
				// miss message is written too.
				if(ret != null)
					log.DoLog("NozzleLocation[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
				else
					log.DoLog("NozzleLocation[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}

		#endregion [ public override IObject FindObject (Int64 nOid) ]
			
		#region [ public override IObject FindObjectDeep (Int32 nOid) ] [obsolete]

		/// <summary>
		/// Thoroughly search teh composition hierarchy for an OID.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep (Int32 nOid)
		{
			return this.FindObjectDeep((Int64)nOid);
		}

		#endregion [ public override IObject FindObjectDeep (Int32 nOid) ] [obsolete]

		#region [ public override IObject FindObjectDeep (Int64 nOid) ]

		/// <summary>
		/// Thoroughly search teh composition hierarchy for an OID.
		/// </summary>
		public override IObject FindObjectDeep (Int64 nOid)
		{
			IObject ret = null;

			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try
			{
				ret = InternalFindObjectDeep(nOid);
				return ret;
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.FindObjectDeep(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if(ret != null)
					log.DoLog("NozzleLocation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
				else
					log.DoLog("NozzleLocation[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
		}

		#endregion [ public override IObject FindObjectDeep (Int64 nOid) ]

		#endregion FindObject

        #region GetChildServerObjects (1)

		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.GetChildServerObjects(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The count is logged in finally, so it is written even when the search throws.
				log.DoLog("NozzleLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		#endregion GetChildServerObjects

		#region GetChildSubObjects (1)

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.GetChildSubObjects(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion GetChildSubObjects

		#region FindServerObject (internal 2)

		#region [ public override IObject FindServerObject (Int32 nServerObjectId) ] [obsolete]

		/// <summary>
		/// Find the server object in the same or other branch. ServerObjectId and OID are not necessarily the same.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}

		#endregion [ public override IObject FindServerObject (Int32 nServerObjectId) ] [obsolete]

		#region [ public override IObject FindServerObject (Int64 nServerObjectId) ]

		/// <summary>
		/// Find the server object in the same or other branch. ServerObjectId and OID are not necessarily the same.
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject ret = null;

			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				ret = InternalFindServerObject(nServerObjectId);
				return ret;
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.FindServerObject(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if(ret != null)
					log.DoLog("NozzleLocation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long) ;
				else
					log.DoLog("NozzleLocation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}

		#endregion [ public override IObject FindServerObject (Int64 nServerObjectId) ]

		#endregion FindServerObject

		#region Is Referenced In Hierarchy

		#region [ public override Boolean IsReferencedInHierarchy (Int32 nOid) ] [obsolete]

		/// <summary>
		/// Verify whether this object branch has an object with the OID passed in. Return True if found; False if not found.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64) nOid) ;
		}

		#endregion [ public override Boolean IsReferencedInHierarchy (Int32 nOid) ] [obsolete]

		#region [ public override Boolean IsReferencedInHierarchy (Int64 nOid) ]

		/// <summary>
		/// Verify whether this object branch has an object with the OID passed in. Return True if found; False if not found.
		/// </summary>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			Boolean ret = false;

			if (log.IsDebugEnabled)
				log.DoLog("Starting NozzleLocation[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			try
			{
				ret = InternalIsReferencedInHierarchy(nOid);
				return ret;
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.IsReferencedInHierarchy(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				log.DoLog("NozzleLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
			}
		}

		#endregion [ public override Boolean IsReferencedInHierarchy (Int64 nOid) ]

		#endregion Is Referenced In Hierarchy

		#region Undo

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is handled.
			UndoProperty property = operation[0];
            ProxyCommon.PropertyId propertyId = property.Id;
			Object val = property.Value;

			switch ( propertyId )
			{
				#region Case Statements

				case ProxyCommon.PropertyId.NozzleLocation_Fixed:
					log.DoLog("Object [" + this.ObjectTypeName + "]" + 
							" OID [" + this.OID_Long.ToString() + "]" +
							" PropertyId [" + propertyId.ToString() + "]" +
							" Value ] [" + _fieldFixed.ToString() + "]" + 
							" Orig Value = [" + ((val != null)? val.ToString() : null) + "].",
							"Undo" );

					// The current value is swapped into val after restoring, but val is local, so
					// the swapped value does not leave this method.
					Object tmpFixed = _fieldFixed;
					_fieldFixed=(Boolean)val;
			    	val = tmpFixed;
					break;
		
				case ProxyCommon.PropertyId.NozzleLocation_NozzleTypeRef:
					log.DoLog("Object [" + this.ObjectTypeName + "]" + 
							" OID [" + this.OID_Long.ToString() + "]" +
							" PropertyId [" + propertyId.ToString() + "]" +
							" Value ] [" + ((_fieldNozzleType != null)? _fieldNozzleType.ToString() : null) + "]" + 
							" Orig Value = [" + ((val != null)? val.ToString() : null) + "].",
							"Undo" );

					NozzleType tmpNozzleType = _fieldNozzleType;
					this._fieldNozzleType=(NozzleType) val;

					// The coupler is kept consistent with the restored reference; null resets it
					// to OID 0.
					if (_fieldNozzleType != null)
                        _fieldNozzleTypeId.SetOID(_fieldNozzleType.OID_Long, SessionInstance);
					else
                        _fieldNozzleTypeId.SetOID(0, SessionInstance);

			    	val = tmpNozzleType;
					break;

				#endregion Case Statements

				default:		
					val = OnCustomUndo(propertyId,val);
					break;
			}
		}
		#endregion Undo

		#region Private internal Methods

		#region [ public override IObject InternalFindObject (Int32 nOid) ] [obsolete]

		/// <summary>
		/// Find Object along this branch of the object model tree and/or along associated branches.
		/// Return reference if found; null if not found. This method works shallow, only checks this current instance.
		/// Works along association objects if current level is an association
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((Int64) nOid); 
		}

		#endregion [ public override IObject InternalFindObject (Int32 nOid) ] [obsolete]

		#region [ public override IObject InternalFindObject (Int64 nOid) ]

		/// <summary>
		/// Find Object along this branch of the object model tree and/or along associated branches.
		/// Return reference if found; null if not found. This method works shallow, only checks this current instance.
		/// Works along association objects if current level is an association
		/// </summary>
		public override IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				if(OID_Long==nOid)
					return this;
		
				return OnInternalFindObject(nOid); 
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.InternalFindObject(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion [ public override IObject InternalFindObject (Int64 nOid) ]
			
		#region [ public override IObject InternalFindObjectDeep (Int32 nOid) ] [obsolete]

		/// <summary>
		/// Find Object along this branch of the object model tree and/or along associated branches.
		/// Return reference if found; null if not found. This method works thorough, it searches all composition objects
		/// from this point forward. Works along association objects if current level is an association
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid); 
		}

		#endregion [ public override IObject InternalFindObjectDeep (Int32 nOid) ] [obsolete]

		#region [ public override IObject InternalFindObjectDeep (Int64 nOid) ]

		/// <summary>
		/// Find Object along this branch of the object model tree and/or along associated branches.
		/// Return reference if found; null if not found. This method works thorough, it searches all composition objects
		/// from this point forward. Works along association objects if current level is an association
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				IObject found = null;
				if(OID_Long==nOid)
					return this;
		
                // The nozzle type is materialized from the coupler before searching, so a deep
                // search can create the referenced server object even if the property was never
                // read.
                if (this._fieldNozzleType == null && _fieldNozzleTypeId.IsLoaded)
                    this._fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance,this._fieldNozzleTypeId);
        
                if (this._fieldNozzleType != null)
                {
                    if (this._fieldNozzleType.OID_Long == nOid)
                        return this._fieldNozzleType;

                    found = ((InternalIObject)this._fieldNozzleType).InternalFindObjectDeep(nOid);
                    if (found != null)
                        return found;
                }	

				found = OnInternalFindObjectDeep(nOid);
				return found;
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.InternalFindObjectDeep(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion [ public override IObject InternalFindObjectDeep (Int64 nOid) ]

		#region [ public override IObject InternalFindServerObject (Int32 nServerObjectId) ] [obsolete]

		/// <summary>
		/// Find Object along this branch of the object model tree and/or along associated branches.
		/// Return reference if found; null if not found. This method works shallow, only checks this current instance.
		/// Works along association objects if current level is an association
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64) nServerObjectId); 
		}

		#endregion [ public override IObject InternalFindServerObject (Int32 nServerObjectId) ] [obsolete]

		#region [ public override IObject InternalFindServerObject (Int64 nServerObjectId) ]

		/// <summary>
		/// Find Object along this branch of the object model tree and/or along associated branches.
		/// Return reference if found; null if not found. This method works shallow, only checks this current instance.
		/// Works along association objects if current level is an association
		/// </summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// A server object id is matched against the coupler OID, so this finds the
				// referenced nozzle type even before it is materialized.
				if (_fieldNozzleTypeId.IsLoaded && _fieldNozzleTypeId.OID == nServerObjectId)
                {
                    if (this._fieldNozzleType == null)
                        this._fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance,this._fieldNozzleTypeId);
 
					// The instance is created on demand before logging, so a match always returns
					// a non-null nozzle type unless creation fails.
					log.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldNozzleType.ObjectType);
                    return this._fieldNozzleType;
				}
				else
					return OnInternalFindServerObject(nServerObjectId); 
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.InternalFindServerObject(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion [ public override IObject InternalFindServerObject (Int64 nServerObjectId) ]

        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The level is raised before recording, so the referenced nozzle type is stored
				// one level below the level passed in (passed 0, recorded as 1).
				nHierarchyLevel++;

                // With bOnlyIncludeLoaded false, a nozzle type known only by OID is materialized
                // so it is counted; with true, only an instance already held is reported.
                if (!bOnlyIncludeLoaded && this._fieldNozzleType == null && _fieldNozzleTypeId.IsLoaded)
                    this._fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(SessionInstance, this._fieldNozzleTypeId);

                if (this._fieldNozzleType != null && this._fieldNozzleType.IsServerObject)
                {
                    // The first level recorded for an object is kept; a later visit at another
                    // depth does not overwrite it.
                    if (!dictServerObjects.ContainsKey(this._fieldNozzleType))
                        dictServerObjects.Add(this._fieldNozzleType, nHierarchyLevel);
                    ((InternalIObject)this._fieldNozzleType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.InternalGetChildServerObjects(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
		}
			
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object adds itself first, then the custom hook may add further sub-objects.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.InternalGetChildSubObjects(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
		}
			
		#region [ public override Boolean InternalIsReferencedInHierarchy (Int32 nOid) ] [obsolete]

		/// <summary>
		/// Verify whether this object, or an object referenced by this object has an object with the OID passed in. Return True if found; False if not found.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64) nOid); 
		}

		#endregion [ public override Boolean InternalIsReferencedInHierarchy (Int32 nOid) ] [obsolete]

		#region [ public override Boolean InternalIsReferencedInHierarchy (Int64 nOid) ]

		/// <summary>
		/// Verify whether this object, or an object referenced by this object has an object with the OID passed in. Return True if found; False if not found.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if(OID_Long==nOid)
					return true;

                // Unlike the deep search, this check uses only an already materialized nozzle
                // type; a reference known only by OID in the coupler is not followed here.
                if (this._fieldNozzleType != null)
                {
                    if (this._fieldNozzleType.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)this._fieldNozzleType).InternalIsReferencedInHierarchy(nOid))
                    return true;
                }

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exception)
			{
				log.DoLog("NozzleLocation.InternalIsReferencedInHierarchy(): Got exception!", log.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion [ public override Boolean InternalIsReferencedInHierarchy (Int64 nOid) ]

		#endregion Private internal Methods
	}
}
