using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;


using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using SessionManager = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBizi = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyCli =  Cyretix.As.Oib.SiplacePro.Proxy;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Marked serializable. After deserialization, IDeserializationCallback.OnDeserialization binds
	/// the object to a session again and registers it in the cache before it is used.
	/// </summary>
	[Serializable()]
	public sealed class FeederInventoryData : NonServerObjectBase, 
		#region Interfaces

		IDeserializationCallback,
		IProxy,
		IUndo
		
		#endregion	// Interfaces
	{
		#region Private Fields (General)

		/// <summary>
		/// Referenced feeder type, or null for none. It is written by LoadData, the FeederType
		/// setter, update notifications and Undo, and is cleared when a delete notification names
		/// its OID. It is the only child that the hierarchy search and collection methods descend
		/// into.
		/// </summary>
		private ProxyBizi.Interfaces.IFeederType _fieldFeederType;
		/// <summary>
		/// Local copy of the alternative flag. It starts false, matching the DefaultValue on the
		/// property, until LoadData, the setter, a notification or Undo replaces it.
		/// </summary>
		private bool _fieldUseAsAlternativeFeederType;
		/// <summary>
		/// Starts at 9999, the same as the DefaultValue and the RangeValue upper bound on Quantity.
		/// An object built by the (parent, aid, session) constructor never runs LoadData, so it
		/// keeps reporting 9999 until something writes the field.
		/// </summary>
		private int _fieldQuantity = 9999;

		#endregion // Private Fields (General)

		#region Constructors
		
		#region Constructor with Initial Data
		/// <summary>
		/// Constructor of "FeederInventoryData" which creates the object on the server with initial data - only call this constructor when connecting to one SPI adapter.
		/// </summary>
		/// <param name="nQuantity">The initial quantity, or null to keep the server default.</param>
		/// <param name="objFeederType">The initial feeder type, or null.</param>
		/// <param name="bUseAsAlternativeFeederType">The initial alternative feeder type flag, or null to keep the server default.</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederInventoryData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FeederInventoryData(int? nQuantity, ProxyBizi.Interfaces.IFeederType objFeederType, bool? bUseAsAlternativeFeederType)
		{
			// Pushes a named logging context for the duration of the constructor. Leaving the
			// using block pops it, including when an exception escapes.
			using (new Common.Utilities.Log4NetRuntimeContextScope("FeederInventoryData"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData(nQuantity,objFeederType==null?0:objFeederType.OID,bUseAsAlternativeFeederType)");
				}

				// The transaction scope surrounds the whole retry loop. Commit is reached only if
				// no exception leaves the loop, so a rethrown error disposes the scope
				// uncommitted.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// The counter is only passed by ref into the ReliableChannelHelper calls and
					// is never incremented inside this loop. Those helpers therefore decide how
					// many attempts are spent.
					int iRetryCounter = 0;
					lock (LockObject)
					{
						// If the counter reaches MaxNumberOfRetryAttempts before a successful
						// call, the loop ends without LoadData having run. Execution then carries
						// on to Commit.
						while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// A service already marked dead is probed before any call, unless
								// the session is still initializing. The continue re-tests the
								// loop condition with whatever counter the probe left behind.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
									continue;
								}

								// Only arguments that carry a value are copied onto the contract
								// object, so a null quantity or flag keeps the contract's own
								// default. For example, nQuantity null and
								// bUseAsAlternativeFeederType true sets only the flag.
								Contracts.Data.Business.Objects.FeederInventoryData initialData = new Contracts.Data.Business.Objects.FeederInventoryData();
								if (nQuantity.HasValue)
								{
									initialData.Quantity = nQuantity.Value;
								}
								if (objFeederType != null)
								{
									// Only the OID of the feeder type is sent, wrapped in a new
									// contract interface object rather than the proxy itself.
									initialData.FeederType = new Contracts.Data.Business.Interfaces.IFeederType() { OID_Long = objFeederType.OID_Long };
								}
								if (bUseAsAlternativeFeederType.HasValue)
								{
									initialData.UseAsAlternativeFeederType = bUseAsAlternativeFeederType.Value;
								}

								// The server's reply, not the local arguments, fills this object
								// through LoadData. The OID and every field value therefore come
								// from what the server created.
								LoadData(GetChannel().CreateWithInitialData(initialData));
								// The service is marked alive only after a full successful round
								// trip, just before leaving the loop.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								// Communication and socket failures stay inside the loop and are
								// retried. The helper gets the counter by ref and the session
								// whose state it may change.
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								// Any other exception ends construction. It is logged with the
								// constructor signature and rethrown, and the transaction scope is
								// disposed without Commit.
								Common.Proxy.Logging.Logger.DoLog("FeederInventoryData(int? nQuantity,ProxyBizi.IFeederType objFeederType,bool? bUseAsAlternativeFeederType): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					// Commit runs after the lock is released but still inside the scope's using
					// block.
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Constructor of "FeederInventoryData" which creates the object on the server with initial data.
		/// </summary>
		/// <param name="nQuantity">The initial quantity, or null to keep the server default.</param>
		/// <param name="objFeederType">The initial feeder type, or null.</param>
		/// <param name="bUseAsAlternativeFeederType">The initial alternative feeder type flag, or null to keep the server default.</param>
		/// <param name="session">The session we want to work on.</param>
		public FeederInventoryData(int? nQuantity, ProxyBizi.Interfaces.IFeederType objFeederType, bool? bUseAsAlternativeFeederType, Session session) : base(session)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("FeederInventoryData"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData(nQuantity,objFeederType==null?0:objFeederType.OID,bUseAsAlternativeFeederType)");
				}

				// Same sequence as the obsolete overload above. The difference is that
				// base(session) binds the caller's session, so SessionInstance, its retry limit
				// and its channel all belong to that session.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int iRetryCounter = 0;
					lock (LockObject)
					{
						while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
									continue;
								}

								Contracts.Data.Business.Objects.FeederInventoryData initialData = new Contracts.Data.Business.Objects.FeederInventoryData();
								if (nQuantity.HasValue)
								{
									initialData.Quantity = nQuantity.Value;
								}
								if (objFeederType != null)
								{
									initialData.FeederType = new Contracts.Data.Business.Interfaces.IFeederType() { OID_Long = objFeederType.OID_Long };
								}
								if (bUseAsAlternativeFeederType.HasValue)
								{
									initialData.UseAsAlternativeFeederType = bUseAsAlternativeFeederType.Value;
								}

								// As above, the fields are set from the server reply rather than
								// from the arguments.
								LoadData(GetChannel().CreateWithInitialData(initialData));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("FeederInventoryData(int? nQuantity,ProxyBizi.IFeederType objFeederType,bool? bUseAsAlternativeFeederType, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					// Committed only when the loop ends without an escaping exception.
					scope.Commit();
				}
			}
		}
		#endregion // Constructor with Initial Data

		#region Default Constructor
		
		/// <summary>
		/// Constructor of "FeederInventoryData" which creates the object on the server. FeederInventoryData(ProxyArch.Session session) should be called with valid session - only call this constructor when connecting to one SPI adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederInventoryData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FeederInventoryData() : base()
		{
			// Creates the object with the server's default values through Create. Unlike the
			// initial-data constructors, this one uses no TransactionScope.
			using ( new Common.Utilities.Log4NetRuntimeContextScope("FeederInventoryData()" ) )
			{
				if ( Common.Proxy.Logging.Logger.IsDebugEnabled )
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData()");
				}

				// Here the lock is taken before the counter is declared. Otherwise the loop
				// matches the initial-data constructors.
				lock ( LockObject )
				{
					int iRetryCounter = 0;
					while ( iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
								continue;
							}

                            // LoadData takes the OID, quantity, flag and feeder type from whatever
                            // object the server returns.
                            LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
						}
						catch ( Exception ex )
						{
							Common.Proxy.Logging.Logger.DoLog("FeederInventoryData(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region Constructor with Parameter ProxyArch.Session
		/// <summary>
		/// Constructor of "FeederInventoryData" which creates the object on the server.
		/// </summary>
		/// <param name="session">The session we want to work on.</param>
		public FeederInventoryData(Session session) : base(session)
		{
			// Differs from the parameterless constructor only in binding to the given session
			// through base(session).
			using (new Common.Utilities.Log4NetRuntimeContextScope("FeederInventoryData(ProxyArch.Session session)"))
			{
				if (Common.Proxy.Logging.Logger.IsDebugEnabled)
				{
					Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData()");
				}

				lock (LockObject)
				{
					int iRetryCounter = 0;
					while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
								continue;
							}

							// If retries run out, this constructor returns without LoadData having
							// run.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
						}
						catch (Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("FeederInventoryData(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion
      
        #endregion		// Constructors

        /// <summary>
        /// This is called when a resource object is deserialized.
		/// </summary>
		/// <param name="sender">The object performing the deserialization.</param>
		void IDeserializationCallback.OnDeserialization(object sender) 
		{
            // A deserialized object has no live session yet. This binds the one the session
            // exposes for the deserialization in progress, before anything reads SessionInstance.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are put back into the session's ObjectCache under their OID.
			// This is the same registration LoadData performs for them.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
            // Parent links are restored last, once the session is set.
            SetParentsAfterDeserialization();
        }
		
		#region Internal Constructors
		
		#region DataObject Internal Constructor
		/// <summary>
		/// This is the internal constructor from which all user constructors derive. It is called when we receive a resulting object that we want to load. 
		/// </summary>
		/// <param name="data">The data object</param>
		/// <param name="parent">The parent</param>
		/// <param name="session">The Session object</param>
        internal FeederInventoryData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData data, IObject parent, Session session) : base (session)
		{
        	// This overload passes true as the first SetParent flag, unlike the other internal
        	// constructors. After that, the data is loaded and the object is registered through
        	// the parent.
        	SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
    	}

		/// <summary>
		/// This is the internal constructor from the Factory. This is really only used when we receive a resulting object that we want to load.
		/// </summary>
		/// <param name="data">The data object</param>
		/// <param name="parent">The parent</param>
		/// <param name="aid">The type of association</param>
		/// <param name="session">The Session object</param>
        internal FeederInventoryData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData data, IObject parent, AssociationId aid, Session session) : base (session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is stored after loading. OnUpdatedAssociation later sends it to
			// the server as an int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
    	}

		/// <summary>
		/// This is the internal constructor from the Session. This one is called for NotificationCreate
		/// </summary>
		/// <param name="parent">The parent</param>
		/// <param name="notificationCreate">The notification</param>
		/// <param name="session">The Session object</param>
        internal FeederInventoryData(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
		{
        	SetParent(parent, false, true);
			// No data object comes with a creation notification, so the object type is set here
			// instead of by LoadData.
			UpdateObjectType(ObjectType.FeederInventoryData);
			
			if ( notificationCreate.NotificationUpdate != null )
			{
				// Property values carried inside the creation notification go through the same
				// versioned update path as later update notifications.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// This must be oustide the if because we are on the client and it must always be Loaded
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// This is the internal constructor from the Factory. This one is called as a result of a user call an the Factory method for the class
		/// </summary>
		/// <param name="parent">The parent</param>
		/// <param name="aid">The Association ID</param>
		/// <param name="session">The Session object</param>
        internal FeederInventoryData(IObject parent, AssociationId aid, Session session) : base(session)
		{
			// Built without any server call or LoadData. The fields keep their initial values
			// (quantity 9999, flag false, no feeder type), yet IsLoaded is set true.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FeederInventoryData);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion		// DataObject Internal Constructor
		#endregion
		
		
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Accepts the base contract type. A data object of any other class fails the as-cast
			// and is ignored without error, leaving every field unchanged.
			Contracts.Data.Business.Objects.FeederInventoryData dataObject = data as Contracts.Data.Business.Objects.FeederInventoryData;
			if ( dataObject != null ) 
			{
				LoadData(dataObject);
			}
		}
		
		/// <summary>
		/// Loads the data object (received from the server) to this client object.
		/// </summary>
		/// <param name="data">The data object</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederInventoryData data)
		{
			// LockObject is held for the whole load, so other loads and remote calls on the same
			// object cannot interleave with a half-filled state.
			lock ( LockObject )
			{
				// An already loaded resource object keeps its current state. Every later load,
				// including the one done by Reload, returns here without touching it.
				if ( IsLoaded && IsResourceObject ) return;

				Common.Proxy.Logging.Logger.DoLog("Loading FeederInventoryData with OID: {0}", data.OID_Long);
				// IsLoaded stays false while the fields are being replaced and becomes true again
				// only at the very end.
				IsLoaded = false;
				// Negative OIDs are looked up in the session's MapOids and, when found, replaced
				// in the data object itself. For example, OID -7 with MapOids[-7] = 1200 leads to
				// SetOid(1200), while an unmapped -7 is kept as it is.
				if ( data.OID_Long < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
					}
				}
				// The OID is set before base.LoadData and before the newly-created cache
				// registration, both of which use it.
				SetOid(data.OID_Long);
				
				base.LoadData(data);

				// After the Oid is set we can add this to the list of objects in the ObjectCache that are waiting for Oid's
				SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID_Long, this);
				
				// Quantity and flag are copied from the data unconditionally, so each load
				// overwrites local values that have not been sent to the server.
				_fieldQuantity = data.Quantity;
				_fieldUseAsAlternativeFeederType = data.UseAsAlternativeFeederType;
			
				// The integer ObjectType_Int selects which proxy class wraps the referenced data,
				// with the data cast to the matching contract class. MatrixTrayFeederType goes
				// through GetOrCreateServer and the other four through GetOrCreateStatic. A value
				// matching none of the five leaves _fieldFeederType as it was before this load.
				if (data.FeederType != null)
				{
					if ( data.FeederType.ObjectType_Int == 39 ) //PartType LinearFeederType
					{
						_fieldFeederType = (ProxyBizi.Interfaces.IFeederType)ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearFeederType,LinearFeederType> (SessionInstance, (Contracts.Data.Business.Objects.LinearFeederType)data.FeederType );
					}
					if ( data.FeederType.ObjectType_Int == 28 ) //PartType MatrixTrayFeederType
					{
						_fieldFeederType = (ProxyBizi.Interfaces.IFeederType)ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.MatrixTrayFeederType,MatrixTrayFeederType> (SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeederType)data.FeederType );
					}
					if ( data.FeederType.ObjectType_Int == 36 ) //PartType TapeFeederType
					{
						_fieldFeederType = (ProxyBizi.Interfaces.IFeederType)ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFeederType,TapeFeederType> (SessionInstance, (Contracts.Data.Business.Objects.TapeFeederType)data.FeederType );
					}
					if ( data.FeederType.ObjectType_Int == 33 ) //PartType TrayFeederType
					{
						_fieldFeederType = (ProxyBizi.Interfaces.IFeederType)ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayFeederType,TrayFeederType> (SessionInstance, (Contracts.Data.Business.Objects.TrayFeederType)data.FeederType );
					}
					if ( data.FeederType.ObjectType_Int == 369 ) //PartType ProcessingFeederType
					{
						_fieldFeederType = (ProxyBizi.Interfaces.IFeederType)ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.ProcessingFeederType,ProcessingFeederType> (SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeederType)data.FeederType );
					}
				}
				else
				{
					// A missing feeder type in the data clears any reference held from an earlier
					// load.
					_fieldFeederType = null;
				}

				#region Add Self to Objects To Post Processing

				// Resource objects are also added to the cache's static non-server list, the same
				// call OnDeserialization makes.
				if ( IsResourceObject )
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}


			#endregion // Add Self to Objects To Post Processing

				// The object type is set and OnLoadDataComplete runs before IsLoaded becomes true
				// again.
				UpdateObjectType(ObjectType.FeederInventoryData);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		#region Reload
		/// <summary>
		/// Reloads the data to the object (using OID as the unique identifier)
		/// </summary>
		public override void Reload()
		{
			// Reload uses no TransactionScope, unlike the setters.
			using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
			{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData.Reload()");
			}
			
			lock ( LockObject )
			{
				int iRetryCounter = 0; 
				while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) 
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) 
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
							continue;
						}
						
						// Fetches the current server state by OID, parent id and server object id
						// and passes it through LoadData. For a resource object that is already
						// loaded, LoadData returns early, so Reload leaves it unchanged.
						Contracts.Data.Business.Objects.FeederInventoryData dataReload= GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData( dataReload);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
					}
					catch ( System.Net.Sockets.SocketException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
					}
					catch ( Exception ex )
					{
						Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
}
		}
		#endregion // Reload

		#region Public Properties (General)

		#region Public Property: int Quantity
		/// <summary>
		/// Quantity
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Quantity")]
		[RangeValue(0,9999)]
		[System.ComponentModel.DefaultValue(9999)]
		[Model(true)]
		public int Quantity
		{
			get
			{
				// Returns the local copy with no server call. It reflects the last load, set,
				// notification or undo.
				return _fieldQuantity; 
			}

			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_int Quantity"))
				{
				// Setting the current value returns before any server call, transaction or
				// rollback record.
				if( _fieldQuantity.Equals( value )) return;

				using ( TransactionScope scope = new TransactionScope(SessionInstance) )
				{
					lock ( LockObject )
					{
						int iRetryCounter = 0;
						while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) 
						{
							try
							{
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
									continue;
								}

								// The order matters: the server call comes first, then
								// RollbackManager.Set with the old value, then the field. If the
								// call fails, nothing local changes. For example, changing 9999 to
								// 500 records 9999 under FeederInventoryData_Quantity so Undo can
								// restore it.
								GetChannel().set_Quantity_Long( OID_Long, ParentId_Long, ServerObjectId,  value ); 
								RollbackManager.Set(_fieldQuantity, PropertyId.FeederInventoryData_Quantity, this);
								_fieldQuantity = value; 

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
							}
							catch ( Exception ex )
							{
								Common.Proxy.Logging.Logger.DoLog("FeederInventoryData:int Quantity: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					// Commit runs only when the loop has exited without an escaping exception.
					scope.Commit();
				}
}
			}
		}
		#endregion // int Quantity 

		#region Public Property: ProxyBizi.Interfaces.IFeederType FeederType
		/// <summary>
		/// The FeederType associated with the Feeder
		/// </summary>
        [PropertyStereoType(PropertyType.Reference)]
		[Documentation("The type of Feeder (e.g., 12mm, 3x8mm S) to which the FeederInventoryData element is associated.")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyBizi.Interfaces.IFeederType FeederType
		{
			get
			{
				return _fieldFeederType; 
			}

			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizi.IFeederType FeederType"))
				{
				// The early exit needs a non-null current reference that Equals the new value.
				// When both are null, the setter still reaches the server and sends null.
				if( _fieldFeederType != null && _fieldFeederType.Equals( value )) return;
				// The new value goes through ValidateObjectSessionInstances before any transaction
				// or server call, so a rejected value changes nothing.
				ValidateObjectSessionInstances(value);

				using ( TransactionScope scope = new TransactionScope(SessionInstance) )
				{
					lock ( LockObject )
					{
						int iRetryCounter = 0;
						while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) 
						{
							try
							{
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
									continue;
								}

								// The old feeder type is detached from the sub-object cache and
								// its parent is cleared before the server call. The new reference
								// is attached afterwards.
								if ( _fieldFeederType != null && _fieldFeederType != value )
								{
									((ObjectBase)_fieldFeederType).RemoveFromSubObjectCacheAndSetParentNull();
									
								}
                                if ( value != null )
                                {


									// Only the new feeder type's OID is sent. Afterwards, the old
									// reference is recorded for rollback, the field is replaced,
									// and the new feeder type is given this object as parent and
									// added to its sub-object cache.
									GetChannel().set_FeederType_Long( OID_Long, ParentId_Long, ServerObjectId, value.OID_Long );

										RollbackManager.Set(_fieldFeederType, PropertyId.FeederInventoryData_FeederType, this);

                                 _fieldFeederType = value; 

                                    
					        		((ObjectBase)_fieldFeederType).SetParent(this, false, true);

									 ((ObjectBase)_fieldFeederType).AddToServerObjectSubObjectCache(this);
								} else {

									// The null branch sends a null OID and records the old
									// reference for rollback. No new parent link or cache entry is
									// made.
									GetChannel().set_FeederType_Long( OID_Long, ParentId_Long, ServerObjectId,  null ); 

										RollbackManager.Set(_fieldFeederType, PropertyId.FeederInventoryData_FeederType, this);

                                	_fieldFeederType = null; 

                            	}

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
							}
							catch ( Exception ex )
							{
								Common.Proxy.Logging.Logger.DoLog("FeederInventoryData:ProxyBizi.IFeederType FeederType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					// Committed only after a successful or exhausted loop, never after a rethrown
					// exception.
					scope.Commit();
				}
}
			}
		}
		#endregion // ProxyBizi.Interfaces.IFeederType FeederType 

		#region Public Property: bool UseAsAlternativeFeederType
		/// <summary>
        /// True if and only if the feeder type is allowed to have alternatives (in the same group) as well as to serve as alternative
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("True if and only if the feeder type is allowed to have alternatives (in the same group) as well as to serve as alternative")]
		[System.ComponentModel.DefaultValue(false)]
		[Model(true)]
		public bool UseAsAlternativeFeederType
		{
			get
			{
				return _fieldUseAsAlternativeFeederType; 
			}

			set
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool UseAsAlternativeFeederType"))
				{
				// An unchanged flag returns before any server call or rollback record.
				if( _fieldUseAsAlternativeFeederType.Equals( value )) return;

				using ( TransactionScope scope = new TransactionScope(SessionInstance) )
				{
					lock ( LockObject )
					{
						int iRetryCounter = 0;
						while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) 
						{
							try
							{
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
									continue;
								}

								// Same order as the Quantity setter: server first, then the
								// rollback record with the old flag, then the local field.
								GetChannel().set_UseAsAlternativeFeederType_Long( OID_Long, ParentId_Long, ServerObjectId,  value ); 
								RollbackManager.Set(_fieldUseAsAlternativeFeederType, PropertyId.FeederInventoryData_UseAsAlternativeFeederType, this);
								_fieldUseAsAlternativeFeederType = value; 

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
							}
							catch ( Exception ex )
							{
								Common.Proxy.Logging.Logger.DoLog("FeederInventoryData:bool UseAsAlternativeFeederType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					scope.Commit();
				}
}
			}
		}
		#endregion // bool UseAsAlternativeFeederType 

		#region Public Property: string FeederTypeName
		[Model(false)]
		public string FeederTypeName
		{
			get
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("get_string FeederTypeName"))
				{
				// FeederTypeName is never cached. Each read calls the service, and the result
				// stays null if there is no session or if retries run out.
				string result = null;
				int iRetryCounter = 0;
				// Without a session, the getter returns null and makes no remote call.
				if (SessionInstance != null)
				{
					lock ( LockObject )
					{
						while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts ) 
						{
							try
							{
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
									continue;
								}

								result =  GetChannel().get_FeederTypeName_Long( OID_Long, ParentId_Long, ServerObjectId ); 

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("FeederInventoryData:string FeederTypeName: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
 
				return result;
}
			}
		}
		#endregion // string FeederTypeName

		#region Public Property: string Group
		[Model(false)]
		public string Group
		{
			get
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("get_string Group"))
				{
				// Group is read from the server on every access. It returns null when there is no
				// session or when the retry limit is reached without a reply.
				string result = null;
				int iRetryCounter = 0;
				if (SessionInstance != null)
				{
					lock ( LockObject )
					{
						while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts ) 
						{
							try
							{
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
									continue;
								}

								result =  GetChannel().get_Group_Long( OID_Long, ParentId_Long, ServerObjectId ); 

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("FeederInventoryData:string Group: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
 
				return result;
}
			}
		}
		#endregion // string Group

		#region Public Property: int Priority
		[Model(false)]
		public int Priority
		{
			get
			{
				using (new Common.Utilities.Log4NetRuntimeContextScope("get_int Priority"))
				{
				// Priority defaults to 0, which is what callers see when there is no session or
				// when every attempt fails on communication errors.
				int result = default(int);
				int iRetryCounter = 0;
				if (SessionInstance != null)
				{
					lock ( LockObject )
					{
						while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts ) 
						{
							try
							{
								if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) 
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
									continue;
								}

								// Each read is a fresh server call. Nothing is stored in a field.
								result =  GetChannel().get_Priority_Long( OID_Long, ParentId_Long, ServerObjectId ); 

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex, SessionInstance);
							}
							catch ( System.Net.Sockets.SocketException ex )
							{
								ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("FeederInventoryData:int Priority: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
 
				return result;
}
			}
		}
		#endregion // int Priority

		#endregion		// Public Properties (General)

		#region Public Methods (General)
		
		public string ToGroupName( int nGroupId )
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("ToGroupName_Long"))
			{
			// The outer try wraps the whole method. Only communication and socket errors are
			// caught inside the loop for retry; any other exception leaves the loop and is logged
			// once by this outer catch.
			try 
			{
				int valueGroupId   =   nGroupId;
				string result = null;
				int iRetryCounter = 0;
				lock ( LockObject )
				{
					while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts ) 
					{
						try
						{
							if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) 
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
								continue;
							}


							// Sends the given group id together with this object's identity. The
							// result stays null if the retry limit is reached first.
							result = GetChannel().ToGroupName_Long( OID_Long, ParentId_Long, ServerObjectId,   valueGroupId  );

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex, SessionInstance);
						}
						catch ( System.Net.Sockets.SocketException ex )
						{
							ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex, SessionInstance);
						}

					}
				}
				return result;
				
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.ToGroupName(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
}
		}
		
		#endregion		// Public Methods (General)
		
		#region Internal Methods (General)
		#region Internal OnUpdatedAssociation
		/// <summary>
		/// Updates a changed association on the server immediately.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData.OnUpdatedAssociation()");
			}
			
			lock ( LockObject )
			{
				int iRetryCounter = 0; 
				while (iRetryCounter < SessionInstance.MaxNumberOfRetryAttempts) 
				{
					try
					{
						if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) 
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCounter);
							continue;
						}

						// Sends _aid as an int so the server learns the changed association
						// immediately. This call uses no TransactionScope.
						GetChannel().AssociationChanged_Int_Long( ServerObjectId,ParentId_Long, ServerObjectId, (int)_aid);

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
					}
					catch ( System.Net.Sockets.SocketException ex )
					{
						ReliableChannelHelper.HandleCommunicationError(ref iRetryCounter,ex,SessionInstance);
					}
					catch ( Exception ex )
					{
						Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
}
		}
		
		#endregion //  Internal OnUpdatedAssociation
		#region Internal GetChannel
		
		private Contracts.Service.Business.Objects.IFeederInventoryData GetChannel() 
		{
			// Every call asks SessionManager for the channel registered under the contract name
			// for the current SessionInstance. Objects bound to different sessions therefore use
			// their own session's channel.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IFeederInventoryData>("IFeederInventoryData", SessionInstance);
        }
		
		
		/// <summary>
		/// The explicit interface implementation returns the same typed channel, as object, to
		/// callers that only know IProxy.
		/// </summary>
		object Architecture.Interfaces.IProxy.GetProxy() // to avoid ambiguous resolution of method call :(
		{
			return GetChannel();
		}
		
		#endregion // Internal GetChannel

		#region Internal Notification Processing
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{   
			// No association id has a case here, so every create notification falls through to
			// OnCustomProcessCreateNotification.
			switch ( notificationCreate.AID_Int )
			{
			
				default:
					break;
			}
		
		

			OnCustomProcessCreateNotification( notificationCreate );
		}
		
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// When the deleted OID is the held feeder type, it is removed from the named server
			// parent if there is one, and the reference is cleared. Returning true ends handling
			// here.
			if ( _fieldFeederType != null )
				if ( _fieldFeederType.OID_Long == nDeleteSubObjectOid )
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldFeederType);
					}
					_fieldFeederType = null;
					return true; // Finish
				}

			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid ); // If this method returns false then delete notification will automatically propogate to children.
		}
		
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each passes its version to SetVersionAndUpdate
			// together with the new value, so one notification can update several fields.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket item in notificationUpdate.Packets)
			{
				int iVersion = item.Version;

				switch( (PropertyId)item.PropertyId_Int)
				{
					case PropertyId.FeederInventoryData_Quantity:
						SetVersionAndUpdate<int>(PropertyId.FeederInventoryData_Quantity, iVersion, ref _fieldQuantity, (int)item.NewValue );
				break;
					case PropertyId.FeederInventoryData_FeederType:
						// The feeder type arrives as a long OID rather than an object.
						// SetVersionAndUpdateInterface turns it into the reference stored in the
						// field.
						SetVersionAndUpdateInterface<ProxyBizi.Interfaces.IFeederType>(PropertyId.FeederInventoryData_FeederType, iVersion, ref _fieldFeederType, (long)item.NewValue );
				break;
					case PropertyId.FeederInventoryData_UseAsAlternativeFeederType:
						SetVersionAndUpdate<bool>(PropertyId.FeederInventoryData_UseAsAlternativeFeederType, iVersion, ref _fieldUseAsAlternativeFeederType, (bool)item.NewValue );
				break;
					
					default:
						// Property ids not owned by this class go to the custom hook, packet by
						// packet.
						OnCustomProcessUpdateNotification(item);
					break;
				}
			}
		}


		#endregion // Internal Notification Processing
		
		#region Internal Hierarchy Methods
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overload only widens to long and delegates.
			return FindObject( (long) nOid );
		}

		public override IObject FindObject(long nOid)
		{
			IObject obj = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData[{1}]:FindObject({0})", nOid, OID_Long);
			}
			
			try
			{
				// The finally block logs the outcome. If InternalFindObject throws, obj is still
				// null, so a "did not find" line follows the error log before the rethrow
				// propagates.
				obj = InternalFindObject(nOid);
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if ( obj != null )
				{
					Common.Proxy.Logging.Logger.DoLog("FeederInventoryData[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("FeederInventoryData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return obj;
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep( (long) nOid );
		}

		public override IObject FindObjectDeep(long nOid)
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
			IObject obj = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			
			try
			{
				// Same wrapper as FindObject, around the deep search.
				obj = InternalFindObjectDeep(nOid);
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if ( obj != null )
				{
					Common.Proxy.Logging.Logger.DoLog("FeederInventoryData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("FeederInventoryData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return obj;
}
		}
		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
		{
			// A null dictionary is rejected before any logging or traversal. The finally block
			// reports the dictionary's count even when the traversal throws.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
}
		}
		
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				// A null list is rejected before traversal. This wrapper does no debug logging.
				throw new ArgumentNullException("childObjects");
			}
		
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject( (long) nServerObjectId );
		}

		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject obj = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			
			try
			{
				// Same wrapper shape as FindObject, around InternalFindServerObject.
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if ( obj != null )
				{
					Common.Proxy.Logging.Logger.DoLog("FeederInventoryData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("FeederInventoryData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return obj;
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy( (long) nOid );
		}

		public override bool IsReferencedInHierarchy(long nOid) 
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy") )
			{
			bool result = false;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting FeederInventoryData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				// If the search throws, result is still false when the finally block logs it.
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
			}
			return result;
}
		}
		
		#endregion	// Internal Hierarchy Methods
		
		#region Internal Implementation of IUndo
		/// <summary> 
		/// Undoes an operation.
		/// </summary> 
		/// <param name="operation">An UndoOperation holding the change to be reversed.</param>
		void Architecture.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is read. Its id picks the field, and its
			// value is the one RollbackManager.Set stored before the change.
			ProxyArch.Rollback.UndoProperty prop = operation[0];
			PropertyId propertyId = prop.Id;
			object orgValue = prop.Value;
			
			switch (propertyId)
			{
				
				case PropertyId.FeederInventoryData_Quantity:
				{
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldQuantity.ToString() + "] Orig Value = [" + orgValue?.ToString() + "].", "Undo");

					object origValue = _fieldQuantity;
					// Restores the stored quantity locally, with no server call. For example,
					// after a change from 9999 to 500, Undo writes 9999 back.
					_fieldQuantity = (int)orgValue;
					orgValue = origValue;
				}
				break;

				
				case PropertyId.FeederInventoryData_FeederType:
				{
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFeederType?.ToString() + "] Orig Value = [" + orgValue?.ToString() + "].", "Undo");

					// Mirrors the setter without a server call. The current feeder type is
					// detached if it differs from the stored one, the stored reference is
					// restored, and that reference is re-parented and re-cached when it is
					// non-null.
					if ( _fieldFeederType != null && _fieldFeederType != (ProxyBizi.Interfaces.IFeederType)orgValue )
					{
						((ObjectBase)_fieldFeederType).RemoveFromSubObjectCacheAndSetParentNull();
					}

					var origValue = _fieldFeederType;
					_fieldFeederType = (ProxyBizi.Interfaces.IFeederType)orgValue;
					if ( _fieldFeederType != null )
					{
						((ObjectBase)_fieldFeederType).SetParent(this, false, true);

					 	((ObjectBase)_fieldFeederType).AddToServerObjectSubObjectCache(this);
					}

					orgValue = origValue;
				}
				break;

				
				case PropertyId.FeederInventoryData_UseAsAlternativeFeederType:
				{
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUseAsAlternativeFeederType.ToString() + "] Orig Value = [" + orgValue?.ToString() + "].", "Undo");

					object origValue = _fieldUseAsAlternativeFeederType;
					// Restores the stored flag locally, again with no server call.
					_fieldUseAsAlternativeFeederType = (bool)orgValue;
					orgValue = origValue;
				}
				break;

				
				default: 
				{
					// Property ids this class does not own are passed to OnCustomUndo.
					orgValue = OnCustomUndo(propertyId, orgValue); 
				}
				break;
			}
		}
		#endregion // Internal Implementation of IUndo

		#region Inherited/Common Methods

		#region ImpementsRecursiveMethods InternalFindObja and InternalFindObjectDeep

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject( (long) nOid );
		}

		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Search order: this object, then the feeder type by OID, then recursively inside
				// the feeder type, then the OnInternalFindObject hook. The first hit is returned.
				if (OID_Long == nOid) 
				{
					return this;
				}

				IObject objInt = null;
				
					if (_fieldFeederType != null)
					{
						if ( _fieldFeederType.OID_Long == nOid )
						{
							return _fieldFeederType;
						}
						objInt =((InternalIObject)_fieldFeederType).InternalFindObject(nOid);
						if (objInt != null) 
						{
							return objInt;
						}
					}

				objInt = OnInternalFindObject(nOid);
				return objInt;
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep( (long) nOid );
		}

		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject objInt = null;
				// Same order as InternalFindObject, but the descent into the feeder type uses
				// InternalFindObjectDeep.
				if (OID_Long == nOid) 
				{
					return this;
				}

					if (_fieldFeederType != null)
					{
						if ( _fieldFeederType.OID_Long == nOid )
						{
							return _fieldFeederType;
						}
						objInt =((InternalIObject)_fieldFeederType).InternalFindObjectDeep(nOid);
						if (objInt != null) 
						{
							return objInt;
						}
					}

				objInt = OnInternalFindObjectDeep(nOid);
				return objInt;
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject( (long) nServerObjectId );
		}

		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// There is no self check here. Server object ids are matched only inside the
				// feeder type and the OnInternalFindServerObject hook.
				IObject objInt = null;

					if (_fieldFeederType != null)
					{
						objInt =((InternalIObject)_fieldFeederType).InternalFindServerObject(nServerObjectId);
						if (objInt != null) 
						{
							return objInt;
						}
					}

				objInt = OnInternalFindServerObject(nServerObjectId);
				return objInt;
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion // ImpementsRecursiveMethods InternalFindObja and InternalFindObjectDeep
		
		#region ImpementsRecursiveMethods InternalGetChildServerObjects and InternalGetChildSubObjects
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is incremented before descending, so children are reported one level
				// below the caller. For example, a call with 0 makes the feeder type see 1.
				// Resource feeder types are skipped.
				nHierarchyLevel++;
				
					if (_fieldFeederType != null)
					{
						if ( !_fieldFeederType.IsResourceObject ) ((InternalIObject)_fieldFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, giving pre-order. A feeder type that
				// is a resource or named object is neither added nor descended into.
				childObjects.Add(this);

					if (_fieldFeederType != null)
					{
						if ( !_fieldFeederType.IsResourceObject && !_fieldFeederType.IsNamedObject) ((InternalIObject)_fieldFeederType).InternalGetChildSubObjects(childObjects);
					}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion // ImpementsRecursiveMethods InternalGetChildServerObjects and InternalGetChildSubObjects

		#region ImpementsRecursiveMethods InternalIsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy( (long) nOid );
		}

		public override bool InternalIsReferencedInHierarchy(long nOid) 
		{
			try
			{
				// True if the OID is this object, the feeder type, or anything beneath the feeder
				// type. Otherwise the OnInternalIsReferencedInHierarchy hook decides.
				if (OID_Long == nOid) 
				{
					return true;
				}

					if (_fieldFeederType != null)
					{
						if ( _fieldFeederType.OID_Long == nOid )
						{
							return true;
						}
						if (((InternalIObject)_fieldFeederType).InternalIsReferencedInHierarchy( nOid )) 
						{
							return true;
						}
					}

				return OnInternalIsReferencedInHierarchy( nOid );
			}
			catch ( Exception ex )
			{
				Common.Proxy.Logging.Logger.DoLog("FeederInventoryData.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion // ImpementsRecursiveMethods InternalIsReferencedInHierarchy
		
		#endregion // Inherited/Common Methods
		#endregion		// Internal Methods (General)
	} // FeederInventoryData
} // Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
