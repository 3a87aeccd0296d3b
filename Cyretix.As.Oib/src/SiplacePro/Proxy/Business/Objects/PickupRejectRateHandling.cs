/*
 * Keeps a client-side copy of a server-held pickup reject rate configuration, made of an on/off
 * switch, a reference pickup count, warning and error thresholds and an operator-confirmation
 * flag, and mirrors changes to it over a service channel. The public constructors ask the server
 * to create the object, and Reload fetches it again; both pass the returned data through LoadData,
 * which resolves the OID, registers the object in the session's object cache and copies the five
 * values into fields. Each property setter sends the new value to the server first, inside a
 * TransactionScope and a retry loop. It then records the old value with RollbackManager and
 * updates the field, while IUndo.Undo swaps a recorded value back and ProcessUpdateNotification
 * applies values pushed by the server. Member access is serialized on LockObject, and
 * SessionInstance supplies the retry limit and the service-alive flag that every server call
 * checks.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Configuration settings for pickup reject rate handling.
	/// </summary>
	[Serializable]
	public sealed class PickupRejectRateHandling : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Backing field for Enabled; starts false, matching the DefaultValue attribute, until
		/// LoadData or a notification overwrites it.
		/// </summary>
		private bool   _fieldEnabled;
		/// <summary>
		/// Starts at 500 to match DefaultValue(500) on the property, so an object built by the
		/// association-id constructor, which never calls LoadData, reports this value.
		/// </summary>
		private int    _fieldPickupCountReferenceQuantity= 500;
		/// <summary>
		/// Starts at 10 to match DefaultValue(10); replaced by data.WarningThreshold in LoadData or
		/// by an update packet.
		/// </summary>
		private int    _fieldWarningThreshold= 10;
		/// <summary>
		/// Starts at 25 to match DefaultValue(25); with the defaults, the error threshold lies
		/// above the warning threshold (25 against 10).
		/// </summary>
		private int    _fieldErrorThreshold= 25;
		/// <summary>
		/// Backing field for ConfirmRejectRateErrorByLineOperator; false until loaded or changed.
		/// </summary>
		private bool   _fieldConfirmRejectRateErrorByLineOperator;

		#endregion // Fields

		#region ISerializable

		/// <summary>
		/// Is called when object has been deserialized.
		/// </summary>
		/// <param name="sender">The sender.</param>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Binds the object to the session that is initializing deserialization, because the
			// deserialized object carries no live session of its own.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// The session can still be null here, so the cache registration is skipped rather than
			// dereferencing it; only resource objects go into the static non-server cache, the
			// same rule LoadData applies.
			if (_session != null && IsResourceObject)
			{
				// Registers the object under its long OID so that later cache lookups return this
				// deserialized instance.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are restored only after the session and cache entries exist.
			SetParentsAfterDeserialization();
		}
		#endregion // ISerializable

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PickupRejectRateHandling"/> class.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PickupRejectRateHandling(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PickupRejectRateHandling()
		{
			// The check on IsDebugEnabled avoids building the log call when debug logging is off.
			if( Common.Proxy.Logging.Logger.IsDebugEnabled ) Common.Proxy.Logging.Logger.DoLog( "Starting PickupRejectRateHandling()" );

			// Counts failed attempts; the ReliableChannelHelper calls receive it by reference, so
			// they can advance it toward SessionInstance.MaxNumberOfRetryAttempts and end the
			// loop.
			int retryCount = 0;
			// Holds LockObject for the whole create sequence; LoadData locks the same object
			// again, which C# lock allows on the same thread.
			lock( LockObject )
			{
				// If the attempts run out without success, the loop ends and the constructor
				// returns without having loaded any server data.
				while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						// A service marked as not alive is probed first, unless the session is
						// still initializing; in that case the create call is attempted anyway.
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							// Probes the connection instead of calling Create, and can update
							// retryCount; the loop then tries again.
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
						}
						else
						{
							// Asks the server to create the object and loads the returned data
							// contract, which sets the OID, the cache entries and the field
							// values.
							LoadData( GetChannel().Create() );
							// A successful round trip marks the service alive again, so the next
							// server call in this session skips the probe.
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch( CommunicationException ce )
					{
						// Communication and socket failures go to the retry helper with the
						// current count; any other exception type is logged and rethrown below.
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, ce, SessionInstance );
					}
					catch( SocketException se )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, se, SessionInstance );
					}
					catch(System.Exception ex)
					{
						// Unexpected errors end construction at once: the exception is logged at
						// error level and rethrown unchanged, with no retry.
						Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex );
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PickupRejectRateHandling"/> class.
		/// </summary>
		/// <param name="session">The session to be used.</param>
		public PickupRejectRateHandling(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			if( Common.Proxy.Logging.Logger.IsDebugEnabled ) Common.Proxy.Logging.Logger.DoLog( "Starting PickupRejectRateHandling()" );

			// Follows the same retry pattern as the parameterless constructor, but against the
			// session passed to the base constructor.
			int retryCount = 0;
			lock( LockObject )
			{
				while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						// The session-alive and initializing checks decide between probing and
						// calling Create, as in the parameterless constructor.
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
						}
						else
						{
							// Create is called on the channel of the passed session, so with
							// several sessions the object is created on that session's server.
							LoadData( GetChannel().Create() );
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch( CommunicationException ce )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, ce, SessionInstance );
					}
					catch( SocketException se )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, se, SessionInstance );
					}
					catch( System.Exception ex )
					{
						Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex );
						throw;
					}
				}
			}
		}
		/// <summary>
		/// Builds the proxy from data already received from the server, for example as part of a
		/// parent object; nothing is sent back to the server.
		/// </summary>
		internal PickupRejectRateHandling( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupRejectRateHandling data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Passes true to SetParent, while every other internal constructor passes false.
			SetParent(parent, true);
			LoadData( data );
			// Cache registration under the parent happens last, after LoadData has set the OID it
			// depends on.
			AddToServerObjectSubObjectCache( parent );
		}
		/// <summary>
		/// Same as the data constructor, but also stores the association id that links this object
		/// to its parent; OnUpdatedAssociation later sends it to the server.
		/// </summary>
		internal PickupRejectRateHandling(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupRejectRateHandling data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false);
			LoadData( data );
			// Assigned after LoadData, so the association id is stored whether or not LoadData
			// returned early for an already loaded resource object.
			_aid = aid;
			AddToServerObjectSubObjectCache( parent );
		}
		/// <summary>
		/// Builds the proxy from a create-subobject notification; the base constructor receives the
		/// notification, and field values come only from an embedded update, if there is one.
		/// </summary>
		internal PickupRejectRateHandling(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false);
			// The object type is set directly because LoadData, which normally sets it, is not
			// called on this path.
			UpdateObjectType( Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PickupRejectRateHandling );

			// A create notification without an update leaves the fields at their declared defaults
			// (false, 500, 10, 25, false).
			if( notificationCreate.NotificationUpdate != null )
			{
				ProcessUpdateNotification( notificationCreate.NotificationUpdate );
			}

			// Marked loaded only after any update packets have been applied, so readers that check
			// IsLoaded see the final values.
			IsLoaded = true;
			AddToServerObjectSubObjectCache( parent );
		}
		/// <summary>
		/// Creates an empty proxy for a known association; no server call and no LoadData, so the
		/// fields keep their declared defaults.
		/// </summary>
		internal PickupRejectRateHandling(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false);
			UpdateObjectType( Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PickupRejectRateHandling );
			// Association id stored before the object is marked loaded and cached.
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache( parent );
		}
		#endregion // Constructors
		
		#region Deserialization Method

		/// <summary>
		/// Lets base-class code load this object from a general data contract without knowing its
		/// concrete type.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The 'as' cast yields null both for a null argument and for a contract of another
			// type.
			var local = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupRejectRateHandling;

			// A null or mismatched contract is ignored without an error, leaving the current state
			// unchanged.
			if (local != null)
			{
				LoadData(local);
			}
		}

        #endregion // Deserialization Method

        #region LoadData
        /// <summary>
        /// Copies a server data contract into this proxy and registers the proxy in the session
        /// caches; every server load path in the document ends here.
        /// </summary>
        internal void LoadData( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupRejectRateHandling data )
		{
			// Loading runs under LockObject, so setters and other loads on this object cannot
			// interleave with a half-copied state.
			lock( LockObject )
			{
				//we don't want to load a resource object if it was previously loaded 
				if( IsLoaded && IsResourceObject )
				{
					// For a resource object that is already loaded this is a no-op, so Reload does
					// not change its fields either.
					return;
				}

				// This log call is not guarded by IsDebugEnabled, so it runs on every load that
				// gets past the early return.
				Common.Proxy.Logging.Logger.DoLog( "Loading PickupRejectRateHandling with OID: {0}", data.OID_Long );

				// IsLoaded stays false while the copy runs; if any step below throws, the object
				// is left marked not loaded.
				IsLoaded = false;

				// check if oid needs mapping
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID that has an entry in MapOids is replaced in the contract
					// itself before use; for example, if MapOids maps -3 to 1042, data.OID_Long
					// becomes 1042 and the object is set and cached under 1042. A negative OID
					// without an entry is kept as it is.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID must be set before the cache calls below, because they are keyed by
				// OID_Long.
				SetOid( data.OID_Long );

				// Base-class data is loaded before this type's own fields are copied.
				base.LoadData( data );

				// add to ObjectCache
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// The five values are copied directly from the contract; no range check against
				// the RangeValue attributes is made here.
				_fieldEnabled = data.Enabled;
				_fieldPickupCountReferenceQuantity = data.PickupCountReferenceQuantity;
				_fieldWarningThreshold = data.WarningThreshold;
				_fieldErrorThreshold = data.ErrorThreshold;
				_fieldConfirmRejectRateErrorByLineOperator = data.ConfirmRejectRateErrorByLineOperator;

				// Resource objects are also put in the static non-server cache, the same rule
				// OnDeserialization uses.
				if (IsResourceObject)
				{
					// Placed after the field copy, so the cached object already holds the loaded
					// values.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// Sets the object type on every load path, including data loaded through
				// LoadDataFromBase.
				UpdateObjectType(ObjectType.PickupRejectRateHandling);

				// The completion hook receives the same contract after all fields are set and
				// before IsLoaded becomes true.
				OnLoadDataComplete( data );

				// Set last, so it is true only after a full load.
				IsLoaded = true;
			}

		}

		/// <summary>
		/// Reloads this object from the server.
		/// </summary>
		public override void Reload()
		{
			// Fetches the current server state and reloads the fields, using the same retry loop
			// as the constructors.
			if( Common.Proxy.Logging.Logger.IsDebugEnabled ) Common.Proxy.Logging.Logger.DoLog( "Starting PickupRejectRateHandling.Reload()" );

			// Starts a fresh attempt count for each Reload call.
			int retryCount = 0;
			// The lock is held across retries, so other calls on this object wait until the reload
			// finishes or gives up.
			lock( LockObject )
			{
				while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						// As in the constructors, a dead service is probed first unless the
						// session is initializing.
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
						}
						else
						{
							// The server object is addressed by three ids: this object's OID, the
							// parent's id and the server object id.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupRejectRateHandling sdo = GetChannel().Reload_Long( OID_Long, ParentId_Long, ServerObjectId );
							// Goes through LoadData, so the OID mapping and caching rules apply
							// again; a loaded resource object is not updated.
							LoadData( sdo );
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch( CommunicationException ce )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, ce, SessionInstance );
					}
					catch( SocketException se )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, se, SessionInstance );
					}
					catch( System.Exception ex )
					{
						Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex );
						throw;
					}
				}
			}
		}

		#endregion // LoadData
		#region Properties

		#region Enabled
		/// <summary>
		/// Switches the individual pickup reject rate warning and error thresholds on and off.
		/// </summary>
		[DefaultValue( false )]
		[Documentation( "Switches the individual pickup reject rate warning and error thresholds on and off." )]
		[PropertyStereoType( PropertyType.Primitive )]
		[Model( true )]
		public bool Enabled
		{
			get
			{
				return _fieldEnabled;
			}
			set
			{
				// An unchanged value returns at once, with no server call, no transaction and no
				// rollback entry.
				if( _fieldEnabled.Equals(value) )
				{
					return; // unchanged, return
				}

				// The server call and the rollback record share one transaction scope; Commit runs
				// only when the code gets past the retry loop without an exception.
				using( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					// Attempts are counted per setter call; the helpers advance the count by
					// reference.
					int retryCount = 0;
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								// Same liveness rule as elsewhere: probe a dead service unless the
								// session is initializing.
								if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
								}
								else
								{
									// The server is updated before anything local changes; if this
									// call throws, the field and the rollback log are left as they
									// were.
									GetChannel().set_Enabled_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									// Receives the old value with its PropertyId and this object;
									// IUndo.Undo below switches on the same PropertyId values.
									RollbackManager.Set( _fieldEnabled, PropertyId.PickupRejectRateHandling_Enabled, this );
									// The field changes only after both the server call and the
									// rollback record have succeeded.
									_fieldEnabled = value;
									SessionInstance.IsServiceAlive = true;
									// Leaves the retry loop but stays inside the transaction
									// scope, so Commit follows.
									break;
								}
							}
							catch( CommunicationException ce )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, ce, SessionInstance );
							}
							catch( SocketException se )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, se, SessionInstance );
							}
							catch( System.Exception ex )
							{
								Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling:bool Enabled: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					// Also reached when the attempts run out without success; in that case the
					// field still holds the old value.
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region PickupCountReferenceQuantity
		/// <summary>
		/// Overall count of component pickups, which is used as base for counting the reject errors.
		/// </summary>
		[DefaultValue( 500 )]
		[RangeValue( 1, int.MaxValue )]
		[Documentation( "Overall count of component pickups, which is used as base for counting the reject errors." )]
		[PropertyStereoType( PropertyType.Primitive )]
		[Model( true )]
		public int PickupCountReferenceQuantity
		{
			get
			{
				return _fieldPickupCountReferenceQuantity;
			}
			set
			{
				if( _fieldPickupCountReferenceQuantity.Equals(value) )
				{
					return; // unchanged, return
				}

				using( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					int retryCount = 0;
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
								}
								else
								{
									// Sends the new reference quantity, for example 1000 instead
									// of 500, to the server before changing anything locally.
									GetChannel().set_PickupCountReferenceQuantity_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									// The old quantity is logged under the
									// PickupCountReferenceQuantity property id, so an undo can
									// restore the same field.
									RollbackManager.Set( _fieldPickupCountReferenceQuantity, PropertyId.PickupRejectRateHandling_PickupCountReferenceQuantity, this );
									_fieldPickupCountReferenceQuantity = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( CommunicationException ce )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, ce, SessionInstance );
							}
							catch( SocketException se )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, se, SessionInstance );
							}
							catch( System.Exception ex )
							{
								Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling:int PickupCountReferenceQuantity: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region WarningThreshold
		/// <summary>
		/// Count of rejected pickups based on the pickup count reference quantity by when a warning is issued at the station.
		/// </summary>
		[DefaultValue( 10 )]
		[RangeValue( 1, 10000 )]
		[Documentation( "Count of rejected pickups based on the pickup count reference quantity by when a warning is issued at the station." )]
		[PropertyStereoType( PropertyType.Primitive )]
		[Model( true )]
		public int WarningThreshold
		{
			get
			{
				return _fieldWarningThreshold;
			}
			set
			{
				if( _fieldWarningThreshold.Equals(value) )
				{
					return; // unchanged, return
				}

				using( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					int retryCount = 0;
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
								}
								else
								{
									// The warning threshold goes to the server first; if the call
									// throws, _fieldWarningThreshold is unchanged.
									GetChannel().set_WarningThreshold_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									// Records the previous warning threshold under its own
									// property id before the field is overwritten.
									RollbackManager.Set( _fieldWarningThreshold, PropertyId.PickupRejectRateHandling_WarningThreshold, this );
									_fieldWarningThreshold = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( CommunicationException ce )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, ce, SessionInstance );
							}
							catch( SocketException se )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, se, SessionInstance );
							}
							catch( System.Exception ex )
							{
								Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling:int WarningThreshold: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region ErrorThreshold
		/// <summary>
		/// Count of rejected pickups based on the pickup count reference quantity by when an error is issued at the station
		/// </summary>
		[DefaultValue( 25 )]
		[RangeValue( 1, 10000 )]
		[Documentation( "Count of rejected pickups based on the pickup count reference quantity by when an error is issued at the station" )]
		[PropertyStereoType( PropertyType.Primitive )]
		[Model( true )]
		public int ErrorThreshold
		{
			get
			{
				return _fieldErrorThreshold;
			}
			set
			{
				if( _fieldErrorThreshold.Equals(value) )
				{
					return; // unchanged, return
				}

				using( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					int retryCount = 0;
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
								}
								else
								{
									// The error threshold is sent to the server on its own; no
									// check against WarningThreshold is made here.
									GetChannel().set_ErrorThreshold_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									// Records the previous error threshold under its own property
									// id before the field is overwritten.
									RollbackManager.Set( _fieldErrorThreshold, PropertyId.PickupRejectRateHandling_ErrorThreshold, this );
									_fieldErrorThreshold = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( CommunicationException ce )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, ce, SessionInstance );
							}
							catch( SocketException se )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, se, SessionInstance );
							}
							catch( System.Exception ex )
							{
								Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling:int ErrorThreshold: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion

		#region ConfirmRejectRateErrorByLineOperator
		/// <summary>
		/// In case this option is activated the line operator has to confirm the reject rate errors at the station.
		/// </summary>
		[DefaultValue( false )]
		[Documentation( "In case this option is activated the line operator has to confirm the reject rate errors at the station." )]
		[PropertyStereoType( PropertyType.Primitive )]
		[Model( true )]
		public bool ConfirmRejectRateErrorByLineOperator
		{
			get
			{
				return _fieldConfirmRejectRateErrorByLineOperator;
			}
			set
			{
				if( _fieldConfirmRejectRateErrorByLineOperator.Equals(value) )
				{
					return; // unchanged, return
				}

				using( TransactionScope transactionScope = new TransactionScope( SessionInstance ) )
				{
					int retryCount = 0;
					lock( LockObject )
					{
						while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
						{
							try
							{
								if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
								{
									ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
								}
								else
								{
									// The confirmation flag follows the same order: server call,
									// then rollback record, then field.
									GetChannel().set_ConfirmRejectRateErrorByLineOperator_Long( OID_Long, ParentId_Long, ServerObjectId, value );
									RollbackManager.Set( _fieldConfirmRejectRateErrorByLineOperator, PropertyId.PickupRejectRateHandling_ConfirmRejectRateErrorByLineOperator, this );
									_fieldConfirmRejectRateErrorByLineOperator = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch( CommunicationException ce )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, ce, SessionInstance );
							}
							catch( SocketException se )
							{
								ReliableChannelHelper.HandleCommunicationError( ref retryCount, se, SessionInstance );
							}
							catch( System.Exception ex )
							{
								Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling:bool ConfirmRejectRateErrorByLineOperator: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex );
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
		#endregion


		#endregion Properties
		#region UpdatedAssociation

		/// <summary>
		/// Is called if the association to this object has changed.
		/// </summary>
	    protected override void OnUpdatedAssociation()
		{
			// Tells the server that this object's association has changed, sending the stored
			// association id, with the same retry and liveness handling as the other server calls.
			if( Common.Proxy.Logging.Logger.IsDebugEnabled ) Common.Proxy.Logging.Logger.DoLog( "Starting PickupRejectRateHandling.OnUpdatedAssociation()" );

			int retryCount = 0;
			lock( LockObject )
			{
				while( retryCount < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
						if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
						{
							ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref retryCount );
						}
						else
						{
							// _aid is sent as its integer value; objects built without an
							// association id send whatever _aid holds from elsewhere.
							GetChannel().AssociationChanged_Int_Long( ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid );
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch( CommunicationException ce )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, ce, SessionInstance );
					}
					catch( SocketException se )
					{
						ReliableChannelHelper.HandleCommunicationError( ref retryCount, se, SessionInstance );
					}
					catch( System.Exception ex )
					{
						Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex );
						throw;
					}
				}
			}
		}


        /// <summary>
        /// Asks SessionManager for the channel registered under this interface name for this
        /// object's session; the channel is fetched on each call and not kept in a field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPickupRejectRateHandling GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPickupRejectRateHandling>("IPickupRejectRateHandling", SessionInstance);
        }


        /// <summary>
        /// Exposes the same channel through IProxy, so callers reach it without knowing this type's
        /// interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion


        #region ProcessNotifications
        internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate )
		{
			// No association id is handled here; every create notification goes to the custom
			// hook.
			switch( (AssociationId) notificationCreate.AID_Int )
			{
			default:
				OnCustomProcessCreateNotification( notificationCreate );
				break;
			}
		}
		internal override bool ProcessDeleteSubObjectNotification( Int64 nDeleteSubObjectOid )
		{
			// Delete handling is passed on whole to the custom hook, and its result is returned.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		internal override void ProcessUpdateNotification( NotificationUpdate notificationUpdate )
		{
			// Packets are applied in the order they arrive; several packets can change fields in
			// one notification.
			foreach( NotificationUpdatePacket packet in notificationUpdate.Packets )
			{
				// The packet version is passed with each field update.
				int vers = packet.Version;
				switch( (PropertyId) packet.PropertyId_Int )
				{
				case PropertyId.PickupRejectRateHandling_Enabled:
					// SetVersionAndUpdate receives the field by reference, so it can write the new
					// value directly; the unboxing casts throw InvalidCastException if NewValue
					// holds another type.
					SetVersionAndUpdate( PropertyId.PickupRejectRateHandling_Enabled, vers, ref _fieldEnabled, (bool) packet.NewValue );
					break;
				
				case PropertyId.PickupRejectRateHandling_PickupCountReferenceQuantity:
					// NewValue must be a boxed int here; a long or string value would fail the
					// cast.
					SetVersionAndUpdate( PropertyId.PickupRejectRateHandling_PickupCountReferenceQuantity, vers, ref _fieldPickupCountReferenceQuantity, (int) packet.NewValue );
					break;
				
				case PropertyId.PickupRejectRateHandling_WarningThreshold:
					SetVersionAndUpdate( PropertyId.PickupRejectRateHandling_WarningThreshold, vers, ref _fieldWarningThreshold, (int) packet.NewValue );
					break;
				
				case PropertyId.PickupRejectRateHandling_ErrorThreshold:
					SetVersionAndUpdate( PropertyId.PickupRejectRateHandling_ErrorThreshold, vers, ref _fieldErrorThreshold, (int) packet.NewValue );
					break;
				
				case PropertyId.PickupRejectRateHandling_ConfirmRejectRateErrorByLineOperator:
					SetVersionAndUpdate( PropertyId.PickupRejectRateHandling_ConfirmRejectRateErrorByLineOperator, vers, ref _fieldConfirmRejectRateErrorByLineOperator, (bool) packet.NewValue );
					break;
				
				default:
					// Property ids this type does not know are passed to the custom hook instead
					// of being dropped.
					OnCustomProcessUpdateNotification( packet );
					break;
				}
			}
		}
        #endregion


        #region Find object members
        #region FindObject
        /// <summary>
        /// Finds a local child object with the specified oid.
        /// </summary>
        /// <param name="nOid">The oid of the object to find.</param>
        /// <returns>
        /// <b>null</b> if no such object exists, otherwise the object found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject( Int32 nOid)
        {
            // Widening Int32 to Int64 keeps every value, so both overloads find the same objects.
            return FindObject((Int64)nOid);
        }
	    /// <summary>
	    /// Wraps InternalFindObject with logging; the result comes from the internal method.
	    /// </summary>
	    public override IObject FindObject( Int64 nOid)
	    {
            // Starts as null so the finally block can tell a hit from a miss, even when the search
            // throws.
            IObject retObject = null; 
	        if( Common.Proxy.Logging.Logger.IsDebugEnabled ) Common.Proxy.Logging.Logger.DoLog( "Starting PickupRejectRateHandling[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                // Returns this object if the OID matches, otherwise whatever the subclass hook
                // finds.
                retObject = InternalFindObject(nOid);
                return retObject;
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This result log runs after every call, found or not and even after an exception,
                // and does not check IsDebugEnabled.
                if( retObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        #endregion


        #region FindObjectDeep
        /// <summary>
        /// Finds a child object with the specified oid.
        /// </summary>
        /// <param name="nOid">The oid of the object to find.</param>
        /// <returns>
        /// <b>null</b> if no such object exists, otherwise the object found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep( Int32 nOid)
        {
            // Widens the id and calls the Int64 overload.
            return FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Wraps InternalFindObjectDeep with the same logging pattern as FindObject.
        /// </summary>
        public override IObject FindObjectDeep( Int64 nOid)
        {
            IObject retObject = null;
            if( Common.Proxy.Logging.Logger.IsDebugEnabled ) Common.Proxy.Logging.Logger.DoLog( "Starting PickupRejectRateHandling[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                // Checks this object's OID first, then asks the deep-search hook.
                retObject = InternalFindObjectDeep(nOid);
                return retObject;
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if( retObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        #endregion


        #region GetChildServerObjects
        /// <summary>
        /// Recursively collects all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only include currently loaded objects.</param>
        /// <param name="nHierarchyLevel">Hierarchy level of this object loads to be found.</param>
        /// <param name="dictServerObjects">The dictionary of child server objects to be appended to.</param>
        /// <exception cref="ArgumentNullException">Thrown if <b>dictServerObjects</b> is <b>null</b>.</exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary< ServerObjectBase, int > dictServerObjects)
        {
            // Checked before anything else, because the finally block below reads
            // dictServerObjects.Count and would fail on null.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

	        if( Common.Proxy.Logging.Logger.IsDebugEnabled ) Common.Proxy.Logging.Logger.DoLog( "Starting PickupRejectRateHandling[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                // Passes the level through unchanged; InternalGetChildServerObjects raises it by
                // one before calling the hook.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs how many entries the dictionary holds after the call, including entries
                // that were there before it.
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        #endregion
        #region GetChildSubObjects
        /// <summary>
        /// Recursively collects all child sub objects.
        /// </summary>
        /// <param name="childObjects">List of child objects to be appended to.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected here, before InternalGetChildSubObjects tries to add to it.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // Leaves this object and its sub objects appended to the caller's list.
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region FindServerObject
        /// <summary>
        /// Finds a local child object with the specified oid.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the object to find.</param>
        /// <returns><b>null</b> if no such object exists, otherwise the object found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            // Widens the id and calls the Int64 overload.
            return FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Wraps InternalFindServerObject with logging of hit or miss.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject retObject = null;
	        if( Common.Proxy.Logging.Logger.IsDebugEnabled ) Common.Proxy.Logging.Logger.DoLog( "Starting PickupRejectRateHandling[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                // Unlike FindObject, this object's own id is not compared; the search goes
                // straight to the hook.
                retObject = InternalFindServerObject(nServerObjectId);
                return retObject;
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if( retObject != null)
                {
                    Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }   
        }
        #endregion

	    #region Is Referenced In Hierarchy
		/// <summary>
		/// Determines whether the object with the passed OID is referenced by this object.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns><c>true</c> if the object with the passed OID is referenced; otherwise, <c>false</c>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy( Int32 nOid )
		{
			// Widens the OID and calls the Int64 overload.
			return IsReferencedInHierarchy( (Int64) nOid );
		}
		/// <summary>
		/// Wraps InternalIsReferencedInHierarchy and logs the result in every case.
		/// </summary>
		public override bool IsReferencedInHierarchy( Int64 nOid )
		{
			bool retState = false; 
	        if( Common.Proxy.Logging.Logger.IsDebugEnabled ) Common.Proxy.Logging.Logger.DoLog( "Starting PickupRejectRateHandling[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                // True when the OID is this object's own or the hook reports a reference.
                retState = InternalIsReferencedInHierarchy(nOid);
                return retState;
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally              
            {
                // Logs retState, which is still false if the internal call threw.
                Common.Proxy.Logging.Logger.DoLog( "PickupRejectRateHandling[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retState, OID_Long);
            }
	    }

		#endregion // Is Referenced In Hierarchy

        #endregion // Find object members

        #region UNDO

        /// <summary>
        /// Restores one property from an undo operation, switching on the same PropertyId values
        /// that the setters pass to RollbackManager.Set.
        /// </summary>
        void IUndo.Undo( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation )
		{
			// Reads only the first entry of the operation; any further entries are not read here.
			var undoProperty = operation[ 0 ];
			var propertyId   = undoProperty.Id;
			var origValue    = undoProperty.Value;
			// Known ids swap the field with the recorded value; unknown ids go to OnCustomUndo.
			switch (propertyId)
			{
			case PropertyId.PickupRejectRateHandling_Enabled:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + ((Int64)OID_Long).ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldEnabled.ToString() + "] Orig Value = [" + origValue +"].", "Undo" );
				// The current value is held in a temporary before the field is overwritten with
				// the recorded one.
				var tmpEnabled = _fieldEnabled;
				// Unboxing cast: the recorded value must be a boxed bool, or InvalidCastException
				// is thrown and the field keeps its value.
				_fieldEnabled = (bool) origValue;
				origValue = tmpEnabled;
				break;

			case PropertyId.PickupRejectRateHandling_PickupCountReferenceQuantity:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + ((Int64)OID_Long).ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPickupCountReferenceQuantity.ToString() + "] Orig Value = [" + origValue +"].", "Undo" );
				var tmpPickupCountReferenceQuantity = _fieldPickupCountReferenceQuantity;
				_fieldPickupCountReferenceQuantity = (int) origValue;
				origValue = tmpPickupCountReferenceQuantity;
				break;

			case PropertyId.PickupRejectRateHandling_WarningThreshold:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + ((Int64)OID_Long).ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldWarningThreshold.ToString() + "] Orig Value = [" + origValue +"].", "Undo" );
				var tmpWarningThreshold = _fieldWarningThreshold;
				_fieldWarningThreshold = (int) origValue;
				origValue = tmpWarningThreshold;
				break;

			case PropertyId.PickupRejectRateHandling_ErrorThreshold:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + ((Int64)OID_Long).ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldErrorThreshold.ToString() + "] Orig Value = [" + origValue +"].", "Undo" );
				var tmpErrorThreshold = _fieldErrorThreshold;
				_fieldErrorThreshold = (int) origValue;
				origValue = tmpErrorThreshold;
				break;

			case PropertyId.PickupRejectRateHandling_ConfirmRejectRateErrorByLineOperator:
				Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + ((Int64)OID_Long).ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldConfirmRejectRateErrorByLineOperator.ToString() + "] Orig Value = [" + origValue +"].", "Undo" );
				var tmpConfirmRejectRateErrorByLineOperator = _fieldConfirmRejectRateErrorByLineOperator;
				_fieldConfirmRejectRateErrorByLineOperator = (bool) origValue;
				origValue = tmpConfirmRejectRateErrorByLineOperator;
				break;

			default:
				// Properties not declared in this type are handled by the custom undo hook.
				origValue = OnCustomUndo( propertyId, origValue );
				break;
			}
		}
	    #endregion // UNDO
        #region Internal Find members
    
        #region InternalFindObject
        /// <summary>
        /// Finds a local child object with the specified oid.
        /// </summary>
        /// <param name="nOid">The oid of the object to find.</param>
        /// <returns>
        /// <b>null</b> if no such object exists, otherwise the object found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject( Int32 nOid)
        {
            // Widens the OID and calls the Int64 overload.
            return InternalFindObject((Int64)nOid);
        }
	    /// <summary>
	    /// Answers the search without logging; the public FindObject adds the logging.
	    /// </summary>
	    public override IObject InternalFindObject( Int64 nOid)
	    {
		    try
		    {
                // A match on this object's own OID ends the search before any child is checked.
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Otherwise the hook decides; it can return null when nothing matches.
                return OnInternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion


        #region InternalFindObjectDeep
        /// <summary>
        /// Finds a child object with the specified oid.
        /// </summary>
        /// <param name="nOid">The oid of the object to find.</param>
        /// <returns>
        /// <b>null</b> if no such object exists, otherwise the object found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep( Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Deep variant: the self-check is the same, and the search then goes to the deep hook.
        /// </summary>
        public override IObject InternalFindObjectDeep( Int64 nOid)
        {
            try
            {
                // A matching OID returns this object, without calling the deep hook.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion


        #region InternalGetChildServerObjects
        /// <summary>
        /// Recursively collects all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only include currently loaded objects.</param>
        /// <param name="nHierarchyLevel">Hierarchy level of this object loads to be found.</param>
        /// <param name="dictServerObjects">The dictionary of child server objects to be appended to.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Raises the level before calling the hook, so children are collected one level
                // deeper; a call with level 0 reaches the hook with 1.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region InternalGetChildSubObjects
        /// <summary>
        /// Recursively collects all child sub objects.
        /// </summary>
        /// <param name="childObjects">List of child objects to be appended to.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list starts with the object
                // itself.
                childObjects.Add(this);
                // The hook appends any sub objects after this object.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject
        /// <summary>
        /// Finds a local child object with the specified oid.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the object to find.</param>
        /// <returns><b>null</b> if no such object exists, otherwise the object found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Lookup by server object id goes to the hook alone; a miss depends on what the hook
        /// returns.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion


		#region Internal Is Referenced In Hierarchy
		/// <summary>
		/// Determines whether the object with the passed OID is referenced by this object.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns><c>true</c> if the object with the passed OID is referenced; otherwise, <c>false</c>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy( Int32 nOid )
		{
			return InternalIsReferencedInHierarchy( (Int64) nOid );
		}
		public override Boolean InternalIsReferencedInHierarchy( Int64 nOid )
		{
			try
			{
                // An OID equal to this object's own counts as referenced.
                if (OID_Long == nOid)
                {
                    return true;
                }
                // Otherwise the subclass hook decides whether the OID is referenced further down.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("PickupRejectRateHandling.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

		#endregion // Internal Is Referenced In Hierarchy
		#endregion // Internal Find members

	}
}
