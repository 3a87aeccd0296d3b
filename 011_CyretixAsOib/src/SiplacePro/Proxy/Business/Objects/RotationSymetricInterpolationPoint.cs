/*
 * Acts as a client-side proxy for one rotation-symmetric interpolation point, a non-server
 * sub-object whose Length and Radius live on a remote service reached through a channel that
 * GetChannel fetches from SessionManager for this object's session. Constructors either ask the
 * service to create the object or build it locally from data, a create notification or an
 * association id, then register it in the session's object cache and under its parent. Every
 * remote call sits in the same retry loop: while the service is marked not alive and the session
 * is not initializing it forces an alive check, otherwise it makes the call, marks the service
 * alive and leaves the loop; communication and socket errors go to ReliableChannelHelper, and any
 * other exception is logged and rethrown. Finder, notification and undo members handle this object
 * itself and pass the rest to the matching On... hook methods.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.ServiceModel;
using System.Diagnostics.CodeAnalysis;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Fault;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Albums;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Assemblies;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Components;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.ComponentPackages;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Devices;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.HeadGantryOptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.InsertSequences;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.JobPlacements;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Jobs;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Lines;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.MachineGantrys;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Nozzles;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Plcs;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.PlcVariables;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.SensorVariables;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.SpiReferences;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.SpiResults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.StoreArea;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.SubstrateLocations;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Substrates;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.SubstrateSupports;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Transactions;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Variants;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.ViaLightBarriers;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.ViaOptics;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Vias;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.VContract.VFeeders;

using VContract = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VContract;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region RotationSymetricInterpolationPoint

	/// <summary>
	/// Sealed, serializable proxy with no local copies of Length or Radius: both are read from and
	/// written to the service on every access, addressed by OID, ParentId and ServerObjectId.
	/// </summary>
	[Serializable]
	public sealed class RotationSymetricInterpolationPoint: 
		NonServerObjectBase,
		IDeserializationCallback,
		IProxy,
	IUndo
	{

		#region Deserialization (Called as first)

		/// <summary>
		/// Runs after the whole object graph is deserialized, so the session and cache must be
		/// restored here rather than from fields, which do not carry a live session across
		/// serialization.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{			
			// The session has to be bound first, because the cache registration below reads
			// _session and is skipped entirely when no initializing session is available.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null) {
				if (IsResourceObject) {
					_session.ObjectCache.AddStaticNonServer(OID, this);
				}
            }
			// Parents are restored last, once the object is already back in the session and, for
			// resource objects, in the static cache.
			SetParentsAfterDeserialization();			
		}

		#endregion

		#region Dependency Injection Constructor

		/// <summary>
		/// Uses whatever session SessionInstance resolves to without one being passed in, and
		/// immediately asks the service to create a new object, so constructing it always costs a
		/// remote call.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use RotationSymetricInterpolationPoint(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public RotationSymetricInterpolationPoint()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricInterpolationPoint()");

			// nAttempt is passed by reference to the helper methods so they can advance it; the
			// loop stops at MaxNumberOfRetryAttempts or at the break after a successful call.
			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try {								
					// When the service is known to be down and the session is not in its
					// initializing phase, no call is attempted; an alive check is forced instead
					// and the loop tries again.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
					} else {
						// The service's Create returns the data of the new object, which LoadData
						// copies in, giving the object its OID and registering it in the cache.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				} catch (CommunicationException e) {
					// Communication and socket failures are treated as retryable and handed to the
					// helper together with the attempt counter; the loop continues while attempts
					// remain.
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (System.Net.Sockets.SocketException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (Exception e) {
					// Any other exception is not retried: it is logged at error level and rethrown
					// unchanged.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}			
		}
		#endregion

		#region Constructor

		/// <summary>
		/// Preferred public constructor: binds the given session through the base class before the
		/// retry loop, so SessionInstance and its channel refer to that session when Create is
		/// called.
		/// </summary>
		public RotationSymetricInterpolationPoint(Session session)
			: base(session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricInterpolationPoint(ProxyArch.Session session)");
			
			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
					} else {
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				} catch (CommunicationException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (System.Net.Sockets.SocketException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (Exception e) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
						
		}
		#endregion

		#region Internal Usage Only (Used to create Object from Data instance)

		/// <summary>
		/// Builds a proxy from data already received from the service, with no remote call; the
		/// parent is set before loading and the sub-object cache entry is added afterwards, once
		/// LoadData has set the OID.
		/// </summary>
		internal RotationSymetricInterpolationPoint(Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint data, IObject parent, Session session)
			: base(session)
		{
			// The two flag arguments are passed in the same order by every internal constructor
			// here.
			SetParent(parent, false, true);
			LoadData(data);
			// Done last so that registration under the parent sees the object with its OID and
			// loaded state in place.
			AddToServerObjectSubObjectCache(parent);
		}	

		/// <summary>
		/// Same as the previous constructor, but also records the association id that
		/// OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal RotationSymetricInterpolationPoint(Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);            
			LoadData(data);
			// Stored after LoadData, so the association id given here is the one kept regardless
			// of what the loaded data contains.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// Builds the proxy from a server create notification instead of full data; the base
		/// constructor receives the notification, and the property state comes only from its
		/// optional update part.
		/// </summary>
		internal RotationSymetricInterpolationPoint(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);

			// The type is set explicitly here because this path never runs LoadData, which is
			// where the other constructors set it.
			UpdateObjectType(ObjectType.RotationSymetricInterpolationPoint);
			// A create notification may come without an update part; in that case no properties
			// are applied and the object is still marked loaded.
			if(notificationCreate.NotificationUpdate != null) {
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);					
			}
			// Marked loaded without any server call, so later code treats the notification's
			// content as the object's loaded state.
			IsLoaded = true;
						
			AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// Creates a placeholder proxy from just a parent and association id, with no data and no
		/// remote call; it is marked loaded immediately, and its property values are fetched on
		/// demand by the getters.
		/// </summary>
		internal RotationSymetricInterpolationPoint(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
						
			UpdateObjectType(ObjectType.RotationSymetricInterpolationPoint);
			_aid = aid;
			IsLoaded = true;
			
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion
		/// <summary>
		/// Accepts base-class data and loads it only when it is really this object's data type;
		/// data of any other type, or null, is ignored silently.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint realData = data as Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint;
			if (realData != null) {
				LoadData(realData);
			}
		}

        #region ...

        /// <summary>
        /// Copies server data into this proxy under LockObject, resolving temporary negative OIDs
        /// and registering the object in the session cache; IsLoaded is false for the duration of
        /// the load and true only after OnLoadDataComplete returns.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint data)
        {
            // The lock serializes concurrent loads of the same instance, for example a reload
            // racing a load from a notification.
            lock (this.LockObject) {
                try {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                    "Loading RotationSymetricInterpolationPoint with OID: {0}",
                    data.OID
                );
                    // Resource objects are loaded only once: a second load of an already loaded
                    // resource object returns here before touching IsLoaded or the OID.
                    if (IsLoaded && IsResourceObject) return;
                    // Cleared before any field is changed, so that if a later step throws, the
                    // object stays marked as not loaded.
                    IsLoaded = false;
					// Negative OIDs are replaced through the session's MapOids table when an entry
					// exists; for example, data with OID -3 and a map entry -3 to 42 is stored
					// under 42. Without an entry the negative OID is kept as is.
					if (data.OID < 0) {
						if (SessionInstance.MapOids.ContainsKey(data.OID)) {
				
							// The mapped id is also written back into the passed-in data object,
							// so the caller's data is changed too.
							data.OID = SessionInstance.MapOids[data.OID];
                        }
					
					}
					// The OID is set before base.LoadData and before the cache calls below, which
					// all key on OID.
					SetOid(data.OID);
                    base.LoadData(data);

                    // Every loaded object is added to the newly created non-server entries;
                    // resource objects are additionally added to the static non-server entries,
                    // the same registration that deserialization repeats.
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
					if (IsResourceObject) {
						SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                    }
					UpdateObjectType(ObjectType.RotationSymetricInterpolationPoint);

                    // The completion hook runs before IsLoaded becomes true, so it still sees the
                    // object as not loaded.
                    OnLoadDataComplete(data);
                    IsLoaded = true;
                }
                finally {
                }
            }
        }

        /// <summary>
        /// Fetches this object's current data from the service by OID, ParentId and ServerObjectId
        /// and loads it through LoadData, inside the usual retry loop; for an already loaded
        /// resource object, LoadData ignores the fetched data.
        /// </summary>
        public override void Reload() 
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricInterpolationPoint.Reload()");

			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
					} else {
						// If this call fails with a retryable error, LoadData is not reached, so
						// the existing state is kept until a later attempt succeeds.
						Contracts.Data.Business.Objects.RotationSymetricInterpolationPoint dataRotationSymetricInterpolationPoint = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(dataRotationSymetricInterpolationPoint);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				} catch (CommunicationException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (System.Net.Sockets.SocketException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (Exception e) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		#endregion

		#region Attributes

		#region Length

		/// <summary>
		/// The length value
		/// </summary>
			
		[
		DefaultValue(0),		 
		Documentation("The length value"), 
		Model(false)
		]	

		public double Length
		{
			
			// Each read is a remote call with nothing cached, so reading Length twice can give two
			// different values if the server changed in between.
			get
			{
			// Starts at 0, the declared default; if the loop ends without reaching the break, for
			// example when no attempt succeeds and the helpers do not throw, this 0 is what the
			// getter returns.
			double nValue = 0;
			
			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
					} else {
						nValue = GetChannel().get_Length(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				} catch (CommunicationException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (System.Net.Sockets.SocketException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (Exception e) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint:double Length: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
			// Returns the last value received from the service.
			return nValue;

			}
			
			// The write runs inside a TransactionScope on the session; an exception rethrown from
			// the loop skips Commit, and the using block disposes the scope uncommitted.
			set
			{
			
			// The scope is created before the retry loop, so all retries of this write happen
			// within one transaction scope.
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
					} else {
						GetChannel().set_Length(OID, ParentId, ServerObjectId, value);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				} catch (CommunicationException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (System.Net.Sockets.SocketException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (Exception e) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint:double Length: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
			// Reached whenever the loop ends without throwing, which includes the case where no
			// attempt reached set_Length.
			ts.Commit();
			}
				
			}
		}


		#endregion


		#region Radius

		/// <summary>
		/// The radius value
		/// </summary>
			
		[
		DefaultValue(0),		 
		Documentation("The radius value"), 
		Model(false)
		]	

		public double Radius
		{
			
			// Same remote read as Length, against get_Radius; the value is never cached, and it
			// stays 0 when no attempt succeeds.
			get
			{
			double nValue = 0;
			
			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
					} else {
						nValue = GetChannel().get_Radius(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				} catch (CommunicationException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (System.Net.Sockets.SocketException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (Exception e) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint:double Radius: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
			return nValue;

			}
			
			// Same transactional write as Length: set_Radius is retried inside one
			// TransactionScope, and the scope is committed only if the loop ends without an
			// exception.
			set
			{
			
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
					} else {
						GetChannel().set_Radius(OID, ParentId, ServerObjectId, value);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				} catch (CommunicationException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (System.Net.Sockets.SocketException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (Exception e) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint:double Radius: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
			ts.Commit();
			}
				
			}
		}


		#endregion


		#endregion

		#region Association Management

		/// <summary>
		/// Sends the stored association id to the service whenever the association changes, using
		/// the same retry loop as property access.
		/// </summary>
		protected override void OnUpdatedAssociation() 
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting RotationSymetricInterpolationPoint.OnUpdatedAssociation()");

			int nAttempt = 0;
			while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
					} else {
						// _aid is sent as its integer value; it is only assigned by the
						// constructors that take an association id.
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int) _aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				} catch (CommunicationException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (System.Net.Sockets.SocketException e) {
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, e, SessionInstance);
				} catch (Exception e) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion

		#region --- Private methods ---

		/// <summary>
		/// Fetches the channel from SessionManager on every call, keyed by the interface name and
		/// this object's session, so each proxy talks to the adapter of its own session.
		/// </summary>
		private IRotationSymetricInterpolationPoint GetChannel() 
		{			
			return SessionManager.GetChannel<IRotationSymetricInterpolationPoint>("IRotationSymetricInterpolationPoint", SessionInstance); 
		}

		#endregion

		#region IProxy Member

		/// <summary>
		/// Exposes the raw service channel through IProxy; it is the same channel that every remote
		/// call in this class uses.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Process Notification

		/// <summary>
		/// The association id is read from the notification, and the notification itself is passed
		/// to the custom create hook.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			
			// Custom code here:
			OnCustomProcessCreateNotification(notificationCreate);
		}

        /// <summary>
        /// The result of the custom hook is returned unchanged; this class adds no handling of its
        /// own for deleted sub-objects.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
			
			// Custom code here:
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

        /// <summary>
        /// Each update packet is handled on its own, in the order it arrives; the property id is
        /// decoded from its integer form first.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
			foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                int nVersion = updatePacket.Version;
                PropertyId propertyId = (PropertyId)updatePacket.PropertyId_Int;
				 
                // This object has no property with special handling, so the switch has only a
                // default branch and every packet goes to the custom update hook.
                switch (propertyId) {
                    default:
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
            
		}

		#endregion

		#region Finder & Cacher Methods

		/// <summary>
		/// This method search the current and all child level for server objects
		/// recursivly. If OID found the server object will return.
		/// </summary>
		/// <param name="nOid">The object ID which will be find</param>
		/// <returns>The found server object </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
			// Logs the start only when debug logging is on, delegates to InternalFindObject, and
			// always logs the outcome in the finally block, which also runs when an exception is
			// rethrown, so that case is logged as not found.
			IObject iFoundObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
					"Starting RotationSymetricInterpolationPoint[{1}]:FindObject({0})", nOid, OID
				);
			}
			try {
				iFoundObject = this.InternalFindObject(nOid);
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			} finally {
				if (iFoundObject != null) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint[{2}].FindObject({0}) found object type: {1}", nOid, iFoundObject.GetType().Name, OID);
				} else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}

			return iFoundObject;
		}

		/// <summary>
		/// This method search the current and all child level for server objects
		/// recursivly. If OID found the server object will return.
		/// !!! Deprecated: use FindObject instead !!!
		/// </summary>
		/// <param name="nOid">The object ID which will be find</param>
		/// <returns>The found server object </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
			// Same wrapper as FindObject around InternalFindObjectDeep: debug start log, error log
			// with rethrow, and a finally that always logs whether something was found.
			IObject iFoundObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
					"Starting RotationSymetricInterpolationPoint[{1}]:FindObjectDeep({0})", nOid, OID
				);
			}
			try {
				iFoundObject = this.InternalFindObjectDeep(nOid);
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			} finally {
				if (iFoundObject != null) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint[{2}].FindObjectDeep({0}) found object type: {1}", nOid, iFoundObject.GetType().Name, OID);
				} else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}

			return iFoundObject;
		}

		/// <summary>
		/// This method search the current and all child level for server objects
		/// recursivly. The given dictionary instance will be fill with the found 
		/// server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Search only for loaded server objects</param>
		/// <param name="nHierarchyLevel">The hierarchy level (only for LOG)</param>
		/// <param name="dictServerObjects">All found server objects</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
			// The null check comes before any logging, because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
					"Starting RotationSymetricInterpolationPoint[{2}]:GetChildServerObjects({0},{1})", 
					bOnlyIncludeLoaded, nHierarchyLevel, OID
				);
			}
			try {
				// The caller's dictionary is filled in place; its Count, logged afterwards,
				// includes any entries it already held before the call.
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			} finally {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// This method search recursivly for all child sub objects and 
		/// fill in the given list.
		/// </summary>
		/// <param name="childObjects">All found sub objects</param>
		public override void GetChildSubObjects(List<IObject> childObjects) {
			// Rejects a null list up front; otherwise the search appends to the caller's list and
			// adds no log of its own when it succeeds.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try {
				this.InternalGetChildSubObjects(childObjects);
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// This method search the current and all child level for server objects
		/// recursivly. If server object found the server object will return.
		/// This method should be called only if it's sure the searched object
		/// exists in the hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">The server object ID which will be find</param>
		/// <returns>The found server object</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
			// Logging wrapper around InternalFindServerObject; the finally block reports a found
			// or not found result even when an exception is being rethrown.
			IObject iFoundServerObject = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
					"Starting RotationSymetricInterpolationPoint[{1}]:FindServerObject({0})",
					nServerObjectId, OID
				);
			}
			try {
				iFoundServerObject = this.InternalFindServerObject(nServerObjectId);
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			} finally {
				if (iFoundServerObject != null) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, iFoundServerObject.GetType().Name, OID);
				} else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}

			return iFoundServerObject;
		}

		/// <summary>
		/// This method search the current and all child level for a object
		/// with the specified OID. If OID found TRUE is returned.
		/// This method should be called only if it's sure the searched object
		/// exists in the hierarchy.
		/// </summary>
		/// <param name="nOid">The object ID which will be find</param>
		/// <returns>True if the object is already exists</returns>
		public override bool IsReferencedInHierarchy(int nOid) {
			// Starts from false, so a rethrown exception is logged in the finally block as a false
			// result.
			bool bHierarchyCheckState = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
					"Starting RotationSymetricInterpolationPoint[{1}]:IsReferencedInHierarchy({0})",
					nOid, OID
				);
			}
			try {
				bHierarchyCheckState = this.InternalIsReferencedInHierarchy(nOid);
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			} finally {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bHierarchyCheckState, OID);
			}
			return bHierarchyCheckState;
		}

		#endregion

		#region Rollback Methods

		/// <summary>
		/// Only the first property of the undo operation is handled: its value goes through
		/// OnCustomUndo, whose result is written back into that same property.
		/// </summary>
		void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
			UndoProperty property = operation[0];
			PropertyId id = property.Id;
			object value = property.Value;

			// There is no property with special handling here, so every property id falls through
			// to the custom undo hook.
			switch (id) {
				default:
					value = OnCustomUndo(id, value);
					break;
			}
			property.Value = value;
		}

		#endregion

		#region Internal Finder Methods

		/// <summary>
		/// This method search the current and all child level for server objects
		/// recursivly. If OID found the server object will return.
		/// </summary>
		/// <param name="nOid">The object ID which will be find</param>
		/// <returns>The found server object </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
			// Checks this object's own OID first; only a mismatch reaches the hook that searches
			// further down.
			try {
				if (this.OID == nOid) {
					return this;
				}
						
				IObject iFoundObject = null;
				iFoundObject = OnInternalFindObject(nOid);
				return iFoundObject;
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
        /// This method search the current and all child level for server objects
        /// recursivly. If OID found the server object will return.
        /// !!! Deprecated: use FindObject instead !!!
		/// </summary>
		/// <param name="nOid">The object ID which will be find</param>
		/// <returns>The found server object </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
			// Same as InternalFindObject: a match on this object's OID returns it directly, and
			// otherwise the deep-search hook decides.
			try {
				IObject iFoundObject = null;
				if (this.OID == nOid) {
					return this;
				}
				iFoundObject = OnInternalFindObjectDeep(nOid);
				return iFoundObject;
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// This method search the current and all child level for server objects
		/// recursivly. The given dictionary instance will be fill with the found 
		/// server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Search only for loaded server objects</param>
		/// <param name="nHierarchyLevel">The hierarchy level (only for LOG)</param>
		/// <param name="dictServerObjects">All found server objects</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
			try {
				// The increment changes only the local copy of the level, so a call made with
				// level 2 passes 3 to the hook while the caller's value stays 2.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// This method search recursivly for all child sub objects and 
		/// fill in the given list.
		/// </summary>
		/// <param name="childObjects">All found sub objects</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects) {
			try {
				// This object is added before its children, so in the resulting list every parent
				// comes ahead of its sub-objects.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// This method search the current and all child level for server objects
		/// recursivly. If server object found the server object will return.
		/// This method should be called only if it's sure the searched object
		/// exists in the hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">The server object ID which will be find</param>
		/// <returns>The found server object</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
			// Does not compare this object's own ids at all; the result comes entirely from the
			// server-object hook.
			try {
				IObject iFoundServerObject = null;
				iFoundServerObject = OnInternalFindServerObject(nServerObjectId);
				return iFoundServerObject;
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// This method search the current and all child level for objects
		/// with the specified OID. If OID found TRUE is returned.
		/// This method should be called only if it's sure the searched object
		/// exists in the hierarchy.
		/// </summary>
		/// <param name="nOid">The object ID which will be find</param>
		/// <returns>True if the object is already exists</returns>
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			// Returns true at once when the OID is this object's own, without calling the hook;
			// for any other OID the hook's answer is returned.
			try {
				if (this.OID == nOid) {
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			} catch (Exception e) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("RotationSymetricInterpolationPoint.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion
	}

	#endregion
}
