/*
 * Keeps a local proxy for a remote stopper object that has three values: an X position, an active
 * flag and a reverse flag. The service creates or reloads the object over a per-session channel,
 * and LoadData copies the returned data into the private fields and registers the object in the
 * session's object cache. Each property setter sends the new value to the service first, then
 * records the old value with RollbackManager, then updates the field; IUndo.Undo puts a recorded
 * value back. Update notifications from the service write straight into the same fields through
 * SetVersionAndUpdate. Every remote call shares one retry loop that checks that the service is
 * alive and hands communication faults to ReliableChannelHelper.
 */
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	using System;
	using System.ComponentModel;
	using System.Messaging;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Cutdown.PropertyStereoTypes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using System.Collections.Generic;
	using System.ServiceModel;

	
    /// <summary>
    /// A sealed, serializable non-server object: it has an OID and a parent, but lookups such as
    /// InternalFindServerObject never match it by its own id. IDeserializationCallback lets it
    /// reattach to a session after deserialization, IProxy exposes its service channel, and IUndo
    /// lets the rollback machinery restore fields that the setters changed.
    /// </summary>
    [Serializable]
	public sealed class StopperInfo : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback 
		, IProxy, IUndo
	{
        
		////
		///*** GENERATED FIELD VARIABLES BEGIN ***
		// (regenerate by deleting this comment or any of the below field variables)

        
		 double _fieldPositionX = 0;
		 /// <summary>
		 /// These fields are the local copy of the remote values; the getters return them without
		 /// calling the service. The initial values (0, true, false) match the DefaultValue
		 /// attributes on the properties, and LoadData or an update notification replaces them.
		 /// </summary>
		 bool _fieldIsActive = true;
		 bool _fieldReverseStopper = false;

		// FIELD VARIABLES END ***

		///*** GENERATED CONSTRUCTORS AND INITIALIZATION FUNCTIONS BEGIN ***
		// (regenerate by deeleting this comment or any of the below constuctors and init functions)

        
		/// <summary>
		/// Constructor - Initial Property values can be set (associations cannot be set). 
		/// All values default to null unless otherwise specified
		/// </summary><param name="dPositionX">Value of attribute: PositionX (default 0)  (optional)</param><param name="bIsActive">Value of attribute: IsActive (default True)  (optional)</param><param name="bReverseStopper">Value of attribute: ReverseStopper (default False)  (optional)</param>
		 [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use StopperInfo(ProxyArch.Session session) " +
         "if you are connecting to more than one adapter.")]
		public StopperInfo(double? dPositionX, bool? bIsActive, bool? bReverseStopper)
        {
			// This constructor takes no session, so every SessionInstance use below goes through
			// whatever the base class supplies by default, not a session chosen by the caller.
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo(dPositionX,bIsActive,bReverseStopper)");
			}
  
				// The creation call runs inside a TransactionScope on the session. Commit is
				// reached only when the loop ends without an exception escaping; the rethrow below
				// leaves the using block without committing.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// The loop has no increment of its own. nRetryCount changes only through the
					// ref arguments passed to ForceCheckAlive and HandleCommunicationError, so
					// those helpers decide how many attempts are made and when the loop stops.
					for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							// When the service is marked dead and the session is not initializing,
							// no remote call is tried. The helper probes the service and updates
							// the counter, and continue restarts the loop so the alive flag is
							// checked again.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}

							// A parameter left null is not copied, so the contract object keeps
							// its own initial value for that field. For example, StopperInfo(null,
							// false, null) sends only IsActive = false.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo info = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo();
							if (dPositionX != null)
							{
								info.PositionX = (double) dPositionX;
							}
							if (bIsActive != null)
							{
								info.IsActive = (bool) bIsActive;
							}
							if (bReverseStopper != null)
							{
								info.ReverseStopper = (bool) bReverseStopper;
							}
                        
							//*** DO THE REAL CALL TO THE PROXY
							LoadData(GetChannel().CreateWithInitialData(info));
							// A successful call marks the service alive, so the next remote call
							// on this session skips the liveness probe.
							SessionInstance.IsServiceAlive = true;
							break;
                        
						}
						catch (System.ServiceModel.CommunicationException proxyCommFault)
						{
							// CommunicationException and SocketException are treated as transient.
							// The helper records the failure and changes the counter, and the loop
							// then tries again.
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, proxyCommFault, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockCommFault)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockCommFault, SessionInstance);
						}
						catch (System.Exception ex)
						{
							// Any other exception is logged at error level and rethrown unchanged,
							// which stops the retries and skips ts.Commit.
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo(double? dPositionX,bool? bIsActive,bool? bReverseStopper): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Reached after a successful break. It also runs if the counter reaches
					// MaxNumberOfRetryAttempts without any exception escaping.
					ts.Commit();
				}
		}

        
		/// <summary>
		/// Same creation sequence as the obsolete overload, but the session is passed to the base
		/// constructor, so SessionInstance and the channel belong to that session.
		/// </summary>
		public StopperInfo(double? dPositionX, bool? bIsActive, bool? bReverseStopper, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo(dPositionX,bIsActive,bReverseStopper)");
			}
  
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}

							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo info = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo();
							if (dPositionX != null)
							{
								info.PositionX = (double) dPositionX;
							}
							if (bIsActive != null)
							{
								info.IsActive = (bool) bIsActive;
							}
							if (bReverseStopper != null)
							{
								info.ReverseStopper = (bool) bReverseStopper;
							}
                        
							//*** DO THE REAL CALL TO THE PROXY
							LoadData(GetChannel().CreateWithInitialData(info));
							SessionInstance.IsServiceAlive = true;
							break;
                        
						}
						catch (System.ServiceModel.CommunicationException proxyCommFault)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, proxyCommFault, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockCommFault)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockCommFault, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo(double? dPositionX,bool? bIsActive,bool? bReverseStopper, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
		}

		/// <summary>
		/// Runs after the formatter has rebuilt the object graph. A restored object holds its field
		/// values but no working session or parent links, so it rebuilds them here in a fixed
		/// order.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{

			
			// The session must be set first, because the cache registration and the parent repair
			// below both read it.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			
			//if this object is defined as resource
			//readd to session object cache so we don't request it again from the server
			if (_session!= null && IsResourceObject)
			{
				// Resource objects go back into the session's static non-server cache, so a later
				// lookup by OID finds this instance and does not ask the server again.
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

			// Parent references are restored last, once the session and the cache entry are in
			// place.
			SetParentsAfterDeserialization();

		}

        
        /// <summary>
		/// Default constructor. All values default to null unless otherwise specified
		/// </summary>
		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use StopperInfo(ProxyArch.Session session) " +
         "if you are connecting to more than one adapter.")]
		public StopperInfo() 
		{
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo()");
			}
  
			// This overload has no TransactionScope, and a successful Create leaves the
			// constructor with return instead of break. Otherwise it uses the same liveness check,
			// retry counter and exception handling as the constructors above.
			for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						continue;
					}

					// Create takes no arguments, so the service supplies every initial value.
					// LoadData then copies them into the fields and gives the object its OID.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;

				}
				catch (System.ServiceModel.CommunicationException proxyCommFault)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, proxyCommFault, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sockCommFault)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockCommFault, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Default constructor. All values default to null unless otherwise specified
		/// </summary>
		public StopperInfo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo()");
			}
  
			// Session-bound version of the parameterless creation: the retry loop is the same, but
			// the channel comes from the session handed to the base constructor.
			for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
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
					return;

				}
				catch (System.ServiceModel.CommunicationException proxyCommFault)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, proxyCommFault, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sockCommFault)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockCommFault, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// This constructor is used when the object is loaded from a .NET proxy call that returns a Data.Business.Objects type
		/// This constructor would also be used by the attribute load methods if the value is an object
		/// Creates an object with cache defined from the parent. Used for object creation
		/// </summary>
		/// <param name="data">New object's buffered data</param>
		/// <param name="session"></param>
		/// <param name="parent">The parent of this object</param>
		internal StopperInfo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session): base(session)
		{
			// The parent is set before LoadData, so the data load and the sub-object cache
			// registration both see this object in its place under the parent.
			SetParent(parent, true, true);
			LoadData(data);
			// Registers this instance under the parent only after its OID has been set by
			// LoadData.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This constructor is used when the object is loaded from a .NET proxy call that returns a Data.Business.Objects type
		/// This constructor would also be used by the attribute load methods if the value is an object
		/// Creates an object with cache defined from the parent. Used for object creation
		/// </summary>
		/// <param name="data">New object's buffered data</param>
		/// <param name="session"></param>
		/// <param name="parent">The parent of this object</param>
		/// <param name="aid">The AssociationId from the parent that contains this object</param>
		internal StopperInfo(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session): base(session)
		{
			// Same as the constructor above except for the parent flags and the stored
			// AssociationId. OnUpdatedAssociation later sends that id as an int.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This constructor is used when the object is generated by a NotificationCreateSubObject
		/// </summary>
		/// <param name="session"></param>
		/// <param name="parent">The parent of this object</param>
		/// <param name="notificationCreate">NotificationCreateSubObject that contains the NotificationUpdate data</param>
		internal StopperInfo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session): base(session, notificationCreate)
		{
			// Builds the object from a create notification, not from a service call. The base
			// constructor receives the notification, and the type is set explicitly because no
			// data object runs through LoadData here.
			SetParent(parent, false, true);
			UpdateObjectType((ObjectType)ObjectType.StopperInfo);


			// A create notification may carry initial property values. They are applied through
			// the normal update path, so their versions are recorded the same way as later
			// updates.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The object counts as loaded even if no update was attached; in that case the fields
			// keep their initial values.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);

			return;
		}

		/// <summary>
		/// This constructor is uses when generating lists. This only sets the association id
		/// StopperInfo should not be called directly to prevent .NET exception errors
		/// Creates an object with cache defined from the parent. Used for Lists
		/// </summary>
		/// <param name="session"></param>
		/// <param name="parent">The parent of this object</param>
		/// <param name="aid">The AssociationId from the parent that contains this object</param>
		internal StopperInfo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session): base(session)
		{
			// Used when building list entries. The object gets a parent, a type and an
			// AssociationId, but no property data, yet it is still flagged as loaded.
			SetParent(parent, false, true);
			UpdateObjectType((ObjectType)ObjectType.StopperInfo);

			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);

			return;
		}


        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Accepts any contract object. Anything that is not a contract StopperInfo, including
            // null, fails the as-cast and is ignored silently.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo buff = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo;
            if (buff != null)
            {
                LoadData(buff);
            }
        }

		///loading data from an generated data object
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo data)
		{
            // LockObject makes loads of the same instance run one at a time, so two threads cannot
            // interleave the OID, field and cache updates.
            lock (LockObject)
            {
                // Once a resource object is loaded it is never overwritten, so later Reload calls
                // or constructor loads leave its fields unchanged.
                if (IsLoaded && IsResourceObject) return;
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StopperInfo with OID: {0}", data.OID);
                // IsLoaded stays false during the load and returns to true only at the end. If any
                // step throws, the object stays marked unloaded.
                IsLoaded = false;

                // A negative OID is replaced with the session's mapped id when one exists. For
                // example, data.OID = -7 with MapOids[-7] = 3120 makes SetOid(3120); a negative id
                // with no mapping is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                        data.OID = SessionInstance.MapOids[data.OID];
                }
                SetOid(data.OID);
                base.LoadData(data);
                // The cache registration uses the OID just set, so it has to follow SetOid and
                // base.LoadData.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                _fieldPositionX = data.PositionX;
                _fieldIsActive = data.IsActive;
                _fieldReverseStopper = data.ReverseStopper;

                // Resource objects are also added to the static cache that OnDeserialization uses.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                UpdateObjectType((ObjectType)ObjectType.StopperInfo);

                // Called after the fields and the object type are set, so the hook sees a fully
                // populated object just before IsLoaded turns true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }

		}

        /// <summary>
        /// Fetches the current state from the service, identified by OID, ParentId and
        /// ServerObjectId, and loads it through LoadData. For a resource object that is already
        /// loaded, that load returns early and keeps the old field values.
        /// </summary>
        public override void Reload()
        {
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo.Reload()");
			}
            for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        continue;
                    }

                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo info = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(info);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException proxyCommFault)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, proxyCommFault, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockCommFault)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockCommFault, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

		/// <summary>
		/// The getter returns only the cached field. The setter writes to the service and then to
		/// the field inside a session TransactionScope, with the usual retry loop.
		/// </summary>
		[Documentation("Dictates X coordinates at which a board will stop on the conveyer.  Default: 0.0")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
	 public double PositionX {	
            get { 
                return _fieldPositionX; 
            }
			set { 
				//if this value is no change - no assignment
				if (_fieldPositionX.Equals(value)) {
					// Equal values cause no service call and no rollback entry. double.Equals
					// treats NaN as equal to NaN, so assigning NaN over NaN is also a no-op.
					return;
				}
				
				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{  
					for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}

							//*** IF CYRETIX.NET PROXY: CALL SET
							GetChannel().set_PositionX(OID, ParentId, ServerObjectId, value);

							//*** ROLLBACK CODE
							RollbackManager.Set(_fieldPositionX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StopperInfo_PositionX, this);
                            
							//*** SIMULATE GENERATED LOAD, SET VALUE DIRECTLY
							//*** NOTE: THIS IS ASSUMING THAT PROXY CALL ALWAYS SUCCEEDS OR THROWS PROXY EXCEPTION
							_fieldPositionX = value;

							// The order matters: if set_PositionX throws, RollbackManager never
							// records the value and the field keeps its old value. The rollback
							// entry stores the value from before the assignment, which IUndo.Undo
							// later restores.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException proxyCommFault)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, proxyCommFault, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockCommFault)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockCommFault, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo:double PositionX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
			}  
            }
		}

		/// <summary>
		/// Same setter pattern as PositionX: skip equal values, send set_IsActive, record the old
		/// flag for rollback, then update the field.
		/// </summary>
		[Documentation("Default: true")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(true)]
	 public bool IsActive {	
            get { 
                return _fieldIsActive; 
            }
			set { 
				//if this value is no change - no assignment
				if (_fieldIsActive.Equals(value)) {
					return;
				}
				
				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{  
					for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}

							//*** IF CYRETIX.NET PROXY: CALL SET
							GetChannel().set_IsActive(OID, ParentId, ServerObjectId, value);

							//*** ROLLBACK CODE
							RollbackManager.Set(_fieldIsActive, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StopperInfo_IsActive, this);
                            
							//*** SIMULATE GENERATED LOAD, SET VALUE DIRECTLY
							//*** NOTE: THIS IS ASSUMING THAT PROXY CALL ALWAYS SUCCEEDS OR THROWS PROXY EXCEPTION
							_fieldIsActive = value;

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException proxyCommFault)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, proxyCommFault, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockCommFault)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockCommFault, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo:bool IsActive: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
			}  
            }
		}

		/// <summary>
		/// Same setter pattern for the reverse flag, using set_ReverseStopper and the
		/// StopperInfo_ReverseStopper rollback id.
		/// </summary>
		[Documentation("States whether this stopper is a reverse stopper.")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[DefaultValue(false)]
	 public bool ReverseStopper {	
            get { 
                return _fieldReverseStopper; 
            }
			set { 
				//if this value is no change - no assignment
				if (_fieldReverseStopper.Equals(value)) {
					return;
				}
				
				using(TransactionScope ts = new TransactionScope(SessionInstance))
				{  
					for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}

							//*** IF CYRETIX.NET PROXY: CALL SET
							GetChannel().set_ReverseStopper(OID, ParentId, ServerObjectId, value);

							//*** ROLLBACK CODE
							RollbackManager.Set(_fieldReverseStopper, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StopperInfo_ReverseStopper, this);
                            
							//*** SIMULATE GENERATED LOAD, SET VALUE DIRECTLY
							//*** NOTE: THIS IS ASSUMING THAT PROXY CALL ALWAYS SUCCEEDS OR THROWS PROXY EXCEPTION
							_fieldReverseStopper = value;

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException proxyCommFault)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, proxyCommFault, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockCommFault)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockCommFault, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo:bool ReverseStopper: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
			}  
            }
		}

		/// <summary>
		/// Tells the service that the association holding this object has changed, sending the
		/// stored AssociationId as an int through the usual retry loop.
		/// </summary>
		protected override void OnUpdatedAssociation() 
		{
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo.OnUpdatedAssociation()");
			}
			
			for (int nRetryCount = 0; nRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						continue;
					}

					// ServerObjectId is passed as both the first and the third argument here,
					// while Reload and the setters send OID first.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId,ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException proxyCommFault)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, proxyCommFault, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException sockCommFault)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, sockCommFault, SessionInstance);
				}
				catch (System.Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}

		/// <summary>
		/// The channel is fetched again on every call, keyed by the interface name and the session,
		/// so each session reaches its own endpoint.
		/// </summary>
		private IStopperInfo GetChannel()
		{
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<IStopperInfo>("IStopperInfo", SessionInstance);
		}

		/// <summary>
		/// Exposes the same session channel through the IProxy interface for code that holds only
		/// an IProxy.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		/// <summary>
		/// Used for process create notifications if a subobject was created.
		/// This funciton is not needed if this is a Root sub object
		/// </summary>
		/// <param name="notificationCreate"></param>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The notification's AID is converted to an AssociationId, and handling is passed to
			// the custom hook, because this class defines no sub-objects of its own.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;

			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Used for process delete sub object notifications if a subobject was deleted.
		/// This function is not needed if this is a Root sub object
		/// </summary>
		/// <param name="nDeleteSubObjectOid"></param>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// This class holds no sub-objects, so the custom hook alone decides whether the
			// deleted OID was handled.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Used to process update notificaitons
		/// </summary>
		/// <param name="notificationUpdate"></param>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// A single notification can carry several packets; each is applied on its own, in
			// order.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;

				// The packet's integer id picks the field. Ids that belong to none of the three
				// properties go to the custom hook.
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.StopperInfo_PositionX:
                        // packet.NewValue is unboxed with an explicit cast, so the boxed value
                        // must be exactly double (or bool for the flags). A boxed int, for
                        // example, throws InvalidCastException. SetVersionAndUpdate receives the
                        // field by ref together with the packet version.
                        SetVersionAndUpdate<double>(PropertyId.StopperInfo_PositionX, nVersion, ref _fieldPositionX, (double) packet.NewValue);
						break;
					case PropertyId.StopperInfo_IsActive:
                        SetVersionAndUpdate<bool>(PropertyId.StopperInfo_IsActive, nVersion, ref _fieldIsActive, (bool) packet.NewValue);
						break;
					case PropertyId.StopperInfo_ReverseStopper:
                        SetVersionAndUpdate<bool>(PropertyId.StopperInfo_ReverseStopper, nVersion, ref _fieldReverseStopper, (bool) packet.NewValue);
						break;
					default:
                        OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// Public wrapper around InternalFindObject that adds logging. The finally block logs found
		/// or not found even when the search throws, so a failure is logged as not found before the
		/// rethrow.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject object_return = null;
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo[{1}]:FindObject({0})", nOid, OID);
			}
  

			try
			{
				object_return = InternalFindObject(nOid);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				//Logging only
				if (object_return != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo[{2}].FindObject({0}) found object type: {1}", nOid, object_return.GetType().Name, OID);
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo[{1}].FindObject({0}) did not find Object", nOid, OID);
			}

           
			return object_return;
		}

		public override IObject FindObjectDeep(int nOid)
		{
			IObject object_return = null;
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo[{1}]:FindObjectDeep({0})", nOid, OID);
			}
  

			try
			{
				object_return = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				//Logging only
				if (object_return != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, object_return.GetType().Name, OID);
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			}

           
			return object_return;
		}

		/// <summary>
		/// Collects server objects below this one into the caller's dictionary. This object adds
		/// nothing itself; the work is done by InternalGetChildServerObjects and its hook.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The dictionary is checked first, because the finally block reads its Count even when
			// the inner call fails.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");


			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
  

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
            
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}

		    return;
		}

		/// <summary>
		/// Fills the caller's list with this object and whatever the hook adds; a null list is
		/// rejected before anything is added.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Logged wrapper around InternalFindServerObject; the result comes from the custom hook
		/// alone.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject object_return = null;

			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
  

			try
			{
				object_return = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				//Logging only
				if (object_return != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, object_return.GetType().Name, OID);
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			}

           
			return object_return;
		}

		/// <summary>
		/// Returns true when nOid is this object's OID or the hook reports a reference below it.
		/// The result is logged whether or not the search throws.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bReferenced = false;
			if( Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StopperInfo[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
  

			try
			{
				bReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID);
			}

		    return bReferenced;
		}

		/// <summary>
		/// Restores one property from a rollback record. Only the first UndoProperty in the
		/// operation is read, and its Id selects the field to restore.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
			PropertyId propertyID = undoProperty.Id;
			object origVal = undoProperty.Value;
            
			// The three known ids restore their fields directly; any other id is passed to
			// OnCustomUndo.
			switch (propertyID)
			{
				case PropertyId.StopperInfo_PositionX:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + 
						"] PropertyId [" + propertyID + "] Value ] [" + _fieldPositionX + "] Orig Value = [" + origVal + "].", "Undo");
				   
					// The current value is kept in a temporary before the field is overwritten, so
					// origVal ends up holding the value being replaced. The cast requires the
					// recorded value to be a boxed double, which is what the PositionX setter
					// passes to RollbackManager.Set.
					object tmpPositionX = _fieldPositionX;
					_fieldPositionX = (double) origVal;
					origVal = tmpPositionX;
				
					break;
				case PropertyId.StopperInfo_IsActive:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + 
						"] PropertyId [" + propertyID + "] Value ] [" + _fieldIsActive + "] Orig Value = [" + origVal + "].", "Undo");
				   
					object tmpIsActive = _fieldIsActive;
					_fieldIsActive = (bool) origVal;
					origVal = tmpIsActive;
				
					break;
				case PropertyId.StopperInfo_ReverseStopper:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + 
						"] PropertyId [" + propertyID + "] Value ] [" + _fieldReverseStopper + "] Orig Value = [" + origVal + "].", "Undo");
				   
					object tmpReverseStopper = _fieldReverseStopper;
					_fieldReverseStopper = (bool) origVal;
					origVal = tmpReverseStopper;
				
					break;
				default:
					// Properties not handled by the switch are restored by the custom hook, which
					// returns a value that is assigned to origVal.
					origVal = OnCustomUndo(propertyID, origVal);
					break;
			}
		}

		/// <summary>
		/// Checks this object's own OID first and returns this on a match; otherwise the hook
		/// searches further. It returns null when the hook finds nothing.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				//Compare OID first
				if (OID == nOid)
					return this;

				IObject object_return = null;

				object_return = OnInternalFindObject(nOid);

				return object_return;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same OID-first check as InternalFindObject, with the deeper search delegated to
		/// OnInternalFindObjectDeep.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject object_return = null;

				//Compare OID first
				if (OID == nOid)
					return this;

				object_return = OnInternalFindObjectDeep(nOid);

				return object_return;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// There is no comparison with this object's own id, so a match can only come from the
		/// hook.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject object_return = null;

				object_return = OnInternalFindServerObject(nServerObjectId);

				return object_return;
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before the hook runs, so a call made at level 0 gives the
				// hook level 1 for objects found below this one.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before the hook runs, so in the list it comes ahead of
				// anything the hook adds below it.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				//Compare OID first
				if (OID == nOid)
					return true;

				// Reached only when nOid differs from this OID, so the hook decides about
				// references elsewhere in the hierarchy.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StopperInfo.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

        
	}
}
#pragma warning restore 1591
