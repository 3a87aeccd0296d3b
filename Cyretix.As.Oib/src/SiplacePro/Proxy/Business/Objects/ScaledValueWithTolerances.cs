/*
 * Client-side proxy for a server object that pairs a ScaledValue with a ToleranceLimit, which it
 * holds as two cached child objects. Data reaches the proxy in three ways: a service call (the
 * public constructors call Create, Reload calls Reload_Long), service data handed to the internal
 * constructors, or create, update and delete notifications. Service data is applied through
 * LoadData and notifications through the Process*Notification methods, and both update the two
 * fields. The limit and suggestion properties call the service on every read, using the same retry
 * loop as the constructors, governed by the session's alive flag and retry limit. The Find,
 * GetChild and IsReferenced members visit this object, then Value, then Tolerance, and finally
 * defer to the base's On* hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Net.Sockets;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	
	/// <summary>
	/// Represents a value with tolerances.
	/// </summary>
	[Serializable()]
	public sealed class ScaledValueWithTolerances : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Cached Value child. LoadData reloads or replaces it, create and update notifications set
		/// it, and a matching delete notification clears it; every tree walk below visits it before
		/// _fieldTolerance.
		/// </summary>
		private ScaledValue _fieldValue = null;
		/// <summary>
		/// Cached Tolerance child, handled like _fieldValue but always visited after it.
		/// </summary>
		private ToleranceLimit _fieldTolerance = null;
		/// <summary>
		/// Runs after the object graph is deserialized. It first binds the object to the session
		/// reserved for deserialization; when that leaves _session non-null and this is a resource
		/// object, the object is registered in the static non-server cache under its OID. Parent
		/// links are restored in every case, even when no session is present.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			this.SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
			if (_session!=null && this.IsResourceObject)
			{
				this._session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
		

		/// <summary>
		/// Instantiates a <see cref="ScaledValueWithTolerances"/>.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ScaledValueWithTolerances(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ScaledValueWithTolerances() : 
				base()
		{
			// Parameterless path: uses the SessionInstance supplied by the parameterless base
			// constructor, asks the service to create a new object, and loads the data it returns.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValueWithTolerances()");
			}
			
			// The count bounds the loop and is passed by ref, so ForceCheckAlive and
			// HandleCommunicationError can change it. When it reaches MaxNumberOfRetryAttempts the
			// loop ends and the constructor returns normally, with no data loaded and no
			// exception.
			int retryAttempts = 0;
	
			// The lock is held across every attempt, including the alive checks, so other members
			// that lock the same LockObject wait until all retries finish.
			lock (this.LockObject)
			{
				while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is flagged as not alive and the session is not
						// initializing, the alive check is forced and continue restarts the loop
						// without calling the service. During initialization the flag is ignored
						// and the call goes straight through.
						if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
			                continue;
						}
	
						// Create returns the server's data for the new object, and LoadData
						// applies it: OID, children and caches.
						LoadData( GetChannel().Create());
						// A successful call sets the alive flag again, so later calls skip the
						// forced check until a failure clears it.
						this.SessionInstance.IsServiceAlive = true;

						return;
					}
    				catch(System.ServiceModel.CommunicationException communicationException)
					{
						// Communication and socket failures are retried rather than thrown; the
						// helper receives the shared counter by ref.
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
					}
					catch(System.Exception exception)
					{
						// Any other exception is logged at error level and rethrown unchanged, so
						// it ends the retries at once.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Instantiates a <see cref="ScaledValueWithTolerances"/>.
		/// 
		/// session - The session which will be used for service calls etc.
		/// </summary>
		public ScaledValueWithTolerances(Architecture.Objects.Session session) : 
				base(session)
		{
			// Same create-and-load retry loop as the parameterless constructor, but run against
			// the session passed to the base constructor. This is the form to use when more than
			// one session exists.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValueWithTolerances(ProxyArch.Session session)");
			}
			
			int retryAttempts = 0;
	
			lock (this.LockObject)
			{
				while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Same alive gate as above. A dead service found while the session is not
						// initializing costs a forced check and a fresh pass rather than a failed
						// Create.
						if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
			                continue;
						}
	
						// The object exists only after Create returns and LoadData finishes. If
						// every attempt fails, the fields stay null and OID_Long keeps whatever
						// the base constructor gave it.
						LoadData( GetChannel().Create());
						this.SessionInstance.IsServiceAlive = true;

						return;
					}
    				catch(System.ServiceModel.CommunicationException communicationException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
					}
					catch(System.Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}


        #region internal constructor
		/// <summary>
		/// Instantiates a <see cref="ScaledValueWithTolerances"/> from service data.
		/// </summary>
		internal ScaledValueWithTolerances(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Architecture.Objects.Session session) : 
				base(session)
		{
			// Wraps data already fetched from the service, so no remote call is made. The parent
			// is set before LoadData, and the same parent is used to add this object to its server
			// object's sub-object cache afterwards.
			this.SetParent(parent, false, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Instantiates a <see cref="ScaledValueWithTolerances"/> from service data.
		/// </summary>
		internal ScaledValueWithTolerances(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session) : 
				base(session)
		{
			this.SetParent(parent, false, true);
			this.LoadData(data);
			// The association id is stored after loading. OnUpdatedAssociation later sends this
			// stored value to the service.
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region internal constructors
		/// <summary>
		/// Instantiates a <see cref="ScaledValueWithTolerances"/>.
		/// </summary>
		internal ScaledValueWithTolerances(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session) : 
				base(session, notificationCreate)
		{
			// Built from a create notification with no service call. The object type must be set
			// here because LoadData, which normally sets it, does not run on this path.
			this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ScaledValueWithTolerances);
	
			//Apply update notification data if included
			if(notificationCreate.NotificationUpdate != null)
			{
				// Property values sent inside the create notification are applied at once, so
				// Value and Tolerance can be set immediately. Without them both fields remain
				// null.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// Marked loaded even when the notification carried no update data, so a later LoadData
			// may still run unless this is a resource object.
			IsLoaded = true;

			this.AddToServerObjectSubObjectCache(parent);

		}
		
		/// <summary>
		/// Instantiates a <see cref="ScaledValueWithTolerances"/>.
		/// </summary>
		internal ScaledValueWithTolerances(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session) : 
				base(session)
		{
			// Creates an empty object under its parent for the given association, with no data and
			// no service call. Both children stay null, but the object already reports itself as
			// loaded.
			this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ScaledValueWithTolerances);
			
			this._aid = aid;
			IsLoaded = true;

			this.AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		/// <summary>
		/// Entry point from base-typed data. Anything that is not the ScaledValueWithTolerances
		/// contract type, including null, is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances dataScaledValueWithTolerances = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances;
			
			if (dataScaledValueWithTolerances != null)
			{
				LoadData(dataScaledValueWithTolerances);
			}
		}
		
		/// <summary>
		/// Applies service data under LockObject. The steps run in this order: resolve and set the
		/// OID, load base data, register in the newly-created cache, refresh both children, add
		/// resource objects to the static cache, set the object type, call the completion hook, and
		/// set IsLoaded. data must not be null, because its OID is read by the first log call.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances data)
		{
			lock(this.LockObject)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading ScaledValueWithTolerances with OID: {0}", data.OID_Long);
				
				// Resource objects are loaded once. Later calls, including those from Reload,
				// return here and leave both children untouched.
				if (IsLoaded && IsResourceObject)
				{
					//Already loaded and will never change.
					return;
				}
				
				// IsLoaded stays false for the rest of the update and is only set true at the end.
				// An exception partway through leaves it false.
				this.IsLoaded = false;
				
				// A negative OID that has an entry in the session's MapOids is replaced, and the
				// incoming data object is changed as well. For example, -7 mapped to 4021 gives
				// this object OID 4021. A negative OID with no entry is used as it is.
				if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{ 
					data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
				}
				this.SetOid(data.OID_Long);
	
				// Base data is loaded after SetOid, so the base already sees the final OID.
				base.LoadData(data);
	
				// Registered under the resolved OID, not the one originally received.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);	
	
				if (data.Value != null)
				{
					// The existing child is kept and reloaded in place only when both OID and type
					// match. For example, a cached Value with OID 10 and incoming OID 10 of the
					// same type is reloaded, and references to it stay valid; incoming OID 11 gets
					// a different instance from GetOrCreateNonserver, with this object as parent
					// and the Value association id.
					if (this._fieldValue != null && _fieldValue.OID_Long  == data.Value.OID_Long  && (int)_fieldValue.ObjectType == data.Value.ObjectType_Int)
					{
						_fieldValue.LoadData(data.Value); 
					}
					else 
					{
						_fieldValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValue, ScaledValue>(this.SessionInstance, data.Value, this, AssociationId.ScaledValueWithTolerances_m_spValue, false);
					}
				}
				else 
				{
					// A null Value in the data clears the cached child. The child is not removed
					// from any parent here, unlike in ProcessDeleteSubObjectNotification.
					_fieldValue = null;
				}
	
				if (data.Tolerance != null)
				{
					// Same reuse rule for Tolerance: a matching OID and type are reloaded in
					// place, anything else is fetched or created under the Tolerance association
					// id.
					if (this._fieldTolerance != null && _fieldTolerance.OID_Long  == data.Tolerance.OID_Long  && (int)_fieldTolerance.ObjectType == data.Tolerance.ObjectType_Int)
					{
						_fieldTolerance.LoadData(data.Tolerance); 
					}
					else 
					{
						_fieldTolerance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ToleranceLimit, ToleranceLimit>(this.SessionInstance, data.Tolerance, this, AssociationId.ScaledValueWithTolerances_m_spTolerance, false);
					}
				}
				else 
				{
					// A null Tolerance in the data clears the cached child.
					_fieldTolerance = null;
				}
	
				// Resource objects also go into the static cache, after their children are in
				// place.
				if (IsResourceObject)
				{
					this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
	
				this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ScaledValueWithTolerances);
	
				// The completion hook runs with the OID and both children already set, but before
				// IsLoaded becomes true.
				OnLoadDataComplete(data);
	
				this.IsLoaded = true;
				
			}//lock
		}

		/// <summary>
		/// Refreshes object from SiplacePRo
		/// </summary>
		public override void Reload()
		{
			// Fetches current data by OID, parent id and server object id, then applies it through
			// LoadData. Resource objects that are already loaded do not change, because LoadData
			// returns early for them.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValueWithTolerances.Reload()");
			}
			
			int retryAttempts = 0;

			lock (this.LockObject)
			{
				while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
			                continue;
						}

						// Reload_Long identifies the object by three ids. All three come from
						// state set when the object was loaded or attached.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);

						this.SessionInstance.IsServiceAlive = true;
						// return inside the lock and try exits the loop only after LoadData has
						// succeeded.
						return;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
					}
					catch(System.Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}


		#region Properties
		
		#region Fields
		/// <summary>
		/// Value which is to check
		/// </summary>
		[Documentation(@"Scaled value.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ScaledValue Value
		{
			// Returns the cached child with no service call, so the value is as of the last load
			// or notification. It can be null.
			get
			{
				return this._fieldValue;
			}
		}
		/// <summary>
		/// Tolerances of the value
		/// </summary>
		[Documentation(@"Tolerances of the value")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ToleranceLimit Tolerance
		{
			// Cached child with no service call; null until data or a notification supplies it.
			get
			{
				return this._fieldTolerance;
			}
		}
		#endregion
		
		#region Attributes
		/// <summary>
		/// A list of possible suggested tolerance values.
		/// </summary>
	    [Model(false)]
		public List<double> ToleranceSuggestions
		{
			// Unlike Value and Tolerance, every read makes a remote call and nothing is cached.
			// The result is null when there is no session or when all retries fail without
			// throwing.
			get
			{
				List<double> retVal = null;
				int retryAttempts = 0;
    
				// Without a session no call is attempted and null is returned.
				if (this.SessionInstance != null)
				{
					lock(this.LockObject)
					{
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
				
								// The list comes straight from the service channel. This object
								// keeps no copy of it.
								retVal = GetChannel().get_ToleranceSuggestions_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								this.SessionInstance.IsServiceAlive = true;
								// break rather than return, so retVal is returned after the lock
								// is released.
								break;
							}
							catch(System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch(System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch(System.Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances:List<double> ToleranceSuggestions: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// A list of possible suggested tolerance values for the upper tolerance limit.
		/// </summary>
		[Model(false)]
        public List<double> ToleranceSuggestionsUpper
		{
			// Same remote-read pattern as ToleranceSuggestions, but for the upper limit's
			// suggestions. It also returns null when there is no session or retries run out.
			get
			{
				List<double> retVal = null;
				int retryAttempts = 0;
    
				if (this.SessionInstance != null)
				{
					lock(this.LockObject)
					{
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
				
								// Queried with the same three ids as Reload.
								retVal = GetChannel().get_ToleranceSuggestionsUpper_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch(System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch(System.Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances:List<double> ToleranceSuggestionsUpper: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}
		/// <summary>
		/// A list of possible suggested tolerance values for the lower tolerance limit.
		/// </summary>
		[Model(false)]
        public List<double> ToleranceSuggestionsLower
		{
			// Remote read of the lower limit's suggestions, with the same retry and null rules as
			// the other suggestion lists.
			get
			{
				List<double> retVal = null;
				int retryAttempts = 0;
    
				if (this.SessionInstance != null)
				{
					lock(this.LockObject)
					{
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
				
								retVal = GetChannel().get_ToleranceSuggestionsLower_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch(System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch(System.Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances:List<double> ToleranceSuggestionsLower: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}
		
		/// <summary>
		/// The maximum symmetrical tolerance that can be assigned to the value.
		/// </summary>
	    [Model(false)]
		public double MaximumSymmetricalTolerance
		{
			// Remote read on every access. The initial 0 is returned when there is no session or
			// retries run out, and callers cannot tell it apart from a real limit of 0.
			get
			{
				double retVal = 0;
				int retryAttempts = 0;
    
				if (this.SessionInstance != null)
				{
					lock(this.LockObject)
					{
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
				
								// The value goes straight to the caller and is not cached on this
								// object.
								retVal = GetChannel().get_MaximumSymmetricalTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch(System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch(System.Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances:double MaximumSymmetricalTolerance: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// The minimum symmetrical tolerance that can be assigned to the value.
		/// </summary>
	    [Model(false)]
		public double MinimumSymmetricalTolerance
		{
			// Remote read with the same retry loop; returns 0 when there is no session or retries
			// run out.
			get
			{
				double retVal = 0;
				int retryAttempts = 0;
    
				if (this.SessionInstance != null)
				{
					lock(this.LockObject)
					{
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
				
								retVal = GetChannel().get_MinimumSymmetricalTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch(System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch(System.Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances:double MinimumSymmetricalTolerance: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// The maximum upper tolerance that can be assigned to the value.
		/// </summary>
	    [Model(false)]
		public double MaximumUpperTolerance
		{
			// Remote read of the upper limit's maximum; 0 is the fallback when no call succeeds.
			get
			{
				double retVal = 0;
				int retryAttempts = 0;
    
				if (this.SessionInstance != null)
				{
					lock(this.LockObject)
					{
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
				
								retVal = GetChannel().get_MaximumUpperTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch(System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch(System.Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances:double MaximumUpperTolerance: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// The minimum upper tolerance that can be assigned to the value.
		/// </summary>
	    [Model(false)]
		public double MinimumUpperTolerance
		{
			// Remote read of the upper limit's minimum; 0 is the fallback when no call succeeds.
			get
			{
				double retVal = 0;
				int retryAttempts = 0;
    
				if (this.SessionInstance != null)
				{
					lock(this.LockObject)
					{
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
				
								retVal = GetChannel().get_MinimumUpperTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch(System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch(System.Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances:double MinimumUpperTolerance: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}
		
		/// <summary>
		/// The maximum lower tolerance that can be assigned to the value.
		/// </summary>
	    [Model(false)]
		public double MaximumLowerTolerance
		{
			// Remote read of the lower limit's maximum; 0 is the fallback when no call succeeds.
			get
			{
				double retVal = 0;
				int retryAttempts = 0;
    
				if (this.SessionInstance != null)
				{
					lock(this.LockObject)
					{
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
				
								retVal = GetChannel().get_MaximumLowerTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch(System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch(System.Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances:double MaximumLowerTolerance: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// The minimum lower tolerance that can be assigned to the value.
		/// </summary>
	    [Model(false)]
		public double MinimumLowerTolerance
		{
			// Remote read of the lower limit's minimum; 0 is the fallback when no call succeeds.
			get
			{
				double retVal = 0;
				int retryAttempts = 0;
    
				if (this.SessionInstance != null)
				{
					lock(this.LockObject)
					{
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
				
								retVal = GetChannel().get_MinimumLowerTolerance_Long(OID_Long, ParentId_Long, ServerObjectId);
								
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch(System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch(System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch(System.Exception exception)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances:double MinimumLowerTolerance: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
				}
				return retVal;
			}
		}
		#endregion

		#endregion

		#region Exposed methods & functions

		/// <summary>
		/// Tells the service that this object's association changed, using the same retry loop as
		/// the constructors. The stored _aid is sent as its int value, together with the parent id
		/// and ServerObjectId.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValueWithTolerances.OnUpdatedAssociation()");
			}
			
			int retryAttempts = 0;
	
			lock (this.LockObject)
			{
				while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(this.SessionInstance.IsServiceAlive == false && !this.SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
			                continue;
						}
	
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
						this.SessionInstance.IsServiceAlive = true;

						return;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
					}
					catch(System.Exception exception)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		#endregion
		
		#region private methods
		/// <summary>
		/// The channel is looked up from SessionManager by contract name and session on every call.
		/// Because each remote member calls this inside its try block, failures in getting the
		/// channel are retried too.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScaledValueWithTolerances GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScaledValueWithTolerances>("IScaledValueWithTolerances", this.SessionInstance);
		}
        /// <summary>
        /// Exposes the same per-session channel through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

		/// <summary>
		/// A create notification for one of the two associations fills the matching field only when
		/// it is null or holds OID 0. A field with a real OID keeps its object, and the
		/// notification is dropped through break without reaching the custom hook. Any other
		/// association id goes to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{

			switch((AssociationId) notificationCreate.AID_Int)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ScaledValueWithTolerances_m_spValue:
				{
					if (this._fieldValue == null|| _fieldValue.OID_Long == 0)
					{
						_fieldValue = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValue>(this.SessionInstance, notificationCreate, this);
						return;
					}
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ScaledValueWithTolerances_m_spTolerance:
				{
					if (this._fieldTolerance == null|| _fieldTolerance.OID_Long == 0)
					{
						_fieldTolerance = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ToleranceLimit>(this.SessionInstance, notificationCreate, this);
						return;
					}
					break;
				}
				default:
				{
					OnCustomProcessCreateNotification(notificationCreate); 
					break;
				}
			}//switch
			
		}

		/// <summary>
		/// The deleted OID is checked against Value first, then Tolerance. The first match is
		/// removed from the named server parent, if there is one, then cleared, and the method
		/// returns true, so at most one field is cleared per call. With no match, the custom hook
		/// decides the result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldValue != null && _fieldValue.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null) 
				{
					ServerParentNamed.RemoveSubObject(_fieldValue);
				}
				_fieldValue = null;
				return true;
			}
			if (_fieldTolerance != null && _fieldTolerance.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null) 
				{
					ServerParentNamed.RemoveSubObject(_fieldTolerance);
				}
				_fieldTolerance = null;
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Packets are applied in order. Each one passes its version, its new value and the field
		/// by ref to SetVersionAndUpdate, so the helper can replace the field. NewValue is cast to
		/// the field's type, and a value of another type throws InvalidCastException. Unknown
		/// property ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{

			foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int iVersion = packet.Version;
				switch((PropertyId) packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValueWithTolerances_Value:
					{
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValueWithTolerances_Value, iVersion, ref _fieldValue, ((ScaledValue) packet.NewValue));
						break;
					}
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValueWithTolerances_Tolerance:
					{
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ScaledValueWithTolerances_Tolerance, iVersion, ref _fieldTolerance, ((ToleranceLimit) packet.NewValue));
						break;
					}
					default:
					{
						OnCustomProcessUpdateNotification(packet);
						break;
					}
				}//switch
			}//foreach
		}
		#endregion
		
		#region Implementation of INonInstantiatableObject

		#region FindObject methods
		#pragma warning disable 618
		/// <summary>
		/// The int overload widens to long with no loss, and then takes the long path.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long) nOid);
		}
		#pragma warning restore 618

		/// <summary>
		/// Public wrapper around InternalFindObject that adds logging. The finally block logs the
		/// outcome even when an exception is rethrown, reporting it as not found because obj is
		/// still null.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValueWithTolerances[{1}]:FindObject({0})", nOid, OID_Long);
			}
		
			try
			{
				obj = InternalFindObject(nOid);
				return obj;
				
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		#endregion
		
		#region FindObjectDeep methods
		#pragma warning disable 618
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}
		#pragma warning restore 618

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, with the same rethrow and finally-logging
		/// behaviour as FindObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValueWithTolerances[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
		
			try
			{
				obj = InternalFindObjectDeep(nOid);
				return obj;
				
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		#endregion
		
		#region GetChildServerObjects methods
		/// <summary>
		/// The null check comes before the try because the finally block reads
		/// dictServerObjects.Count. Throwing early keeps that read from failing inside finally.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValueWithTolerances[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The count logged is the dictionary's total, which includes any entries the
				// caller had added before.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		#endregion
		
		#region GetChildSubObjects methods
		/// <summary>
		/// childObjects must not be null. Children are appended to the caller's list, not copied
		/// into a new one.
		/// </summary>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion
		
		#region FindServerObject methods
		#pragma warning disable 618
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}
		#pragma warning restore 618

		/// <summary>
		/// Logging wrapper over InternalFindServerObject, searching by server object id rather than
		/// OID.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValueWithTolerances[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
		
			try
			{
				obj = InternalFindServerObject(nServerObjectId);
				return obj;
				
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}
		#endregion
		
		#region IsReferencedInHierarchy methods
		#pragma warning disable 618
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}
		#pragma warning restore 618

		/// <summary>
		/// Logging wrapper. The finally block logs retVal, which is false if an exception was
		/// thrown.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool retVal = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ScaledValueWithTolerances[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
		
			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
				return retVal;
				
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
			}
		}
		#endregion
		#endregion
		
		#region IUndo Members
		/// <summary>
		/// Only the first property of the operation is used. OnCustomUndo may transform its value,
		/// and the result is written back into that same property object, not into this proxy's
		/// fields.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// single property undo based on all ids, we will receive only one property at a time
			UndoProperty property = operation[0];
			PropertyId id = property.Id;

			object valueToUndo = property.Value;

			valueToUndo = OnCustomUndo(id, valueToUndo);
	
			property.Value = valueToUndo;
		}
		#endregion

		#region Direct from base to prevent cast errors

		#region InternalFindObject methods
		#pragma warning disable 618
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) 
		{
			return InternalFindObject((long) nOid);
		}
		#pragma warning restore 618

		/// <summary>
		/// Search order is this object, Value, Value's subtree, Tolerance, Tolerance's subtree,
		/// then the hook, and the first match wins. For example, an nOid equal to Value's OID
		/// returns Value without searching its subtree or Tolerance at all.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;

				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldValue != null) 
				{
					if (_fieldValue.OID_Long == nOid)
					{
						return _fieldValue;
					}
					//delegate to subobjects or associated objects
					obj = ((InternalIObject) _fieldValue).InternalFindObject(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldTolerance != null) 
				{
					if (_fieldTolerance.OID_Long == nOid)
					{
						return _fieldTolerance;
					}
					//delegate to subobjects or associated objects
					obj = ((InternalIObject) _fieldTolerance).InternalFindObject(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				obj = OnInternalFindObject(nOid);
				return obj;
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion
		
		#region InternalFindObjectDeep methods
		#pragma warning disable 618
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}
		#pragma warning restore 618

		/// <summary>
		/// Same order as InternalFindObject, but each child is asked through its own deep search,
		/// and the final fallback is OnInternalFindObjectDeep.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
				if (OID_Long == nOid)
				{
					return this;
				}
                

				if (_fieldValue != null) 
				{
					if (_fieldValue.OID_Long == nOid)
					{
						return _fieldValue;
					}
					//delegate to subobjects or associated objects
					obj = ((InternalIObject) _fieldValue).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldTolerance != null) 
				{
					if (_fieldTolerance.OID_Long == nOid)
					{
						return _fieldTolerance;
					}
					//delegate to subobjects or associated objects
					obj = ((InternalIObject) _fieldTolerance).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}
				obj = OnInternalFindObjectDeep(nOid); 
				return obj;
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject methods
		#pragma warning disable 618
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}
		#pragma warning restore 618

		/// <summary>
		/// Unlike the OID searches, this object's own id is not compared. Only the two children,
		/// then the hook, are asked.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;

				if (_fieldValue != null)
				{
					obj = ((InternalIObject) _fieldValue).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				if (_fieldTolerance != null)
				{
					obj = ((InternalIObject) _fieldTolerance).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}
				obj = OnInternalFindServerObject(nServerObjectId);
				return obj;
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion
		
		#region InternalGetChildServerObjects methods
		/// <summary>
		/// The level is raised once before the children are visited, so a call at level 0 hands
		/// level 1 to both children and to the hook. Resource children are skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;

				if (_fieldValue != null)
				{
					if (_fieldValue.IsResourceObject == false)
					{
						((InternalIObject) _fieldValue).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (_fieldTolerance != null)
				{
					if (_fieldTolerance.IsResourceObject == false)
					{
						((InternalIObject) _fieldTolerance).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion
		
		#region InternalGetChildSubObjects methods
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its descendants, so the list always holds a parent
				// ahead of its sub-objects.
				childObjects.Add(this as IObject);

				if (_fieldValue != null)
				{
					// Resource and named children are not expanded. Only plain sub-objects
					// contribute their subtrees.
					if (_fieldValue.IsResourceObject == false && _fieldValue.IsNamedObject == false)
					{
						((InternalIObject) _fieldValue).InternalGetChildSubObjects(childObjects);
					}
				}
				if (_fieldTolerance != null)
				{
					if (_fieldTolerance.IsResourceObject == false && _fieldTolerance.IsNamedObject == false)
					{
						((InternalIObject) _fieldTolerance).InternalGetChildSubObjects(childObjects);
					}
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion
		
		#region InternalIsReferencedInHierarchy methods
		#pragma warning disable 618
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}
		#pragma warning restore 618

		/// <summary>
		/// Yes/no form of the InternalFindObject walk: own OID, Value and its subtree, Tolerance
		/// and its subtree, then the hook. It returns on the first hit.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				
				if (_fieldValue != null) 
				{
					if (_fieldValue.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject) _fieldValue).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldTolerance != null) 
				{
					if (_fieldTolerance.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject) _fieldTolerance).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(System.Exception exception)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ScaledValueWithTolerances.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
				throw;
			}
		}
		#endregion

		#endregion

	}
}
