/*
 * Keeps a client-side proxy of one carrier whose data lives on a remote service reached through an
 * ICarrier channel. Local fields cache three settings and a list of tray reserves, and LoadData
 * fills them from a data-contract Carrier. The public constructors create the object on the
 * service, and the property setters write to the service before changing the local copy and
 * recording the old value with RollbackManager. Changes to the reserve list go to the service
 * through the ListProxy event handlers, and incoming server notifications and IUndo.Undo update
 * the same fields. The find and traversal methods walk this object and its reserve list, then hand
 * off to the On… hooks of the partial class.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Sys;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;

	/// <summary>
	/// A Carrier is a visual object that shows a tray feeder's layout.  It contains one or more reserves, and is loaded onto one of the tray levels of the tower feeder (one level per carrier).
	/// </summary>
	[Serializable]
	public sealed partial class Carrier : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Fields

		/// <summary>
		/// Stays null until a constructor or the first LoadData creates it. Every find and
		/// traversal method below therefore checks it for null before use.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve> _fieldTrayReserves;
		/// <summary>
		/// Local copy of the server value. It is overwritten by LoadData, by update notifications
		/// and by Undo, and the setter changes it only after the service call has succeeded.
		/// </summary>
		private bool _fieldOmitLevel = false;
		/// <summary>
		/// Starts as Undefined until data is loaded. LoadData converts the contract's integer to
		/// this enum without checking its range, so any integer the service sends is stored as is.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType _fieldConveyorTrayLane = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType.Undefined;
		/// <summary>
		/// Same life cycle as the lane field: it starts as Undefined and is replaced from the
		/// contract's integer value on each load.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition _fieldConveyorTrayPositionRelativeToBoard = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition.Undefined;

		#endregion Fields
		#region Constructors
		#region Obsolete

		/// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Carrier(System.Nullable<System.Boolean> bOmitLevel, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType> objConveyorTrayLane, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition> objConveyorTrayPositionRelativeToBoard)
		{
			// The debug message is built only when debug logging is on. Its text is fixed and does
			// not contain the argument values.
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier(bOmitLevel,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorTrayLane,(DataContractBizTypes.ConveyorTrayPosition)(int)objConveyorTrayPositionRelativeToBoard)");

			// Creation runs inside the session's transaction scope. Commit is called only after
			// the retry loop ends, so an exception rethrown from the loop leaves the scope through
			// disposal without that call.
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Locals
				int retryNumber = 0;

				// Start of retry loop.
				while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
				{
					// Each pass either tries the creation call or forces an alive check. The loop
					// ends on success (break), when a non-communication exception is rethrown, or
					// when retryNumber reaches the session's MaxNumberOfRetryAttempts.
					try
					{
						// Check alive.
						if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
						{
							// retryNumber is passed by reference so the helper can move the
							// attempt count forward. The continue then restarts the loop and tests
							// the alive flag again without contacting the create operation.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

							continue;
						}

                        // Only arguments that have a value are copied into the contract. A null
                        // argument leaves that member at the contract's default, so the service
                        // decides its starting value. Enum values go over the wire as their
                        // integer value.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier();
						if (bOmitLevel.HasValue)
							initialData.OmitLevel = bOmitLevel.Value;
						if (objConveyorTrayLane.HasValue)
							initialData.ConveyorTrayLane_Int = (int)objConveyorTrayLane.Value;
						if (objConveyorTrayPositionRelativeToBoard.HasValue)
							initialData.ConveyorTrayPositionRelativeToBoard_Int = (int)objConveyorTrayPositionRelativeToBoard.Value;
						// Load the data.
						LoadData(GetChannel().CreateWithInitialData(initialData));
						// A completed round trip shows the service is reachable, so the session's
						// alive flag is set before the loop is left.
						SessionInstance.IsServiceAlive = true;
						// Leaves the loop so that the scope can be committed below.
						break;
					}
					catch (CommunicationException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any error other than a communication or socket error is not retried: it
						// is logged with the constructor's signature and rethrown, so construction
						// fails.
						Logger.DoLog("Carrier(bool? bOmitLevel,ProxyBizTypes.ConveyorLaneType? objConveyorTrayLane,ProxyBizTypes.ConveyorTrayPosition? objConveyorTrayPositionRelativeToBoard): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}

				} // End of retry loop.
				// Reached after the loop ends normally, whether it broke out after a successful
				// load or ran out of attempts.
				scope.Commit();
			}
			return;
		}

        /// <summary>
        /// Constructor used to specify a session
        /// </summary>
        public Carrier(System.Nullable<System.Boolean> bOmitLevel, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType> objConveyorTrayLane, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition> objConveyorTrayPositionRelativeToBoard, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same flow as the constructor above. Here base(session) supplies the session that
            // SessionInstance, the transaction scope and GetChannel use.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Carrier(bOmitLevel,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorTrayLane,(DataContractBizTypes.ConveyorTrayPosition)(int)objConveyorTrayPositionRelativeToBoard)");

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Locals
                int retryNumber = 0;

                // Start of retry loop.
                while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // A dead service that is not initializing costs an attempt here, and
                            // the loop goes round again.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);
                            continue;
                        }

                        // As above, lane and position are sent as integers, and only when they are
                        // supplied.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier();
                        if (bOmitLevel.HasValue)
                            initialData.OmitLevel = bOmitLevel.Value;
                        if (objConveyorTrayLane.HasValue)
                            initialData.ConveyorTrayLane_Int = (int)objConveyorTrayLane.Value;
                        if (objConveyorTrayPositionRelativeToBoard.HasValue)
                            initialData.ConveyorTrayPositionRelativeToBoard_Int = (int)objConveyorTrayPositionRelativeToBoard.Value;
                        // Load the data.
                        LoadData(GetChannel().CreateWithInitialData(initialData));
                        // Marks the session alive only after LoadData has taken in the created
                        // object.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        // Handle exception.
                        ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        // Handle exception.
                        ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Carrier(bool? bOmitLevel,ProxyBizTypes.ConveyorLaneType? objConveyorTrayLane,ProxyBizTypes.ConveyorTrayPosition? objConveyorTrayPositionRelativeToBoard, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        // The exception is rethrown after logging, so the caller sees the original
                        // error and no retry takes place.
                        throw;
                    }

                } // End of retry loop.
                // Commits the work done under this scope once the retry loop is finished.
                scope.Commit();
            }
            return;
        }
		#endregion Obsolete

        #region Public
        /// <summary>
        /// Partial constructor that sets the write only members.
        /// This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Carrier(System.Nullable<System.Boolean> bOmitLevel)
		{

			// Builds a carrier with only OmitLevel set. Lane and position keep the contract
			// defaults.
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier(bOmitLevel)");

			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Locals
				int retryNumber = 0;
				
				// Start of retry loop.
				while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
				{
					// Only IsServiceAlive is tested here, so a session that is still initializing
					// and not yet marked alive goes through ForceCheckAlive instead of trying the
					// call.
					try
					{
						// Check alive.
						if (! SessionInstance.IsServiceAlive)
						{
							// Counts the attempt through the ref parameter, then continues the
							// loop.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

							continue;
						}
                        // Only OmitLevel is copied, and only when the argument has a value.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier();
						if (bOmitLevel.HasValue)
							initialData.OmitLevel = bOmitLevel.Value;
						// Load the data.
						LoadData(GetChannel().CreateWithInitialData(initialData));
						// Leaves the loop after loading. This path does not itself set
						// IsServiceAlive.
						break;
					}
					catch (CommunicationException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Carrier(bool? bOmitLevel): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}

				} // End of retry loop.
				scope.Commit();
			}
			return;
		}

        /// <summary>
        /// Contructor to set the write only members, as well as specifying the session cache
        /// </summary>
        public Carrier(System.Nullable<System.Boolean> bOmitLevel, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Session-aware form of the OmitLevel-only constructor. Its alive test likewise looks
            // only at IsServiceAlive.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Carrier(bOmitLevel)");

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Locals
                int retryNumber = 0;

                // Start of retry loop.
                while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Check alive.
                        if (!SessionInstance.IsServiceAlive)
                        {
                            // The helper advances retryNumber, so repeated alive failures use up
                            // the attempt budget.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

                            continue;
                        }
                        // The contract starts from its defaults, and only OmitLevel is
                        // overwritten, when it is supplied.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier();
                        if (bOmitLevel.HasValue)
                            initialData.OmitLevel = bOmitLevel.Value;
                        // Load the data.
                        LoadData(GetChannel().CreateWithInitialData(initialData));
                        // Breaks out to commit the scope. The alive flag is left as it was.
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        // Handle exception.
                        ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        // Handle exception.
                        ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication errors end construction here, after they are logged.
                        Logger.DoLog("Carrier(bool? bOmitLevel, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                } // End of retry loop.
                // Commits the scope once the loop is done.
                scope.Commit();
            }
            return;
        }


        /// <summary>
        /// Runs after binary deserialization, when no constructor has run for this instance.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
            // Binds the instance to the session set aside for deserialization, before any cache
            // access that goes through _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
			
            // Only resource objects go into the session's static non-server cache, keyed by OID.
            // This matches what LoadData does at the end of a load.
            if(_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID, this);

			// Parent links are restored last, once the session and cache registration are in
			// place.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Obsolete: Default constructor.
        /// This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Carrier()
		{
			// Creates an empty carrier on the service with the default session. Unlike the
			// constructors that take arguments, it uses no transaction scope, and it returns from
			// inside the loop on success.
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier()");
			// Locals
			int retryNumber = 0;
			
			// Start of retry loop.
			while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
			{
				// The alive test, the retry counting and the error handling are the same as in the
				// constructors above. Create is called with no initial data.
				try
				{
					// Check alive.
					if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

						continue;
					}
					// Load the data.
					LoadData(GetChannel().Create());
					// Set only after LoadData returns, so a failing load does not mark the service
					// alive.
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex)
				{
					// Handle exception.
					ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					// Handle exception.
					ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Carrier(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			} // End of retry loop.
		}

        /// <summary>
        /// Session-aware form of the parameterless constructor: it creates on the service through
        /// the given session's channel, with no transaction scope.
        /// </summary>
        public Carrier(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Carrier()");
            // Locals
            int retryNumber = 0;

            // Start of retry loop.
            while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check alive.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Uses an attempt and loops again while the service is down and the
                        // session is not initializing.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

                        continue;
                    }
                    // Load the data.
                    LoadData(GetChannel().Create());
                    // A successful create and load marks the session alive and returns at once.
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ex)
                {
                    // Handle exception.
                    ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    // Handle exception.
                    ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Logs with this constructor's signature and rethrows, which aborts
                    // construction.
                    Logger.DoLog("Carrier(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }

            } // End of retry loop.
        }
        #endregion Public
        #region Internal
		/// <summary>
		/// Initial data constructor.
		/// </summary>  
		internal Carrier(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Builds a proxy from contract data the service has already returned. The parent is
			// set first, then the data is loaded, and only then is the instance registered in the
			// parent's sub-object cache.
			SetParent(parent, true, true);
			// Load the data.
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
        /// Associated data constructor.
		/// </summary>
		internal Carrier(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Same order as the initial data constructor, but with the second SetParent flag
			// false. The association id is stored after the load and used later by
			// OnUpdatedAssociation.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Create notification (sub-object) constructor.
		/// </summary>
		internal Carrier(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			// Builds a carrier that a create-sub-object notification announced. The base
			// constructor receives the notification, and the object type is then set explicitly.
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Carrier);
			// Any update notification carried with the create is applied to the scalar fields
			// before the reserve list exists. ProcessUpdateNotification touches only those fields
			// and the custom hook.
			if(notificationCreate.NotificationUpdate != (NotificationUpdate)null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			// The list is created empty, bound to the Carrier_m_spTrayReserves association, and
			// wired to the five handlers. From then on, changes a caller makes to the list are
			// forwarded to the service.
			_fieldTrayReserves = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Carrier_m_spTrayReserves, false, false);
			_fieldTrayReserves.ListAdding += OnTrayReservesAdding;
			_fieldTrayReserves.ListRemoving += OnTrayReservesRemoving;
			_fieldTrayReserves.ListClearing += OnTrayReservesClearing;
			_fieldTrayReserves.ListSwapping += OnTrayReservesSwapping;
			_fieldTrayReserves.ListMoving += OnTrayReservesMoving;

			// Marked loaded without any LoadData call. For a resource object, the guard in
			// LoadData will then skip later loads.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Empty constructor.
		/// </summary>
		internal Carrier(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Builds an empty carrier inside a parent with no server call and no data. Only the
			// list and its handlers are set up.
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Carrier);
			_fieldTrayReserves = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Carrier_m_spTrayReserves, false, false);
			_fieldTrayReserves.ListAdding += OnTrayReservesAdding;
			_fieldTrayReserves.ListRemoving += OnTrayReservesRemoving;
			_fieldTrayReserves.ListClearing += OnTrayReservesClearing;
			_fieldTrayReserves.ListSwapping += OnTrayReservesSwapping;
			_fieldTrayReserves.ListMoving += OnTrayReservesMoving;
			// The association id is stored before the object is marked loaded and registered with
			// the parent.
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Internal
		#endregion Constructors
		/// <summary>
		/// Entry point for loads that start from the base contract type. Data that is not a Carrier
		/// contract (including null) is ignored.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier d = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier;
			if (d != (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)null)
				LoadData(d);
		}

		/// <summary>
		/// Copies a Carrier contract into this proxy under LockObject, so concurrent loads and
		/// notifications cannot interleave with it. Constructors, Reload and LoadDataFromBase all
		/// come through here.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier data)
		{
			// Everything up to IsLoaded = true happens under the lock. If an exception escapes
			// partway, IsLoaded stays false.
			lock(LockObject)
			{
				// A resource object that is already loaded is never loaded again, so the data
				// passed in is discarded.
				if(IsLoaded && IsResourceObject)
					return;
				
				Logger.DoLog("Loading Carrier with OID: {0}", data.OID);
				// Cleared for the length of the load and set again only at the very end.
				IsLoaded = false;
				
				// Check for new oid.
				if (data.OID < 0)
				{
					// A negative OID is a temporary id. If the session has mapped it, the mapped
					// id replaces it in the contract itself. Example: data.OID = -5 with
					// MapOids[-5] = 1234 makes SetOid(1234); an unmapped -5 is kept.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// Set the oid.
				SetOid(data.OID);
				// Load base.
				base.LoadData(data);
				// Add to the cache.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// Scalar values come straight from the contract. The two enum casts accept any
				// integer without checking it.
				_fieldOmitLevel = data.OmitLevel;
				_fieldConveyorTrayLane = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)data.ConveyorTrayLane_Int;
				_fieldConveyorTrayPositionRelativeToBoard = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition)data.ConveyorTrayPositionRelativeToBoard_Int;
				
				// Load collections.
				if (_fieldTrayReserves == null)
				{
					// On the first load, a resource object gets a list with no association id and
					// no handlers, so its list changes are not forwarded to the service. Any other
					// object gets the associated list wired to the five handlers.
					if(IsResourceObject)
					{
						_fieldTrayReserves = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldTrayReserves = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Carrier_m_spTrayReserves, false, false);
						_fieldTrayReserves.ListAdding += OnTrayReservesAdding;
						_fieldTrayReserves.ListRemoving += OnTrayReservesRemoving;
						_fieldTrayReserves.ListClearing += OnTrayReservesClearing;
						_fieldTrayReserves.ListSwapping += OnTrayReservesSwapping;
						_fieldTrayReserves.ListMoving += OnTrayReservesMoving;
					}

					// A null reserve collection on first load leaves the new list empty.
					if (data.TrayReserves != null)
					{
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve d in data.TrayReserves)
						{
							// Each child is taken from the session cache or created as a
							// non-server object bound to this list and association.
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve child = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve,  Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve>(SessionInstance, d, _fieldTrayReserves, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Carrier_m_spTrayReserves, false);
							// AddInternal fills the list directly, without going through the
							// Adding handler, so loading does not send adds back to the service.
							_fieldTrayReserves.AddInternal(child, -1);
						}
					}
				}
				else
				{
					// On reload the existing list is brought into line with the contract. A null
					// collection clears it instead.
					if (data.TrayReserves != null)
					{
						Dictionary<int, TrayReserve> dictNewIndexes
							= CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve>(_fieldTrayReserves, data.TrayReserves);

						// Sync this collection
						List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve> objects
							= new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve>(data.TrayReserves.Count);
						// index counts positions in the contract collection so they can be matched
						// with the keys of dictNewIndexes.
						int index = 0;
						
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve d in data.TrayReserves)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve child = null;
							
							// Positions that CollectionHelper mapped to an existing proxy keep
							// that instance, which is refreshed in place. All other positions go
							// through the session's get-or-create lookup.
							if (dictNewIndexes.ContainsKey(index))
							{
								child = dictNewIndexes[index];
								child.LoadData(d);
							}
							else
							{
								child = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve>(SessionInstance, d, _fieldTrayReserves, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Carrier_m_spTrayReserves, false);
							}
							// objects ends up in the same order as data.TrayReserves, and it
							// becomes the list's new contents.
							objects.Add(child);
							index++;
						}
						// SyncInternal replaces the list's contents with the gathered objects and
						// does not go through the change handlers.
						_fieldTrayReserves.SyncInternal(objects);
					}
					else
					{
						// A null collection on reload empties the list internally, and no Clear
						// call is sent to the service.
						_fieldTrayReserves.ClearInternal();
					}
				}

				// Add to the static cache.
				if(IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				// The type is reset after every load, and OnLoadDataComplete gives the partial
				// class a chance to run its own steps. The object counts as loaded only after both
				// have finished.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Carrier);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#region Collection Change Events

		/// <summary>
		/// Forwards an add made through the list to the service by the item's OID. It runs once,
		/// with no retry loop, so a communication error reaches the code that changed the list.
		/// </summary>
		private int OnTrayReservesAdding(object sender, ListChangeArgs args)
		{
			int retryNumber = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Validate that the object instance belongs to this session, if it doesn't then clone it.
				ValidateObjectSessionInstances(args.Item);
				// ValidateObjectSessionInstances runs first, so the OID sent belongs to an
				// instance of this session.
				GetChannel().TrayReservesAdd(OID, ParentId, ServerObjectId, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve)(args.Item)).OID);
				scope.Commit();
			}
			// The handler always returns -1. ListProxy decides what that value means.
			return retryNumber;
		}

		/// <summary>
		/// Forwards a removal by position, not by OID.
		/// </summary>
		private int OnTrayReservesRemoving(object sender, ListChangeArgs args)
		{
			int retryNumber = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// The index comes from the current TrayReserves list, so the item must still be in
				// it when this runs. An item that is not found gives -1.
				GetChannel().TrayReservesRemove(OID, ParentId, ServerObjectId, TrayReserves.IndexOf((TrayReserve)(args.Item)));
				scope.Commit();
			}
			return retryNumber;
		}

		private int OnTrayReservesClearing(object sender, ListChangeArgs args)
		{
			int retryNumber = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Clears the collection on the service, keyed by this carrier's OID, ParentId and
				// ServerObjectId.
				GetChannel().TrayReservesClear(OID, ParentId, ServerObjectId);
				scope.Commit();
			}
			return retryNumber;
		}

		private int OnTrayReservesSwapping(object sender, ListChangeArgs args)
		{
			int retryNumber = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Value1 and Value2 from the event args are passed through unchanged as the two
				// positions to swap.
				GetChannel().TrayReservesSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				scope.Commit();
			}
			return retryNumber;
		}

		private int OnTrayReservesMoving(object sender, ListChangeArgs args)
		{
			int retryNumber = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Passes Value1 and Value2 through as the move's arguments. How they are read is
				// decided by the service.
				GetChannel().TrayReservesMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				scope.Commit();
			}
			return retryNumber;
		}
		#endregion Collection Change Events

		#region Reload Method

		/// <summary>
		/// Reload calls the proxy to check if a newer version of the object exists on the Server
		/// </summary>
		public override void Reload()
		{
			// Fetches the service's current contract for this carrier and runs it through
			// LoadData. For a resource object that is already loaded, LoadData discards it.
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier.Reload()");
			// Locals
			int retryNumber = 0;
			
			// Start of retry loop.
			while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Check alive.
					if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

						continue;
					}
					// The object is addressed by the triple (OID, ParentId, ServerObjectId), as in
					// every other call on the channel.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier returnValue = GetChannel().Reload(OID, ParentId, ServerObjectId);					
					LoadData(returnValue);
					// Marked alive only after the fetch and the load have both succeeded.
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex)
				{
					// Handle exception.
					ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					// Handle exception.
					ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					// Errors that are not about communication are logged and rethrown without
					// retry.
					Logger.DoLog("Carrier.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			} // End of retry loop.
		}
		#endregion Reload Method

		#region Properties

		/// <summary>
		/// A reserve is a 'pocket' or area where a component is picked up.  A TrayReserve encompasses all receptacles on a tray feeder (one level only).
		/// </summary>
		[Model(true)]
		[CollectionType("TrayReserve", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		#region Attributes
		
		[Documentation("A reserve is a 'pocket' or area where a component is picked up.  A TrayReserve encompasses all receptacles on a tray feeder (one level only).")]
		#endregion
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve> TrayReserves
		{
			// Returns the live ListProxy and never a copy. Changes a caller makes through it reach
			// the service through the handlers, unless the list was built for a resource object.
			get { return _fieldTrayReserves; }
		}

		/// <summary>
		/// Forces the optimizer not to setup components on this level.
		/// </summary>
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		#region Attributes
		[DefaultValue(false)]
		[Documentation("Forces the optimizer not to setup components on this level.")]
		#endregion
		public bool OmitLevel
		{
			get
			{
				return _fieldOmitLevel;
			}
			set
			{
				// Setting the current value again does nothing: no service call and no rollback
				// entry.
				if (_fieldOmitLevel.Equals(value))
					return;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Locals
					int retryNumber = 0;
					
					// Start of retry loop.
					while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check alive.
						    if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
						    {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

								continue;
							}
							// The service is updated first. If this throws, neither the rollback
							// log nor the field has been touched.
							GetChannel().set_OmitLevel(OID, ParentId, ServerObjectId, value);
							// Records the previous value under Carrier_OmitLevel before the field
							// changes, so Undo can restore it.
							RollbackManager.Set(_fieldOmitLevel, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Carrier_OmitLevel, this);
							// The local copy changes only after the service accepted the value.
							_fieldOmitLevel = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							// Handle exception.
							ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Handle exception.
							ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier:bool OmitLevel: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // End of retry loop.
					// Commits the scope after the loop, including when the loop ran out of
					// attempts.
					scope.Commit();
				}

				return;
			}

		}

		[Model(true)]
		#region Attributes
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType.Undefined)]
		[Documentation("The conveyor lane where the conveyor tray is located")]
		#endregion
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType ConveyorTrayLane
		{
			get
			{
				return _fieldConveyorTrayLane;
			}
			set
			{
				// An unchanged lane does nothing, so no service traffic or rollback entry is
				// produced.
				if (_fieldConveyorTrayLane.Equals(value))
					return;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Locals
					int retryNumber = 0;
					
					// Start of retry loop.
					while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check alive.
						    if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
						    {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

								continue;
							}
							// The enum is sent as its integer. The rollback entry is written after
							// the call and before the field update, as with OmitLevel.
							GetChannel().set_ConveyorTrayLane_Int(OID, ParentId, ServerObjectId, (int)value);
							RollbackManager.Set(_fieldConveyorTrayLane, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Carrier_ConveyorTrayLane, this);
							_fieldConveyorTrayLane = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							// Handle exception.
							ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Handle exception.
							ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier:ProxyBizTypes.ConveyorLaneType ConveyorTrayLane: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // End of retry loop.
					scope.Commit();
				}

				return;
			}

		}

		[Model(true)]
		#region Attributes
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition.Undefined)]
		[Documentation("Position of the tray on the conveyor relative to the board, in case the board and the tray are located on the same lane. In case the tray is presended on the other lane (only if a dual conveyor is configured) the position can be ignored.")]
		#endregion
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard
		{
			get
			{
				return _fieldConveyorTrayPositionRelativeToBoard;
			}
			set
			{
				// Skips every step when the value is unchanged.
				if (_fieldConveyorTrayPositionRelativeToBoard.Equals(value))
					return;
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					// Locals
					int retryNumber = 0;
					
					// Start of retry loop.
					while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check alive.
						    if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
						    {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

								continue;
							}
							// Sent as an integer. The old value goes to RollbackManager under
							// Carrier_ConveyorTrayPositionRelativeToBoard before it is
							// overwritten.
							GetChannel().set_ConveyorTrayPositionRelativeToBoard_Int(OID, ParentId, ServerObjectId, (int)value);
							RollbackManager.Set(_fieldConveyorTrayPositionRelativeToBoard, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard, this);
							_fieldConveyorTrayPositionRelativeToBoard = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							// Handle exception.
							ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Handle exception.
							ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Carrier:ProxyBizTypes.ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // End of retry loop.
					scope.Commit();
				}

				return;
			}

		}

		/// <summary>
		/// Gets the level of the carrier in a table.  Level tells you where in the tray feeder stack this carrier is.
		/// </summary>
		[Model(false)]
		public int Level
		{
			// Read from the service on every access and never cached.
			get
			{
				// Locals
				int returnValue = 0;
				// returnValue starts at 0. If the loop ends by running out of attempts without the
				// helper throwing, that 0 is what the getter returns.
				int retryNumber = 0;
				
				// Start of retry loop.
				while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check alive.
						if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

							continue;
						}
						// The level comes only from get_Level on the service.
						returnValue = GetChannel().get_Level(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Carrier:int Level: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}

				} // End of retry loop.
				return returnValue;
			}

		}

		[Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CarrierType CarrierType
		{
			// Read from the service on every access. A null contract from the service gives null.
			get
			{
				// Locals
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CarrierType returnValue = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType dataReturnValue = null;

				int retryNumber = 0;
				
				// Start of retry loop.
				while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check alive.
						if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

							continue;
						}
						// The service returns contract data, which is turned into a proxy below.
						dataReturnValue = GetChannel().get_CarrierTypeNi(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Carrier:ProxyBiz.CarrierType CarrierType: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}

				} // End of retry loop.
				// The carrier type is resolved as a non-server object with this carrier as its
				// parent, through the session's get-or-create lookup.
				if (dataReturnValue != (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)null)
					returnValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CarrierType>(SessionInstance, dataReturnValue, this, true);
				return returnValue;
			}

		}

		[Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table TableOwner
		{
			// Fetches the owning table on each access. A null contract from the service gives
			// null.
			get
			{
				// Locals
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table returnValue = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table dataReturnValue = null;

				int retryNumber = 0;
				
				// Start of retry loop.
				while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check alive.
						if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

							continue;
						}
						// Asks the service for the owning table as contract data.
						dataReturnValue = GetChannel().get_TableOwnerNi(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Handle exception.
						ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Carrier:ProxyBiz.Table TableOwner: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}

				} // End of retry loop.
				// The table is resolved as a server object, without a parent, unlike CarrierType.
				if (dataReturnValue != (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)null)
					returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table>(SessionInstance, dataReturnValue);
				return returnValue;
			}

		}

		#endregion

        #region Private
		#region Methods

		/// <summary>
		/// Reports the stored association id to the service, with the same alive check and retry
		/// rules as the other calls.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier.OnUpdatedAssociation()");
			// Locals
			int retryNumber = 0;

			// Start of retry loop.
			while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Check alive.
					if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryNumber);

						continue;
					}
					// _aid is sent as an integer. ServerObjectId is passed both as the first
					// argument and as the third.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex)
				{
					// Handle exception.
					ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					// Handle exception.
					ReliableChannelHelper.HandleCommunicationError(ref retryNumber, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Carrier.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			} // End of retry loop.
		}

		/// <summary>
		/// Fetches the channel from SessionManager on every call, keyed by the name "ICarrier" and
		/// this instance's session. Every server call in this class goes through it.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICarrier GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICarrier>("ICarrier", SessionInstance);
		}
		#endregion Methods

		/// <summary>
		/// Exposes the same ICarrier channel that GetChannel returns.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		#region Notification changes

		/// <summary>
		/// Sends a create-sub-object notification to the collection it names. Only the tray reserve
		/// association is handled here.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The integer association id is cast without a range check, so an unknown value goes
			// to the default branch.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int);
			switch (aid)
			{
				// The reserve list builds and inserts the new child itself.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Carrier_m_spTrayReserves:
				{
					_fieldTrayReserves.ProcessCreateNotification(notificationCreate);
					return;
				}
				default:
					// Every other association is left to the partial-class hook.
					OnCustomProcessCreateNotification(notificationCreate);
					return;
			}
		}

		/// <summary>
		/// The reserve list gets the first chance. The custom hook is asked only when the list
		/// reports that it did not handle the delete.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldTrayReserves.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet is handled on its own, and several properties can arrive in one
			// notification.
			foreach(NotificationUpdatePacket packet in notificationUpdate.Packets) 
			{
				int version = packet.Version;
				switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int))
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Carrier_OmitLevel:
						// SetVersionAndUpdate gets the packet's version and the field by
						// reference, so the base class decides whether the new value is applied.
						// NewValue is cast to the field's type.
						SetVersionAndUpdate<bool>(PropertyId.Carrier_OmitLevel, version, ref _fieldOmitLevel, (bool)(packet.NewValue));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Carrier_ConveyorTrayLane:
						SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType>(PropertyId.Carrier_ConveyorTrayLane, version, ref _fieldConveyorTrayLane, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)(packet.NewValue));
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard:
						SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition>(PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard, version, ref _fieldConveyorTrayPositionRelativeToBoard, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition)(packet.NewValue));
						break;
					// Property ids that are not one of the three scalar fields go to the custom
					// hook, one packet at a time.
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				} // End switch
			} // End foreach
		}
		#endregion Notification changes

		#region Find Methods

		/// <summary>
		/// Internal method that performs a breadth first search within the instance tree looking for an object with a given OID.
		/// This method examines only non server objects. For partial instances this may include "shadow instances".
		/// The method finds nested / contained objects, but does not perform a search across associations with other objects.
		/// </summary>
		/// <parram name="nOid">Object identifier.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Thin wrapper around InternalFindObject that adds logging. The finally block logs
			// either the type that was found or that nothing was found.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier[{1}]:FindObject({0})", nOid, OID);
			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Runs even when an exception is being rethrown. In that case returnValue is still
				// null.
				if (returnValue != null)
					Logger.DoLog("Carrier[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID);
				else
					Logger.DoLog("Carrier[{1}].FindObject({0}) did not find Object", nOid, OID);
			}
			return returnValue;
		}


		/// <summary>
		/// Internal method that performs a breadth first search within the instance tree looking for an object with a given OID.
		///  In most cases this method searches non server objects, but it is likley to include the assocation side of partial instances.
		///  The assocation side of partial instances essentially become "shadow instances" within a resource instance and as a result will be available to show in searches.
		/// </summary>
		/// <parram name="nOid">Object identifier.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Logging wrapper around InternalFindObjectDeep, with the same finally-based logging
			// as FindObject.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier[{1}]:FindObjectDeep({0})", nOid, OID);
			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
					Logger.DoLog("Carrier[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID);
				else
					Logger.DoLog("Carrier[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			}
			return returnValue;
		}

		#endregion Find Methods

		#region Get Child Methods

		/// <summary>
		/// Gets a list of server objects that are contained at or below the current object.
		/// Return list is sorted based on hierarchical levels.
		/// </summary>
		/// <parram name="bOnlyIncludeLoaded">determines if we only return server objects that are loaded.</param>
		/// <parram name="nHierarchyLevel">Current hierarchy level relative to calling object.</param>
		/// <parram name="dictServerObjects">Dictionary to put child server objects into.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the debug log and the try block, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
				throw new System.ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs how many entries the dictionary holds afterwards. That count includes any
				// entries the caller put in beforehand.
				Logger.DoLog("Carrier[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
			return;
		}

		/// <summary>
		/// Populates supplied list with non server sub-objects in the hierarchy below and including this object.
		/// </summary>
		/// <parram name="childObjects">List to populate with non server objects.</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// A null list is rejected before traversal starts.
			if (childObjects == null)
				throw new System.ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			return;
		}
		#endregion Get Child Methods

		#region FindServerObject
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Logging wrapper around InternalFindServerObject.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier[{1}]:FindServerObject({0})", nServerObjectId, OID);
			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
					Logger.DoLog("Carrier[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID);
				else
					Logger.DoLog("Carrier[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			}
			return returnValue;
		}
		#endregion

		#region IsReferencedInHierarchy
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Locals.
			bool returnValue = false;
			// Logging wrapper. The finally block logs the result, which stays false if an
			// exception is thrown.
			if (Logger.IsDebugEnabled) Logger.DoLog( "Starting Carrier[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("Carrier.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("Carrier[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID);
			}
			return returnValue;
		}
		#endregion
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty in the operation is read.
			UndoProperty up = operation[0];
			PropertyId propId = up.Id;
			object oldValue = up.Value;

			// Undo the property
			switch (propId)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Carrier_OmitLevel:
				{
					
					// Logs the current value and the value being restored before they are swapped.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldOmitLevel.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
					object tempValue = _fieldOmitLevel;
					// Restores the value RollbackManager recorded. Only the local field changes;
					// no service call is made here.
					_fieldOmitLevel = (bool)oldValue;
					oldValue = tempValue;
					break;
				}
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Carrier_ConveyorTrayLane:
				{
					
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldConveyorTrayLane + "] Orig Value = [" + oldValue + "].", "Undo");
					object tempValue = _fieldConveyorTrayLane;
					// The stored boxed value is cast back to the lane enum, so the recorded value
					// must be of that type.
					_fieldConveyorTrayLane = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)oldValue;
					oldValue = tempValue;
					break;
				}
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard:
				{
					
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldConveyorTrayPositionRelativeToBoard + "] Orig Value = [" + oldValue + "].", "Undo");
					object tempValue = _fieldConveyorTrayPositionRelativeToBoard;
					// The stored boxed value is cast back to the position enum and written
					// directly to the field.
					_fieldConveyorTrayPositionRelativeToBoard = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorTrayPosition)oldValue;
					oldValue = tempValue;
					break;
				}

				// Property ids that are not one of the three scalar fields are handed to the
				// custom undo hook.
				default:
					// Look further into custom code.
					oldValue = OnCustomUndo(propId, oldValue);
                    break;
				
			} // End switch

		}
		#region Internal Find Methods
		/// <summary>
        /// Internal method that performs a breadth first search within the instance tree looking for an object with a given OID.
		/// This method examines only non server objects. For partial instances this may include "shadow instances".
		/// The method finds nested / contained objects, but does not perform a search across associations with other objects.
		/// </summary>
		/// <parram name="nOid">Object identifier.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			// Checks this object first, then the reserve list's tree, then the list proxy's own
			// OID, and finally the custom hook. The first match found wins.
			try
			{
				// See if this instance is the requested one.
				if (OID == nOid)
				{
					return this;
				}

				// Test for property TrayReserves
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue;
				if(_fieldTrayReserves != null)
				{
					// Searches inside the list before comparing the list's own OID. The list is a
					// searchable object with its own OID.
					returnValue = ((InternalIObject)_fieldTrayReserves).InternalFindObject(nOid);
					if (returnValue != null)
						return returnValue;
					
					// Locate proxy oid.
					if(((IObject)_fieldTrayReserves).OID == nOid)
						return _fieldTrayReserves;
				}
				// Reached when neither this object nor the reserve list matched. The hook may also
				// return null.
				returnValue = OnInternalFindObject(nOid);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
        /// Internal method that performs a breadth first search within the instance tree looking for an object with a given OID.
		///  In most cases this method searches non server objects, but it is likley to include the assocation side of partial instances.
		///  The assocation side of partial instances essentially become "shadow instances" within a resource instance and as a result will be available to show in searches.
		/// </summary>
		/// <parram name="nOid">Object identifier.</param>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// Same order as InternalFindObject, but it calls InternalFindObjectDeep on the list,
			// so the search can reach shadow instances.
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
				// See if this instance is the requested one.
				if (OID == nOid)
				{
					return this;
				}

				// Test for property TrayReserves
				if(_fieldTrayReserves != null)
				{
					// A match anywhere inside the list is returned before the list's own OID is
					// compared.
					returnValue = ((InternalIObject)_fieldTrayReserves).InternalFindObjectDeep(nOid);
					if (returnValue != null)
						return returnValue;
					
					// Locate proxy oid.
					if(((IObject)_fieldTrayReserves).OID == nOid)
						return _fieldTrayReserves;
				}
				returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion Internal Find Methods

		#region InternalFindServerObject
		/// <summary>
        /// This method performs a depth first in the database form of the contained primary key.
        /// If the object contains another primary key it stops searching the tree at that point.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			// This object's own id is not compared. Only the reserve list is searched, and after
			// it the custom hook.
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
				// Check the contained collection.
				if(_fieldTrayReserves != null)
				{
					// The first hit from the list is returned at once, and the hook is not
					// consulted.
					returnValue = ((InternalIObject)_fieldTrayReserves).InternalFindServerObject(nServerObjectId);
					if (returnValue != null)
						return returnValue;
				}
				returnValue = OnInternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalFindServerObject

		#region InternalGetChildServerObjects
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before descending, so children are recorded one level below
				// the caller's value. For example, a call with 0 passes 1 to the list. A list
				// built for a resource object is not descended into.
				nHierarchyLevel++;
				
				// Check contained collections.
				if(_fieldTrayReserves != null && ! ((IObject)_fieldTrayReserves).IsResourceObject)
					((InternalIObject)_fieldTrayReserves).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				// The custom hook gets the raised level as well.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			return;
		}
		#endregion InternalGetChildServerObjects

		#region InternalGetChildSubObjects
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// This carrier is added before its children, so the list is filled parent first.
			// Reserve lists that are resource or named objects are not descended into.
			try
			{
				// Add this hierarchy.
				childObjects.Add(this);
				
				// Check contained collections.
				if(_fieldTrayReserves != null && ! ((IObject)_fieldTrayReserves).IsResourceObject && ! ((IObject)_fieldTrayReserves).IsNamedObject)
					((InternalIObject)_fieldTrayReserves).InternalGetChildSubObjects(childObjects);
				// The custom hook runs after the reserve subtree has been added.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Carrier.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			return;
		}
		#endregion InternalGetChildSubObjects

		#region InternalIsReferencedInHierarchy
		/// <summary>
		/// true as soon as this object, any object inside the reserve list, or the list itself has
		/// the OID. Otherwise the custom hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// See if this instance is the requested one.
				if (OID == nOid)
				{
					return true;
				}

				// Check contained collections.
				if(_fieldTrayReserves != null)
				{
					// The list's contents are checked before the list's own OID.
					if (((InternalIObject)_fieldTrayReserves).InternalIsReferencedInHierarchy(nOid))
						return true;
					
					// Locate proxy oid.
					if(((IObject)_fieldTrayReserves).OID == nOid)
						return true;
				}
				// The result of the custom hook is returned unchanged.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("Carrier.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalIsReferencedInHierarchy

        #endregion Private
	}
}
