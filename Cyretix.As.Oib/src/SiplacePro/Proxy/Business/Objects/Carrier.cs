using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using CommBase = Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using System.ServiceModel;
using System.Net.Sockets;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable()]
	public sealed class Carrier : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		/// <summary>
		/// Null until a constructor or LoadData builds it. Except for resource objects built in
		/// LoadData, its Adding, Removing, Clearing, Swapping and Moving events are wired to the
		/// OnTrayReserves* handlers, so each edit is sent to the service.
		/// </summary>
		private ProxyArch.Collections.ListProxy<TrayReserve> _fieldTrayReserves;
		/// <summary>
		/// Written only by LoadData, the OmitLevel setter after a successful service call, update
		/// notifications and Undo.
		/// </summary>
		private Boolean _fieldOmitLevel;
		/// <summary>
		/// Held as the enum here but read from and sent to the service as an int through the
		/// contract's _Int member and the setter's (int) cast.
		/// </summary>
		private ProxyBizTypes.ConveyorLaneType _fieldConveyorTrayLane;
		/// <summary>
		/// Same enum-versus-int handling as the lane field: LoadData casts
		/// ConveyorTrayPositionRelativeToBoard_Int in, and the setter casts the value back to int.
		/// </summary>
		private ProxyBizTypes.ConveyorTrayPosition _fieldConveyorTrayPositionRelativeToBoard;

#region Constructors

		/// <summary>
		/// Creates the object on the service, seeded with whichever arguments are non-null. With no
		/// session argument, SessionInstance is whatever the base class's parameterless constructor
		/// sets up.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Carrier(System.Nullable<Boolean> bOmitLevel
			, System.Nullable<ProxyBizTypes.ConveyorLaneType> objConveyorTrayLane
			, System.Nullable<ProxyBizTypes.ConveyorTrayPosition> objConveyorTrayPositionRelativeToBoard)
		{
			// The start message is built only when debug logging is on; the error log in the catch
			// below runs at any level.
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier(bOmitLevel,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorTrayLane,(DataContractBizTypes.ConveyorTrayPosition)(int)objConveyorTrayPositionRelativeToBoard)");
			}
			// Commit below is reached only when no exception leaves the block, so a rethrown error
			// disposes the scope without committing it.
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Shared with ForceCheckAlive and HandleCommunicationError by ref; nothing in this
				// method increments it, so it moves only through those calls.
				int nRetryNumber = 0;
				DataContracts.Business.Objects.Carrier dataObject = new DataContracts.Business.Objects.Carrier();

				// A null argument leaves the field at the new contract object's default. Example:
				// (true, null, null) sends OmitLevel true and leaves lane and position unchanged.
				if (bOmitLevel != null)
				{
					dataObject.OmitLevel = (Boolean)bOmitLevel;
				}
				if (objConveyorTrayLane != null)
				{
					// The contract carries enums as ints, so the nullable enum is cast after the
					// null check; casting a null value would throw.
					dataObject.ConveyorTrayLane_Int = (int)objConveyorTrayLane;
				}
				if (objConveyorTrayPositionRelativeToBoard != null)
				{
					dataObject.ConveyorTrayPositionRelativeToBoard_Int = (int)objConveyorTrayPositionRelativeToBoard;
				}
				// Holding LockObject for the whole loop keeps other calls on this object from
				// running during retries.
				lock (LockObject)
				{
					// Ends either on the break after a successful create or when the counter,
					// advanced only inside the helpers, reaches MaxNumberOfRetryAttempts. In the
					// second case it exits without throwing and the scope below still commits.
					while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{ 
						try
						{
							// A liveness check is forced only when the service is flagged dead and
							// the session is not initializing; during initialization the create is
							// attempted even when the flag is false.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
							}
							else
							{
								// Call in the data service to create the new object.
								LoadData(GetChannel().CreateWithInitialData(dataObject));
								// Set only after CreateWithInitialData and LoadData both return,
								// so later calls skip ForceCheckAlive.
								SessionInstance.IsServiceAlive = true;
								// Leaving here is the only way out of the loop before the counter
								// limit.
								break;
							}
						}
						catch (CommunicationException comEx)
						{
							// Communication failures are not rethrown; the helper gets the counter
							// by ref and the loop tries again.
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
						}
						catch (SocketException sEx)
						{
							// Socket errors take the same retry path as communication errors.
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception is logged at error level and rethrown unchanged,
							// so it leaves through the using block without reaching Commit.
							CommBase.Logger.DoLog("Carrier(bool? bOmitLevel,ProxyBizTypes.ConveyorLaneType? objConveyorTrayLane,ProxyBizTypes.ConveyorTrayPosition? objConveyorTrayPositionRelativeToBoard): Got exception!", CommBase.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// Reached after success or after the retry limit runs out; in both cases the scope
				// is committed.
				scope.Commit();
			}
		}


		/// <summary>
		/// Same create sequence as the obsolete overload, but base(session) binds the object to the
		/// given session, so SessionInstance, the lock, the channel and the transaction scope all
		/// use it.
		/// </summary>
		public Carrier(System.Nullable<Boolean> bOmitLevel
			, System.Nullable<ProxyBizTypes.ConveyorLaneType> objConveyorTrayLane
			, System.Nullable<ProxyBizTypes.ConveyorTrayPosition> objConveyorTrayPositionRelativeToBoard
			, ProxyArch.Objects.Session session)
			: base(session)
		{
			// Logs the same start text as the obsolete overload, so the two constructors cannot be
			// told apart in the debug log.
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier(bOmitLevel,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorTrayLane,(DataContractBizTypes.ConveyorTrayPosition)(int)objConveyorTrayPositionRelativeToBoard)");
			}
			// Uses the session passed to base(session), which has already run before this line.
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int nRetryNumber = 0;
				DataContracts.Business.Objects.Carrier dataObject = new DataContracts.Business.Objects.Carrier();

				if (bOmitLevel != null)
				{
					dataObject.OmitLevel = (Boolean)bOmitLevel;
				}
				if (objConveyorTrayLane != null)
				{
					dataObject.ConveyorTrayLane_Int = (int)objConveyorTrayLane;
				}
				if (objConveyorTrayPositionRelativeToBoard != null)
				{
					dataObject.ConveyorTrayPositionRelativeToBoard_Int = (int)objConveyorTrayPositionRelativeToBoard;
				}
				lock (LockObject)
				{
					// The limit is read from the passed-in session on every pass.
					while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{ 
						try
						{
							// Same test as in the other three-argument overload: the initializing
							// state skips the forced check.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
							}
							else
							{
								// Call in the data service to create the new object.
								LoadData(GetChannel().CreateWithInitialData(dataObject));
								// Marks the passed session alive only after the created data has
								// been loaded into this object.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException comEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
						}
						catch (SocketException sEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
						}
						catch (Exception ex)
						{
							// The log text names this overload so errors from the two variants can
							// be told apart.
							CommBase.Logger.DoLog("Carrier(bool? bOmitLevel,ProxyBizTypes.ConveyorLaneType? objConveyorTrayLane,ProxyBizTypes.ConveyorTrayPosition? objConveyorTrayPositionRelativeToBoard, ProxyArch.Session session): Got exception!", CommBase.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// Commits even when the loop ended because the retry counter ran out.
				scope.Commit();
			}
		}
		
		/// <summary>
		/// Seeds only OmitLevel. Unlike the three-argument overloads, the check below ignores
		/// IsInitializing and a successful create does not set IsServiceAlive.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Carrier(System.Nullable<Boolean> bOmitLevel)
		{
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier(bOmitLevel)");
			}
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Advanced only through the ref parameters of the helper calls below.
				int nRetryNumber = 0;
				DataContracts.Business.Objects.Carrier dataObject = new DataContracts.Business.Objects.Carrier();

				// A null flag sends the contract's default OmitLevel.
				if (bOmitLevel != null)
				{
					dataObject.OmitLevel = (Boolean)bOmitLevel;
				}
				lock (LockObject)
				{
					while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{ 
						try
						{
							// No IsInitializing test here: a session flagged not alive always goes
							// through ForceCheckAlive first, even while initializing.
							if (!SessionInstance.IsServiceAlive)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
							}
							else
							{
								// Call in the data service to create the new object.
								LoadData(GetChannel().CreateWithInitialData(dataObject));
								// The alive flag is left as it was; whatever ForceCheckAlive did
								// is all that set it.
								break;
							}
						}
						catch (CommunicationException comEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
						}
						catch (SocketException sEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
						}
						catch (Exception ex)
						{
							CommBase.Logger.DoLog("Carrier(bool? bOmitLevel): Got exception!", CommBase.Logger.LogLevel.Error, ex);
							// Rethrown after logging, skipping Commit.
							throw;
						}
					}
				}
				// Reached on success or after the retries are used up.
				scope.Commit();
			}
		}


		/// <summary>
		/// Session-bound form of the single-flag constructor, with the same alive-flag behaviour as
		/// the obsolete one.
		/// </summary>
		public Carrier(System.Nullable<Boolean> bOmitLevel, ProxyArch.Objects.Session session)
			: base(session)
		{
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier(bOmitLevel)");
			}
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Retry counter for this create only.
				int nRetryNumber = 0;
				DataContracts.Business.Objects.Carrier dataObject = new DataContracts.Business.Objects.Carrier();

				if (bOmitLevel != null)
				{
					dataObject.OmitLevel = (Boolean)bOmitLevel;
				}
				lock (LockObject)
				{
					while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
					{ 
						try
						{
							// Tests only IsServiceAlive, as in the obsolete single-flag overload.
							if (!SessionInstance.IsServiceAlive)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
							}
							else
							{
								// Call in the data service to create the new object.
								LoadData(GetChannel().CreateWithInitialData(dataObject));
								// No IsServiceAlive update before leaving, unlike the
								// three-argument overloads.
								break;
							}
						}
						catch (CommunicationException comEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
						}
						catch (SocketException sEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
						}
						catch (Exception ex)
						{
							// Logged with this overload's signature, then rethrown.
							CommBase.Logger.DoLog("Carrier(bool? bOmitLevel, ProxyArch.Session session): Got exception!", CommBase.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// Commits whether the loop ended by success or by exhausting the counter.
				scope.Commit();
			}
		}
	
	// IDeserializationCallback
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Runs after the serializer has rebuilt the fields. The object gets the session that
			// Session.InitializingSessionForDeserialization returns before anything uses
			// SessionInstance.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, keyed by OID_Long, and
			// only if a session was actually assigned.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			// Parent links are restored last, after the session and cache entry are in place.
			SetParentsAfterDeserialization();
		}


		/// <summary>
		/// Creates an empty object on the service with Create(). Unlike the seeded overloads, there
		/// is no transaction scope around the call.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Carrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Carrier()
		{
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier()");
			}
			// Advanced only by the helper calls; if it reaches the limit the constructor returns
			// with nothing loaded and no exception.
			int nRetryNumber = 0;
			lock (LockObject)
			{
				while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
				{ 
					try
					{
						// Skips the forced check while the session is initializing.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
						}
						else
						{
							// Call in the data service to create the new object.
							LoadData(GetChannel().Create());
							// Set only after the created contract has been loaded.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException comEx)
					{
						// Retries communication failures through the helper.
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
					}
					catch (SocketException sEx)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
					}
					catch (Exception ex)
					{
						// Non-communication errors are logged and rethrown out of the constructor.
						CommBase.Logger.DoLog("Carrier(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}


		/// <summary>
		/// Session-bound form of the parameterless create, with the same retry loop and no
		/// transaction scope.
		/// </summary>
		public Carrier(ProxyArch.Objects.Session session)
			: base(session)
		{
			if(CommBase.Logger.IsDebugEnabled)
			{
				// Logs the same text as the parameterless overload; only the error message at the
				// end names the session variant.
				CommBase.Logger.DoLog("Starting Carrier()");
			}
			int nRetryNumber = 0;
			lock (LockObject)
			{
				while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
				{ 
					try
					{
						// Skips the forced check while the passed session is initializing.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
						}
						else
						{
							// Call in the data service to create the new object.
							LoadData(GetChannel().Create());
							// Marks the session alive after the service returned and LoadData
							// finished.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException comEx)
					{
						// Communication failures consume attempts through the helper instead of
						// propagating.
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
					}
					catch (SocketException sEx)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
					}
					catch (Exception ex)
					{
						CommBase.Logger.DoLog("Carrier(ProxyArch.Session session): Got exception!", CommBase.Logger.LogLevel.Error, ex);
						// Rethrows after logging, so the caller gets no half-made object.
						throw;
					}
				}
			}
		}

		// This constructor is for the framework ONLY and should not be used by
		// external programmers.  It creates a new LOCAL object from the given data.
		internal Carrier(DataContracts.Business.Objects.Carrier data
, ProxyArch.Interfaces.IObject parent
			, ProxyArch.Objects.Session session)
			: base(session)
		{
			// Perform the initial assignment of the parent.
			SetParent(parent, true, true);
			// Runs after SetParent, so the parent assignment is already in place while the
			// contract is loaded, and before the object is added to the parent's sub-object cache.
			LoadData(data);
			// Registers with the parent's cache only after the OID has been set by LoadData.
			AddToServerObjectSubObjectCache(parent);
		}

		// This constructor is for the framework ONLY and should not be used by
		// external programmers.  It creates a new LOCAL object from the given data.
		internal Carrier(DataContracts.Business.Objects.Carrier data
, ProxyArch.Interfaces.IObject parent
			, ProxyBiz.Types.AssociationId aid
			, ProxyArch.Objects.Session session)
			: base(session)
		{
			// Perform the initial assignment of the parent.
			SetParent(parent, false, true);
			// Same order as the constructor above, with false as SetParent's first flag.
			LoadData(data);
			// The association id is stored after loading; OnUpdatedAssociation later sends it to
			// the service as an int.
			_aid = aid;
			// Cached under the parent once both OID and association id are set.
			AddToServerObjectSubObjectCache(parent);
		}

		// This constructor is for the framework ONLY and should not be used by
		// external programmers.  It creates a new LOCAL object from the notification.
		internal Carrier(ProxyArch.Interfaces.IObject parent
				, DataContracts.Architecture.Notifications.NotificationCreateSubObject notificationCreate
				, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
		{
			// Perform the initial assignment of the parent.
			SetParent(parent, false, true);
			// Sets the type before any update packets are applied, since no LoadData call runs in
			// this constructor to set it.
			UpdateObjectType(ProxyBiz.Types.ObjectType.Carrier);

			// The update part is optional; without it the fields keep their defaults from the base
			// constructor and the class.
			if (notificationCreate.NotificationUpdate != null)
			{
				// Apply update notification as well as create
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Setup the _fieldTrayReserves property for objects.  The owner was just created, so
			// we don't need to go to the server to see if there are any yet.
			
			_fieldTrayReserves = new ProxyArch.Collections.ListProxy<TrayReserve>(this.SessionInstance, this,
				ProxyBiz.Types.AssociationId.Carrier_m_spTrayReserves, false, false);

			// Add handlers for all modifier methods on the child collection.
			_fieldTrayReserves.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesAdding);
			// Each handler sends the change to the service inside a transaction scope before the
			// list applies it locally.
			_fieldTrayReserves.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesRemoving);
			_fieldTrayReserves.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesClearing);
			_fieldTrayReserves.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesSwapping);
			_fieldTrayReserves.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesMoving);
			
			// Set the loaded flag
			IsLoaded = true;
			// Last step, once the collection exists and IsLoaded is true.
			AddToServerObjectSubObjectCache(parent);
		}


		// This constructor is for the framework ONLY and should not be used by
		// external programmers.
		internal Carrier(ProxyArch.Interfaces.IObject parent, ProxyBiz.Types.AssociationId aid,
					ProxyArch.Objects.Session session)
			: base(session)
		{
			// Builds a local object with no contract data: scalar fields keep their type defaults
			// and the child list starts empty.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyBiz.Types.ObjectType.Carrier);

			// Carries the TrayReserves association id, so edits to this list reach the service
			// through the handlers below.
			_fieldTrayReserves = new ProxyArch.Collections.ListProxy<TrayReserve>(this.SessionInstance, this,
				ProxyBiz.Types.AssociationId.Carrier_m_spTrayReserves, false, false);
			
			// Add handlers for all modifier methods on the child collection.
			_fieldTrayReserves.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesAdding);
			_fieldTrayReserves.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesRemoving);
			_fieldTrayReserves.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesClearing);
			_fieldTrayReserves.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesSwapping);
			_fieldTrayReserves.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesMoving);
			
			// Stored before IsLoaded is set and before the cache registration, so both see the
			// final association id.
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		// This function is for the framework ONLY and should not be used by external
		// programmers.
		internal override void LoadDataFromBase(DataContracts.Architecture.BaseClasses.ObjectBase data)
		{
			// Any contract of another type yields null here and the call does nothing.
			DataContracts.Business.Objects.Carrier dataObject = data as DataContracts.Business.Objects.Carrier;
			// Casting both sides to object forces a reference comparison, so an overloaded == on
			// the contract type is not used.
			if ((object)dataObject != (object)null)
			{
				LoadData(dataObject);
			}
		}

		// This function is for the framework ONLY and should not be used by external
		// programmers.  It sets all the fields of this object from the data object.
		internal void LoadData(DataContracts.Business.Objects.Carrier data)
		{
			// Shares LockObject with the remote calls, which already hold it when they call
			// LoadData; the lock is entered again by the same thread.
			lock (LockObject)
			{
				// A resource object that is already loaded ignores further loads, including those
				// from Reload.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// Logged at the logger's default level on every load, not only under debug.
				CommBase.Logger.DoLog("Loading Carrier with OID: {0}", data.OID_Long);

				// Stays false until the end, so a load that throws leaves the object marked as not
				// loaded.
				IsLoaded = false;
				// A negative OID that the session has a mapping for is replaced, and the contract
				// itself is changed. Example: OID -5 with MapOids[-5] = 1200 sets 1200 on both the
				// contract and this object.
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID is set before base.LoadData and the cache call, both of which use or key
				// on OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				// Registered under the OID that may have just been mapped.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				
				// Update the values of the object
				_fieldOmitLevel = data.OmitLevel;
				// An int-to-enum cast does no range check, so a number outside the enum's defined
				// members is stored as is.
				_fieldConveyorTrayLane = (ProxyBiz.Business.Types.ConveyorLaneType)data.ConveyorTrayLane_Int;
				_fieldConveyorTrayPositionRelativeToBoard = (ProxyBiz.Business.Types.ConveyorTrayPosition)data.ConveyorTrayPositionRelativeToBoard_Int;

				// Deal with any child objects that already exist in this object's cache.
				if (_fieldTrayReserves == null)
				{
					// Check if this object is a resource object and whether the child collection
					// should be a resource collection.
					if (IsResourceObject)
					{
						// The resource branch builds the list without the association id and
						// attaches no handlers, so local edits are not sent to the service.
						_fieldTrayReserves = new ProxyArch.Collections.ListProxy<TrayReserve>(this.SessionInstance, this,
							false, false);
					}
					else /* an undo object */
					{
						// For non-resource objects the association id and handlers are attached,
						// as in the notification constructors.
						_fieldTrayReserves = new ProxyArch.Collections.ListProxy<TrayReserve>(this.SessionInstance, this,
							ProxyBiz.Types.AssociationId.Carrier_m_spTrayReserves, false, false);
						
						// Add handlers for all modifier methods on the child collection.
						_fieldTrayReserves.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesAdding);
						_fieldTrayReserves.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesRemoving);
						_fieldTrayReserves.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesClearing);
						_fieldTrayReserves.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesSwapping);
						_fieldTrayReserves.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnTrayReservesMoving);
					}

					// With a null contract list on the first load, the list is left empty.
					if(data.TrayReserves != null)
					{
						// Create the child objects for the collection.
						foreach (DataContracts.Business.Objects.TrayReserve trayReserves in data.TrayReserves)
						{
							// Children are added in contract order; GetOrCreateNonserver gets each
							// child with this list as parent.
							TrayReserve newObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.Business.Objects.TrayReserve, TrayReserve>(SessionInstance, trayReserves, this._fieldTrayReserves,
								ProxyBiz.Types.AssociationId.Carrier_m_spTrayReserves, false);
							// Applied straight to the collection while it is being built from the
							// contract.
							_fieldTrayReserves.AddInternal(newObject);
						}
					}
				}
				else if (data.TrayReserves != null)
				{
					// Get the existing child indexes and objects.
					Dictionary<long, TrayReserve> childObjectsOld = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects
						<DataContracts.Business.Objects.TrayReserve, TrayReserve>(_fieldTrayReserves, data.TrayReserves);

					// Create a list that will be given to the list sync function.
					List<TrayReserve> listTrayReserves = new List<TrayReserve>(data.TrayReserves.Count);

					// Now that the data has been loaded, assign the references in the primary object.
					int count = 0;
					// Reused each pass; it holds either a reloaded old instance or a newly
					// obtained one.
					TrayReserve newObject = null;
					foreach (DataContracts.Business.Objects.TrayReserve trayReserves in data.TrayReserves)
					{
						// The dictionary is keyed by position in the incoming contract list.
						// Example: keys 0 and 2 with four incoming entries reload the old objects
						// at 0 and 2 and obtain new ones for 1 and 3.
						if (childObjectsOld.ContainsKey(count))
						{
							// Get older instance and load new data into it
							newObject = childObjectsOld[count];
							// Reusing the instance keeps references callers already hold to that
							// child.
							newObject.LoadData(trayReserves);
						}
						else
						{
							// Positions without a reusable instance go through the same helper as
							// the first load.
							newObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.Business.Objects.TrayReserve, TrayReserve>(SessionInstance, trayReserves, this._fieldTrayReserves,
								ProxyBiz.Types.AssociationId.Carrier_m_spTrayReserves, false);
						}
						
						// Add it to the list.
						listTrayReserves.Add(newObject);
						// Matches the dictionary's positional keys on the next pass.
						count++;
					}

					// Let the list sync itself...
					_fieldTrayReserves.SyncInternal(listTrayReserves);
				}
				else
				{
					// A contract without a child list empties an existing collection rather than
					// leaving stale children.
					_fieldTrayReserves.ClearInternal();
				}
				
				// Resource objects also go into the static cache; the newly-created cache entry
				// above applies to every object.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
				
				// Finally, update object type in case derived class.
				UpdateObjectType(ProxyBiz.Types.ObjectType.Carrier);
				// The completion hook runs before IsLoaded becomes true, so it still sees the
				// object as loading.
				OnLoadDataComplete(data);
				// Set only when every step above completed without an exception.
				IsLoaded = true;
			}
		}

		#endregion

		// Called when the server says that we need to reload this object's data
		public override void Reload()
		{
			// Fetches fresh data by OID, parent id and server object id, then loads it into this
			// instance under the same retry loop.
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier.Reload()");
			}

			// Once this reaches the session limit, Reload returns without error and the fields
			// stay as they were.
			int nRetryNumber = 0;
			lock (LockObject)
			{
				while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
				{ 
					try
					{
						// The forced check is skipped while the session initializes, as in most
						// other remote calls.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
						}
						else
						{
							// This will always call the data service because it reads the actual data value.
							DataContracts.Business.Objects.Carrier data = GetChannel().Reload_Long(this.OID_Long, ParentId_Long, ServerObjectId);
							// For a resource object that is already loaded, LoadData returns at
							// once, so the fetched data is not applied.
							LoadData(data);
							// Marked alive only after the fetch and load both succeed.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException comEx)
					{
						// Communication failures are retried through the helper.
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
					}
					catch (SocketException sEx)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
					}
					catch (Exception ex)
					{
						CommBase.Logger.DoLog("Carrier.Reload(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
						// Other errors are rethrown after logging.
						throw;
					}
				}
			}
		}

		#region Child Collection Modifiers

		#region Child Modifiers: TrayReserves

		// Called just prior to adding an object to the m_spTrayReserves collection.
		private long OnTrayReservesAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			// Never changed, so every handler in this region returns -1.
			long newOid = -1;
			// These handlers have no retry loop: a failed service call throws out of the scope
			// without Commit and the list change does not complete.
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Checks the added item's session against this object's before anything is sent.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					// We already know the new object has been created, so we send
					// the OID.
					GetChannel().TrayReservesAdd_Long(this.OID_Long, ParentId_Long, ServerObjectId, ((TrayReserve)args.Item).OID_Long);
				}
				// Committed only after the add call returned.
				scope.Commit();

			}
			return newOid;
		}

		// Called just prior to removing an object from the TrayReserves collection.
		private long OnTrayReservesRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			// Constant -1 result, as in the other handlers.
			long newOid = -1;
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// The index is read from TrayReserves before the item is removed, which is the
					// position the service receives.
					GetChannel().TrayReservesRemove_Long(this.OID_Long, ParentId_Long, ServerObjectId, TrayReserves.IndexOf((TrayReserve)args.Item));
				}
				// Committed only if the remove call returned normally.
				scope.Commit();
			}
			return newOid;
		}

		// Called just prior to clearing the TrayReserves collection.
		private long OnTrayReservesClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			// Constant -1 result.
			long newOid = -1;
            // No arguments are needed; the service clears the whole list by owner identity.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                lock (LockObject)
			    {
    				// Sent before the local list is cleared.
    				GetChannel().TrayReservesClear_Long(this.OID_Long, ParentId_Long, ServerObjectId);
				}
				// An exception from the call above skips this commit.
				scope.Commit();
            }
			return newOid;
		}

		// Called just prior to swapping two objects in the TrayReserves collection.
		private long OnTrayReservesSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			// Constant -1 result.
			long newOid = -1;
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// args.Value1 holds the first index, args.Value2 holds
					// the second index.
					GetChannel().TrayReservesSwap_Long(this.OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				// Committed after the swap call returns.
				scope.Commit();
			}
			return newOid;
		}

		// Called just prior to moving an object to a new index in the TrayReserves collection.
		private long OnTrayReservesMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			// Constant -1 result.
			long newOid = -1;
			using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// args.Value1 holds the old index, args.Value2 holds
					// the new one.
					GetChannel().TrayReservesMove_Long(this.OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				// Committed after the move call returns.
				scope.Commit();
			}
			return newOid;
		}
		#endregion

		#endregion

#region Public Properties

        /// <summary>
        /// Returns the live list: edits through it go through the handlers when they are attached.
        /// </summary>
        [ProxyArch.Attributes.Documentation("A reserve is a 'pocket' or area where a component is picked up.  A TrayReserve encompasses all receptacles on a tray feeder (one level only).")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.CollectionType("TrayReserve", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyBiz.Types.ObjectStereotype.Object, ProxyBiz.Types.PropertyId.TrayReserveCollection_Token1)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public ProxyArch.Collections.ListProxy<TrayReserve> TrayReserves
        {
            // No remote call; this is the list LoadData or a constructor built, and it can be null
            // until then.
            get
            {
				return _fieldTrayReserves;
			}
        }
		
        /// <summary>
        /// Set sequence: service call, then rollback record of the old value, then the local field.
        /// </summary>
        [ProxyArch.Attributes.Documentation("Forces the optimizer not to setup components on this level.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        public Boolean OmitLevel
        {
            get
            {
                // Returns the cached field with no service round trip.
                return _fieldOmitLevel;
            }
            set
            {
				// Setting the current value makes no service call and records nothing for
				// rollback. Example: setting true when the field is already true returns here.
				if (_fieldOmitLevel.Equals(value))
				{
					return;
				}
				
                // One scope covers the service call and the rollback record, committed after the
                // loop.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryNumber = 0;
                    // The lock keeps a concurrent LoadData or notification from changing the field
                    // between the service call and the local assignment.
                    lock (LockObject)
				    {
    				    // The loop stops on success or when the counter reaches the session limit;
    				    // in the second case the field keeps its old value and the scope still
    				    // commits.
    				    while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
    				    { 
    					    try
    					    {
    						    // The forced check is skipped while the session initializes.
    						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
    						    {
								    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
    						    }
    						    else
    						    {
    							    // Sent first: if this throws, neither the rollback record nor
    							    // the field changes.
    							    GetChannel().set_OmitLevel_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
									// Will not get a notification if value isn't actually changed
									RollbackManager.Set(_fieldOmitLevel, ProxyBiz.Types.PropertyId.Carrier_OmitLevel, this);
    								// Assigned after RollbackManager.Set has captured the previous
    								// value.
    								_fieldOmitLevel = value;
    								// Marked alive once the write has completed.
    								SessionInstance.IsServiceAlive = true;
    								break;
    						    }
    					    }
    					    catch (CommunicationException comEx)
    					    {
							    // Communication failures are retried through the helper.
							    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
    					    }
							catch (SocketException sEx)
							{
								// Socket failures are retried the same way.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
							}
    					    catch (Exception ex)
    					    {
    						    CommBase.Logger.DoLog("Carrier:bool OmitLevel: Got exception!", CommBase.Logger.LogLevel.Error, ex);
    						    // Rethrown, which also skips Commit.
    						    throw;
    					    }
    				    }
				    }
                    // Reached after success or after the retries are used up.
                    scope.Commit();
                }
            }
        }
		
        /// <summary>
        /// Same set sequence as OmitLevel; the value crosses the channel as an int.
        /// </summary>
        [ProxyArch.Attributes.Documentation("The conveyor lane where the conveyor tray is located")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [DefaultValue(ProxyBiz.Business.Types.ConveyorLaneType.Undefined)]
        public ProxyBiz.Business.Types.ConveyorLaneType ConveyorTrayLane
        {
            get
            {
                // Cached value with no remote call.
                return _fieldConveyorTrayLane;
            }
            set
            {
				// Enum equality: setting the same lane does nothing.
				if (_fieldConveyorTrayLane.Equals(value))
				{
					return;
				}
				
                // Scope committed below after the loop.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryNumber = 0;
                    // Held across the retries so the write and the field update stay together.
                    lock (LockObject)
				    {
    				    // Retry loop shared in form with the other setters.
    				    while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
    				    { 
    					    try
    					    {
    						    // Skips the forced check during initialization.
    						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
    						    {
								    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
    						    }
    						    else
    						    {
    							    // The enum is cast to int for the channel, matching how
    							    // LoadData reads ConveyorTrayLane_Int.
    							    GetChannel().set_ConveyorTrayLane_Int_Long(this.OID_Long, ParentId_Long, ServerObjectId, (int)value);
									// Will not get a notification if value isn't actually changed
									RollbackManager.Set(_fieldConveyorTrayLane, ProxyBiz.Types.PropertyId.Carrier_ConveyorTrayLane, this);
    								// Updated only after the service accepted the value and the
    								// old value was recorded.
    								_fieldConveyorTrayLane = value;
    								// Marked alive after a successful write.
    								SessionInstance.IsServiceAlive = true;
    								break;
    						    }
    					    }
    					    catch (CommunicationException comEx)
    					    {
							    // Retried through the helper.
							    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
    					    }
							catch (SocketException sEx)
							{
								// Retried through the helper.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
							}
    					    catch (Exception ex)
    					    {
    						    CommBase.Logger.DoLog("Carrier:ProxyBizTypes.ConveyorLaneType ConveyorTrayLane: Got exception!", CommBase.Logger.LogLevel.Error, ex);
    						    // Rethrown after logging.
    						    throw;
    					    }
    				    }
				    }
                    // Committed after success or after the retry limit.
                    scope.Commit();
                }
            }
        }
		
        /// <summary>
        /// Same set sequence as the lane property, with the position enum sent as an int.
        /// </summary>
        [ProxyArch.Attributes.Documentation("Position of the tray on the conveyor relative to the board, in case the board and the tray are located on the same lane. In case the tray is presended on the other lane (only if a dual conveyor is configured) the position can be ignored.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [DefaultValue(ProxyBiz.Business.Types.ConveyorTrayPosition.Undefined)]
        public ProxyBiz.Business.Types.ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard
        {
            get
            {
                // Cached value with no remote call.
                return _fieldConveyorTrayPositionRelativeToBoard;
            }
            set
            {
				// Unchanged values return before any service traffic.
				if (_fieldConveyorTrayPositionRelativeToBoard.Equals(value))
				{
					return;
				}
				
                // Committed after the loop.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryNumber = 0;
                    // The lock is held for the whole retry loop.
                    lock (LockObject)
				    {
    				    // Ends on success or at the session's retry limit.
    				    while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
    				    { 
    					    try
    					    {
    						    // Skips the forced check during initialization.
    						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
    						    {
								    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
    						    }
    						    else
    						    {
    							    // Cast to int for the channel, matching LoadData's read of the
    							    // _Int member.
    							    GetChannel().set_ConveyorTrayPositionRelativeToBoard_Int_Long(this.OID_Long, ParentId_Long, ServerObjectId, (int)value);
									// Will not get a notification if value isn't actually changed
									RollbackManager.Set(_fieldConveyorTrayPositionRelativeToBoard, ProxyBiz.Types.PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard, this);
    								// Assigned after the rollback manager captured the old value.
    								_fieldConveyorTrayPositionRelativeToBoard = value;
    								// Marked alive after success.
    								SessionInstance.IsServiceAlive = true;
    								break;
    						    }
    					    }
    					    catch (CommunicationException comEx)
    					    {
							    // Retried through the helper.
							    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
    					    }
							catch (SocketException sEx)
							{
								// Retried through the helper.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
							}
    					    catch (Exception ex)
    					    {
    						    CommBase.Logger.DoLog("Carrier:ProxyBizTypes.ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard: Got exception!", CommBase.Logger.LogLevel.Error, ex);
    						    // Rethrown after logging.
    						    throw;
    					    }
    				    }
				    }
                    // Committed after success or after the retry limit.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Not cached: every read goes to the service.
        /// </summary>
        [ProxyArch.Attributes.Model(false)]
		public int Level
		{
			// Each read is a fresh service call under the lock.
			get
			{
				// Returned as is when there is no session or the retries run out, so 0 can mean
				// either a real level of 0 or no answer.
				int result = 0;
				int nRetryNumber = 0;

				// Without a session the getter skips the service and returns 0.
				if (SessionInstance != null)
				{
					// The fetch runs under the same lock as writes to this object.
					lock (LockObject)
					{
						// Stops on success or at the session's retry limit.
						while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
						{ 
							try
							{
								// Skips the forced check while the session initializes.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
								}
								else
								{
									// Looked up by this object's OID, parent id and server object
									// id.
									result = GetChannel().get_Level_Long(this.OID_Long, ParentId_Long, ServerObjectId);
									// Marked alive after a successful read.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException comEx)
							{
								// Retried through the helper.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
							}
							catch (SocketException sEx)
							{
								// Retried through the helper.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
							}
							catch (Exception ex)
							{
								CommBase.Logger.DoLog("Carrier:int Level: Got exception!", CommBase.Logger.LogLevel.Error, ex);
								// Rethrown after logging.
								throw;
							}
						}
					}
				}
				// Either the service's answer or the default 0.
				return result;
			}
		}

        /// <summary>
        /// Fetched from the service on every read and wrapped in a proxy only when the service
        /// returns a contract.
        /// </summary>
        [ProxyArch.Attributes.Model(false)]
		public CarrierType CarrierType
		{
			// No caching here; the proxy instance comes from GetOrCreateNonserver.
			get
			{
				// Stays null when there is no session, the retries run out or the service returns
				// null.
				CarrierType result = null;
				DataContracts.Business.Objects.CarrierType objectContract = null;
				int nRetryNumber = 0;

				// Without a session the result stays null.
				if (SessionInstance != null)
				{
					// Held for the whole retry loop.
					lock (LockObject)
					{
						// Stops on success or at the retry limit.
						while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
						{ 
							try
							{
								// Skips the forced check during initialization.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
								}
								else
								{
									// Asked by this object's identity triple, as in the other
									// getters.
									objectContract = GetChannel().get_CarrierTypeNi_Long(this.OID_Long, ParentId_Long, ServerObjectId);
									// Marked alive after a successful read.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException comEx)
							{
								// Retried through the helper.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
							}
							catch (SocketException sEx)
							{
								// Retried through the helper.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
							}
							catch (Exception ex)
							{
								CommBase.Logger.DoLog("Carrier:ProxyBiz.CarrierType CarrierType: Got exception!", CommBase.Logger.LogLevel.Error, ex);
								// Rethrown after logging.
								throw;
							}
						}
					}
				}
				// The wrapping happens outside the lock, after the loop.
				if (objectContract != null)
				{
					// Wrapped as a non-server object with this Carrier passed as parent.
					result = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.Business.Objects.CarrierType, CarrierType>(SessionInstance, objectContract, this, true);
				}
				// A proxy or null.
				return result;
			}
		}

        /// <summary>
        /// Same fetch pattern as CarrierType, but the result is wrapped as a server object.
        /// </summary>
        [ProxyArch.Attributes.Model(false)]
		public Table TableOwner
		{
			// Each read makes a new service request.
			get
			{
				// Stays null on no session, exhausted retries or a null reply.
				Table result = null;
				DataContracts.Business.Objects.Table objectContract = null;
				int nRetryNumber = 0;

				// Without a session the result stays null.
				if (SessionInstance != null)
				{
					// Held for the whole retry loop.
					lock (LockObject)
					{
						// Stops on success or at the retry limit.
						while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
						{ 
							try
							{
								// Skips the forced check during initialization.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
								}
								else
								{
									// Identity triple as in the other getters.
									objectContract = GetChannel().get_TableOwnerNi_Long(this.OID_Long, ParentId_Long, ServerObjectId);
									// Marked alive after a successful read.
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException comEx)
							{
								// Retried through the helper.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
							}
							catch (SocketException sEx)
							{
								// Retried through the helper.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
							}
							catch (Exception ex)
							{
								CommBase.Logger.DoLog("Carrier:ProxyBiz.Table TableOwner: Got exception!", CommBase.Logger.LogLevel.Error, ex);
								// Rethrown after logging.
								throw;
							}
						}
					}
				}
				// Wrapped only if the service returned a contract.
				if (objectContract != null)
				{
					// Uses GetOrCreateServer with no parent argument, unlike the CarrierType
					// getter.
					result = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<DataContracts.Business.Objects.Table, Table>(SessionInstance, objectContract);
				}
				// A proxy or null.
				return result;
			}
		}

#endregion

		/// <summary>
		/// Tells the service about the current association id through the standard retry loop.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier.OnUpdatedAssociation()");
			}

			// Once this reaches the limit, the method returns without error.
			int nRetryNumber = 0;
			// Held for the whole retry loop.
			lock (LockObject)
			{
				// Stops on success or at the retry limit.
				while (nRetryNumber < SessionInstance.MaxNumberOfRetryAttempts)
				{ 
					try
					{
						// Skips the forced check during initialization.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryNumber);
						}
						else
						{
							// Passes ServerObjectId in the first position, where other calls pass
							// OID_Long, and sends _aid as an int.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							// Marked alive after success.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException comEx)
					{
						// Retried through the helper.
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, comEx, SessionInstance);
					}
					catch (SocketException sEx)
					{
						// Retried through the helper.
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryNumber, sEx, SessionInstance);
					}
					catch (Exception ex)
					{
						CommBase.Logger.DoLog("Carrier.OnUpdatedAssociation(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
						// Rethrown after logging.
						throw;
					}
				}
			}
		}

		// Function that returns the communication channel to the server.
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICarrier GetChannel()
		{
			// Looked up again on every call, by the name ICarrier, for this object's session;
			// nothing is kept in this class.
			return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICarrier>("ICarrier", SessionInstance);
		}

		// IProxy member
		Object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			// Exposes the same channel GetChannel returns, looked up again on each call.
			return GetChannel();
		}

		// Called internally to process create notification.
		internal override void ProcessCreateNotification(DataContracts.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Check the notification.  We may have to pass it to a child's ProcessCreateNotification if it came from there.  I.E.
			// this may have been a create notification for one of this object's children.
			if (notificationCreate.AID_Int == (int)ProxyBiz.Types.AssociationId.Carrier_m_spTrayReserves)
			{
				// Holds objects of type TrayReserve
				_fieldTrayReserves.ProcessCreateNotification(notificationCreate);
			}
			else
			{
				// Call the custom code so derived class may process it.
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}



		// Called internally to process delete sub object notification.
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Check our collections and then individual objects to see if their OID's match.
			// If so, then remove it from our collection's cache.
			if (_fieldTrayReserves.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				// A delete handled by the child list stops here, and the derived-class hook is not
				// asked.
				return true;
			}

			// Falls back to the derived-class hook, whose result becomes the answer.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		// Called internally to process update notification.
		internal override void ProcessUpdateNotification(DataContracts.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Taken from each packet in turn, so each field update carries its own packet's
			// version.
			int nVersion;  // Required for any property changes we make, because we need to set the version number
			// Packets are applied in their listed order; a later packet for the same property is
			// applied after an earlier one.
			foreach (DataContracts.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				nVersion = packet.Version;  // Required for any property changes we make, because we need to set the version number
				// The packet's int property id is cast to the PropertyId enum to choose the field.
				switch ((ProxyBiz.Types.PropertyId)packet.PropertyId_Int)
				{
					case ProxyBiz.Types.PropertyId.Carrier_OmitLevel:
						{
							// Changes the field by ref through SetVersionAndUpdate, bypassing the
							// setter, so there is no service call and no RollbackManager record.
							// The cast throws InvalidCastException if NewValue does not hold a
							// boolean.
							SetVersionAndUpdate(ProxyBiz.Types.PropertyId.Carrier_OmitLevel, nVersion, ref _fieldOmitLevel, (Boolean)packet.NewValue);
						}
						// Only this packet is handled in this pass; the loop moves on to the next
						// one.
						break;
					
					// Lane updates arrive as a boxed value that is unboxed to the lane enum.
					case ProxyBiz.Types.PropertyId.Carrier_ConveyorTrayLane:
						{
							// Same direct update as for OmitLevel, with the enum cast from the
							// boxed value.
							SetVersionAndUpdate(ProxyBiz.Types.PropertyId.Carrier_ConveyorTrayLane, nVersion, ref _fieldConveyorTrayLane, (ProxyBizTypes.ConveyorLaneType)packet.NewValue);
						}
						// Done with this packet.
						break;
					
					// Position updates follow the same path as lane updates.
					case ProxyBiz.Types.PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard:
						{
							// Direct field update with the position enum cast.
							SetVersionAndUpdate(ProxyBiz.Types.PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard, nVersion, ref _fieldConveyorTrayPositionRelativeToBoard, (ProxyBizTypes.ConveyorTrayPosition)packet.NewValue);
						}
						// Done with this packet.
						break;
					
					// Unknown property ids are handed to the derived-class hook rather than
					// ignored.
					default:
						// Call the custom code so derived class may process it.
						OnCustomProcessUpdateNotification(packet);
						// Done with this packet.
						break;
				}
			}
		}

		// Used to lookup a child object via its OID.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// Widens the int to long; every int overload in this class forwards the same way.
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Wraps InternalFindObject with logging; a match or a miss is logged at default level on
		/// every call.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			// Declared before the try so the finally block can report the outcome.
			ProxyArch.Interfaces.IObject foundObject = null;
			// Only the start message is gated on debug logging.
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				// The search runs in InternalFindObject.
				foundObject = InternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.FindObject(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging; the finally block still runs.
				throw;
			}
			finally
			{
				// Also runs after an exception, when foundObject is still null and a miss is
				// reported.
				if (foundObject != null)
				{
					CommBase.Logger.DoLog("Carrier[{2}].FindObject({0}) found object type: {1}",
						nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					CommBase.Logger.DoLog("Carrier[{1}].FindObject({0}) did not find Object",
						nOid, OID_Long);
				}
			}
		}

		// Used to lookup a child object via its OID (searches child collections as well).
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Widens to long.
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, with the same outcome logging as
		/// FindObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			// Stays null when the search finds nothing or throws.
			ProxyArch.Interfaces.IObject foundObject = null;
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				// The search runs in InternalFindObjectDeep.
				foundObject = InternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.FindObjectDeep(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging.
				throw;
			}
			finally
			{
				// Reports a miss when the search threw.
				if (foundObject != null)
				{
					CommBase.Logger.DoLog("Carrier[{2}].FindObjectDeep({0}) found object type: {1}",
						nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					CommBase.Logger.DoLog("Carrier[{1}].FindObjectDeep({0}) did not find Object",
						nOid, OID_Long);
				}
			}
		}

		// Used to populate the dictionary with a list of all child objects that
		// are server objects.
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try, because the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if(CommBase.Logger.IsDebugEnabled)
			{
				// Only this start message depends on debug logging.
				CommBase.Logger.DoLog("Starting Carrier[{2}]:GetChildServerObjects({0},{1})", 
					bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				// Adds entries to the caller's dictionary rather than returning a new one.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.GetChildServerObjects(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging.
				throw;
			}
			finally
			{
				// Logs the dictionary's total count, which includes entries the caller added
				// before this call.
				CommBase.Logger.DoLog("Carrier[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		// Used to populate the list with a list of all child objects that are
		// NOT server objects.
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Rejected up front; InternalGetChildSubObjects adds to it without checking.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// Adds this object first, then the child list's entries, then the hook's.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.GetChildSubObjects(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging; items already added stay in the list.
				throw;
			}
		}

		// Used for internal searching of child objects.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Widens to long.
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Logging wrapper around InternalFindServerObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			// Stays null on a miss or an exception.
			ProxyArch.Interfaces.IObject foundObject = null;
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				// The search runs in InternalFindServerObject.
				foundObject = InternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.FindServerObject(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging.
				throw;
			}
			finally
			{
				// The finally block logs a hit or a miss.
				if (foundObject != null)
				{
					CommBase.Logger.DoLog("Carrier[{2}].FindServerObject({0}) found object type: {1}",
						nServerObjectId, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					CommBase.Logger.DoLog("Carrier[{1}].FindServerObject({0}) did not find Object",
						nServerObjectId, OID_Long);
				}
			}
		}

		// Used to determine if an oid is referenced anywhere in any of the hierarchy
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widens to long.
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Logging wrapper that always logs the final answer.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// Stays false when the check throws, so the finally log then reports false.
			bool returnValue = false;
			if(CommBase.Logger.IsDebugEnabled)
			{
				CommBase.Logger.DoLog("Starting Carrier[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				// The check runs in InternalIsReferencedInHierarchy.
				returnValue = InternalIsReferencedInHierarchy(nOid);
				return returnValue;
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.IsReferencedInHierarchy(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging.
				throw;
			}
			finally
			{
				CommBase.Logger.DoLog("Carrier[{2}].IsReferencedInHierarchy({0}) returning: {1}",
					nOid, returnValue, OID_Long);
			}
		}

		// IUndo.Undo
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is read; any further entries are not
			// applied.
			ProxyArch.Rollback.UndoProperty property = operation[0];
			ProxyBiz.Types.PropertyId propertyId = property.Id;
			Object value = property.Value;
			switch (propertyId)
			{
				// Each known property writes the recorded value straight to its field: no service
				// call and no new rollback record.
				case ProxyBiz.Types.PropertyId.Carrier_OmitLevel:
					// Logs the field's current value next to the value being restored.
					CommBase.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOmitLevel.ToString() + "] Orig Value = [" + value + "].", "Undo");
					Object currentValueOmitLevel = _fieldOmitLevel;
					// The unboxing cast throws InvalidCastException if the recorded value is not a
					// boolean.
					_fieldOmitLevel = (Boolean)value;
					value = currentValueOmitLevel;
					break;

				// Same straight restore for the lane field.
				case ProxyBiz.Types.PropertyId.Carrier_ConveyorTrayLane:
					CommBase.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldConveyorTrayLane.ToString() + "] Orig Value = [" + value + "].", "Undo");
					Object currentValueConveyorTrayLane = _fieldConveyorTrayLane;
					// Unboxed back to the lane enum.
					_fieldConveyorTrayLane = (ProxyBizTypes.ConveyorLaneType)value;
					value = currentValueConveyorTrayLane;
					break;

				// Same straight restore for the position field.
				case ProxyBiz.Types.PropertyId.Carrier_ConveyorTrayPositionRelativeToBoard:
					CommBase.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldConveyorTrayPositionRelativeToBoard.ToString() + "] Orig Value = [" + value + "].", "Undo");
					Object currentValueConveyorTrayPositionRelativeToBoard = _fieldConveyorTrayPositionRelativeToBoard;
					// Unboxed back to the position enum.
					_fieldConveyorTrayPositionRelativeToBoard = (ProxyBizTypes.ConveyorTrayPosition)value;
					value = currentValueConveyorTrayPositionRelativeToBoard;
					break;

				// Unknown ids go to the derived-class hook.
				default:
					value = OnCustomUndo(propertyId, value);
					break;
			}
		}
		

		// Used to lookup a child object via its OID.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			// Widens to long.
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Search order: this object, then the TrayReserves list itself by its own OID, then the
		/// list's contents, then the derived-class hook.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object ends the search at once.
				if (this.OID_Long == nOid)
				{
					return this;
				}
				ProxyArch.Interfaces.IObject foundObject = null;
				// A null list is skipped and the search goes on to the hook.
				if (_fieldTrayReserves != null)
				{
					// The list has its own OID and can itself be the match.
					if (_fieldTrayReserves.OID_Long == nOid)
					{
						return _fieldTrayReserves;
					}
					// Cast to InternalIObject to reach the list's internal search.
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTrayReserves).InternalFindObject(nOid);
					if (foundObject != null)
					{
						// The first hit wins; the hook is not asked.
						return foundObject;
					}
				}
				
				// Look from within derived class.
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				// Rethrown after logging.
				CommBase.Logger.DoLog("Carrier.InternalFindObject(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		// Used to lookup a child object via its OID (searches child collections).
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// Widens to long.
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same order as InternalFindObject, but asks the list for its deep search.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject foundObject = null;
				// A match on this object ends the search.
				if (this.OID_Long == nOid)
				{
					return this;
				}
				
				// A null list is skipped.
				if (_fieldTrayReserves != null)
				{
					// The list's own OID is checked before its contents.
					if (_fieldTrayReserves.OID_Long == nOid)
					{
						return _fieldTrayReserves;
					}
					// Deep search inside the list.
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTrayReserves).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						// The first hit wins.
						return foundObject;
					}
				}

				// Look from within derived class.
				foundObject = OnInternalFindObjectDeep(nOid);
				// The hook's result, possibly null, is the answer.
				return foundObject;
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.InternalFindObjectDeep(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging.
				throw;
			}
		}

		// Used for internal searching of child objects.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widens to long.
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Unlike the OID searches, this object's own identity is not checked; only the list and
		/// the hook are searched.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject foundObject = null;
				// A null list is skipped.
				if (_fieldTrayReserves != null)
				{
					// Passes the id to the list's search for a server object.
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTrayReserves).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						// A list hit is returned without asking the hook.
						return foundObject;
					}
				}
				// Look from within derived class.
				foundObject = OnInternalFindServerObject(nServerObjectId);
				// Otherwise the hook decides, possibly returning null.
				return foundObject;
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.InternalFindServerObject(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging.
				throw;
			}
		}

		// Used to populate the dictionary with a list of all child objects that
		// are server objects.
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Takes the dictionary the public wrapper has already checked for null.
			try
			{
				// Increment the hierarchy level before passing it on.
				nHierarchyLevel++;

				// A list flagged as a resource object is not walked, so its server objects are not
				// collected. Example: a call with level 2 passes level 3 to the list only when the
				// list is not a resource.
				if (_fieldTrayReserves != null && !_fieldTrayReserves.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldTrayReserves).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook gets the already-incremented level too.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.InternalGetChildServerObjects(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging.
				throw;
			}
		}

		// Used to populate the list with a list of all child objects that are
		// NOT server objects.
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Adds to the caller's list, which must not be null.
			try
			{
				// Add myself first because it's my property instance that is the reference.
				childObjects.Add(this);
				// Resource or named lists are skipped, and only this object is added for them.
				if (_fieldTrayReserves != null && !_fieldTrayReserves.IsResourceObject && !_fieldTrayReserves.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldTrayReserves).InternalGetChildSubObjects(childObjects);
				}
				// The derived-class hook adds its entries after the list's.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.InternalGetChildSubObjects(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging; earlier additions stay in the list.
				throw;
			}
		}

		// Used to determine if an oid is referenced anywhere in any of the hierarchy
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widens to long.
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// True if the OID is this object, the list, anything inside the list, or whatever the hook
		/// confirms, checked in that order.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A match on this object returns at once.
				if (this.OID_Long == nOid)
				{
					return true;
				}
				// A null list leaves only the hook to decide.
				if (_fieldTrayReserves != null)
				{
					// The list's own OID counts as referenced.
					if (_fieldTrayReserves.OID_Long == nOid)
					{
						return true;
					}
					// The list's contents are searched next.
					if (((ProxyArch.Interfaces.InternalIObject)_fieldTrayReserves).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				
				// Look from within derived class.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				CommBase.Logger.DoLog("Carrier.InternalIsReferencedInHierarchy(): Got exception!", CommBase.Logger.LogLevel.Error, ex);
				// Rethrown after logging.
				throw;
			}
		}
	}
}
