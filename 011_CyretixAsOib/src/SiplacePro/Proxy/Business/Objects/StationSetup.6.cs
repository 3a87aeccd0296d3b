/*
 * Exposes conveyor-lane, placement-mode and placement-permission settings of a StationSetup by
 * calling the matching operations on the channel from GetChannel, addressed by OID, ParentId and
 * ServerObjectId. Every accessor runs the same retry loop. A call is attempted only while
 * SessionInstance reports the service alive or still initializing; otherwise ForceCheckAlive is
 * called first. CommunicationException and SocketException go to ReliableChannelHelper, and any
 * other exception is logged and rethrown. Setters also run inside a TransactionScope on
 * SessionInstance that is committed after the loop, and enum-typed properties cross the channel as
 * int.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ServiceModel;
	using System.Net.Sockets;
	using System.Runtime.Serialization;
	using Architecture.Attributes;
	using Architecture.BaseClasses;
	using Architecture.Exceptions;
	using Architecture.Objects;
	using Enums = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	
	public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, Interfaces.IProxy, Interfaces.IUndo
	{
		/// <summary>
		/// Right-lane fixed rail position, readable and writable. The getter and setter each run
		/// their own retry loop against the channel and share no cached value.
		/// </summary>
		[Model(false)]
		public double FixedRailPositionRightConveyorLane
		{
			get
			{
				// If the loop ends without a successful call, the getter returns this 0.0, which
				// looks the same as a real server value of 0.0.
				double retVal = default(double);
		
				int retryCount = 0;
				// The body never increments retryCount itself; only the helpers, which get it by
				// ref, can move it toward the limit. If MaxNumberOfRetryAttempts is 0 or less, the
				// body never runs and the getter returns 0.0 without calling the server.
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						// The channel call is made when the service is marked alive or the session
						// is still initializing. A dead, non-initializing session is sent to
						// ForceCheckAlive instead, and the loop then tries again.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// The server locates the object by the three identifiers OID, ParentId
							// and ServerObjectId, so all three must be set before this property is
							// read.
							retVal = GetChannel().get_FixedRailPositionRightConveyorLane(OID, ParentId, ServerObjectId);
							// A successful call marks the session alive again, so later accessors
							// on this session go straight to the channel instead of through
							// ForceCheckAlive.
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						// Communication faults are not rethrown here. The helper receives the
						// counter by ref and the loop continues, so a transient fault can end in a
						// later successful call.
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						// Any exception other than the two communication types is logged at Error
						// level with this text, and the loop ends.
						Common.Proxy.Logging.Logger.DoLog("StationSetup:double FixedRailPositionRightConveyorLane: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						// A bare throw rethrows the same exception object with its original stack
						// trace, so callers see the server or channel fault itself.
						throw;
					}
				}
				return retVal;
			}
			set
			{
				// The whole remote write runs inside one TransactionScope on this session. A
				// rethrown exception leaves the using block before Commit, so the scope is
				// disposed without committing.
				using (var tx = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try {
							// Same alive-or-initializing gate as the getter. Writes are therefore
							// also allowed during session initialization, even if the service is
							// not yet marked alive.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							else
							{
								// The value is sent unchanged as a double; the setter itself does
								// no range check or rounding.
								GetChannel().set_FixedRailPositionRightConveyorLane(OID, ParentId, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							
						} catch (CommunicationException exception) {
							// Communication failures during a write are handed to the helper, and
							// the write is attempted again while the counter is below the limit.
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
						} catch (SocketException exception) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
						} catch (Exception exception) {
		
							Common.Proxy.Logging.Logger.DoLog("StationSetup:double FixedRailPositionRightConveyorLane: Got exception!",
										Common.Proxy.Logging.Logger.LogLevel.Error, exception);
							// Rethrowing from here skips tx.Commit below.
							throw;
						}
		
					}
					// Commit is reached whether the loop ended by break after a successful write
					// or because retryCount reached MaxNumberOfRetryAttempts. Reaching it alone
					// does not show that the value reached the server.
					tx.Commit();
				}
			}
		}

		/// <summary>
		/// Read-only default for the right-lane fixed rail position. It uses the same retry loop
		/// and has no setter, so it can only be read from the server.
		/// </summary>
		[Model(false)]
		public double DefaultFixedRailPositionRightConveyorLane
		{
			get
			{
				// Returned unchanged as 0.0 when no call succeeds before the retry limit.
				double retVal = default(double);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// Reads the default value from its own channel operation, separate
							// from the current value read by FixedRailPositionRightConveyorLane.
							retVal = GetChannel().get_DefaultFixedRailPositionRightConveyorLane(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:double DefaultFixedRailPositionRightConveyorLane: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Read-only flag for the right-lane fixed rail position, fetched from the server on every
		/// read.
		/// </summary>
		[Model(false)]
		public bool FixedRailPositionRightConveyorLaneEnabled
		{
			get
			{
				// Exhausted retries return false, which cannot be told apart from a server answer
				// of false.
				bool retVal = default(bool);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// Every read is a fresh remote call; the result is not cached on this
							// object.
							retVal = GetChannel().get_FixedRailPositionRightConveyorLaneEnabled(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool FixedRailPositionRightConveyorLaneEnabled: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Read-only default maximum board width for the right lane, fetched from its own channel
		/// operation.
		/// </summary>
		[Model(false)]
		public double DefaultMaxBoardWidthRightConveyorLane
		{
			get
			{
				double retVal = default(double);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// Same three identifiers as every other call in this class, so a stale
							// ServerObjectId affects every property here.
							retVal = GetChannel().get_DefaultMaxBoardWidthRightConveyorLane(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:double DefaultMaxBoardWidthRightConveyorLane: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Read-only current maximum board width for the right lane. It pairs with
		/// DefaultMaxBoardWidthRightConveyorLane but reads a different channel operation.
		/// </summary>
		[Model(false)]
		public double MaxBoardWidthRightConveyorLane
		{
			get
			{
				double retVal = default(double);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// The double from the channel is returned as is; this getter applies
							// no unit conversion.
							retVal = GetChannel().get_MaxBoardWidthRightConveyorLane(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:double MaxBoardWidthRightConveyorLane: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Left-lane counterpart of FixedRailPositionRightConveyorLane, with an identical getter
		/// and setter shape but separate channel operations.
		/// </summary>
		[Model(false)]
		public double FixedRailPositionLeftConveyorLane
		{
			get
			{
				double retVal = default(double);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// Reads the left-lane value; the right-lane properties are not
							// touched.
							retVal = GetChannel().get_FixedRailPositionLeftConveyorLane(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:double FixedRailPositionLeftConveyorLane: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
			set
			{
				// Each assignment opens its own TransactionScope, so setting the left and right
				// positions one after the other produces two commits.
				using (var tx = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							else
							{
								// The write goes out as a single channel call; a retry after a
								// communication fault sends the same value again.
								GetChannel().set_FixedRailPositionLeftConveyorLane(OID, ParentId, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							
						} catch (CommunicationException exception) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
						} catch (SocketException exception) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
						} catch (Exception exception) {
		
							Common.Proxy.Logging.Logger.DoLog("StationSetup:double FixedRailPositionLeftConveyorLane: Got exception!",
										Common.Proxy.Logging.Logger.LogLevel.Error, exception);
							throw;
						}
		
					}
					// Committed after the loop however it ended without an exception, as in the
					// right-lane setter.
					tx.Commit();
				}
			}
		}

		/// <summary>
		/// Read-only default for the left-lane fixed rail position.
		/// </summary>
		[Model(false)]
		public double DefaultFixedRailPositionLeftConveyorLane
		{
			get
			{
				double retVal = default(double);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							retVal = GetChannel().get_DefaultFixedRailPositionLeftConveyorLane(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:double DefaultFixedRailPositionLeftConveyorLane: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Read-only flag for the left-lane fixed rail position; returns false when retries run
		/// out.
		/// </summary>
		[Model(false)]
		public bool FixedRailPositionLeftConveyorLaneEnabled
		{
			get
			{
				bool retVal = default(bool);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							retVal = GetChannel().get_FixedRailPositionLeftConveyorLaneEnabled(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool FixedRailPositionLeftConveyorLaneEnabled: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Read-only default maximum board width for the left lane.
		/// </summary>
		[Model(false)]
		public double DefaultMaxBoardWidthLeftConveyorLane
		{
			get
			{
				double retVal = default(double);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							retVal = GetChannel().get_DefaultMaxBoardWidthLeftConveyorLane(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:double DefaultMaxBoardWidthLeftConveyorLane: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Read-only current maximum board width for the left lane.
		/// </summary>
		[Model(false)]
		public double MaxBoardWidthLeftConveyorLane
		{
			get
			{
				double retVal = default(double);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							retVal = GetChannel().get_MaxBoardWidthLeftConveyorLane(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:double MaxBoardWidthLeftConveyorLane: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Placement mode for the front area. The channel carries it as an int, and this property
		/// converts it to and from PlacementAreaPlacementMode.
		/// </summary>
		[Lookup("PlacementModeAreaList")]
		[Model(false)]
		public Enums.PlacementAreaPlacementMode PlacementModeAreaFront
		{
			get
			{
				// Starts at Undefined rather than default, so a read that never succeeds returns
				// Undefined.
				Enums.PlacementAreaPlacementMode retVal = Enums.PlacementAreaPlacementMode.Undefined;
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// A direct cast keeps any int the server sends. For example, 2 becomes
							// the member whose value is 2, and an int with no named member is
							// still returned as that numeric enum value without an exception.
							retVal = (Enums.PlacementAreaPlacementMode)
										GetChannel().get_PlacementModeAreaFront_Int(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
			set
			{
				using (var tx = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							else
							{
								// The enum is sent as its underlying int. A caller that casts an
								// arbitrary int to PlacementAreaPlacementMode has that number
								// forwarded unchanged.
								GetChannel().set_PlacementModeAreaFront_Int(OID, ParentId, ServerObjectId, (int)value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							
						} catch (CommunicationException exception) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
						} catch (SocketException exception) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
						} catch (Exception exception) {
		
							// Only non-communication exceptions reach this log and rethrow, which
							// leaves the transaction uncommitted.
							Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront: Got exception!",
										Common.Proxy.Logging.Logger.LogLevel.Error, exception);
							throw;
						}
		
					}
					// Committed after the loop, as in the other setters.
					tx.Commit();
				}
			}
		}

		/// <summary>
		/// Rear-area counterpart of PlacementModeAreaFront, using the same int conversion and the
		/// same Undefined fallback.
		/// </summary>
		[Lookup("PlacementModeAreaList")]
		[Model(false)]
		public Enums.PlacementAreaPlacementMode PlacementModeAreaRear
		{
			get
			{
				Enums.PlacementAreaPlacementMode retVal = Enums.PlacementAreaPlacementMode.Undefined;
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// Same unchecked int-to-enum cast as the front-area getter.
							retVal = (Enums.PlacementAreaPlacementMode)
										GetChannel().get_PlacementModeAreaRear_Int(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
			set
			{
				// A separate transaction from the front-area setter; each area is committed on its
				// own.
				using (var tx = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							else
							{
								// The enum is sent as its underlying int, the same way as the
								// front-area setter.
								GetChannel().set_PlacementModeAreaRear_Int(OID, ParentId, ServerObjectId, (int)value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							
						} catch (CommunicationException exception) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
						} catch (SocketException exception) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
						} catch (Exception exception) {
		
							Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear: Got exception!",
										Common.Proxy.Logging.Logger.LogLevel.Error, exception);
							throw;
						}
		
					}
					// Commit follows a successful write or exhausted retries.
					tx.Commit();
				}
			}
		}

		/// <summary>
		/// Read-only flag fetched from the server on every read; returns false if no call succeeds.
		/// </summary>
		[Model(false)]
		public bool APlacementIsAllowed
		{
			get
			{
				bool retVal = default(bool);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// Like every getter here, a communication failure on this call is
							// retried rather than thrown.
							retVal = GetChannel().get_APlacementIsAllowed(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool APlacementIsAllowed: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Read-only flag with the same retry loop as APlacementIsAllowed, reading its own channel
		/// operation.
		/// </summary>
		[Model(false)]
		public bool IPlacementIsAllowed
		{
			get
			{
				bool retVal = default(bool);
		
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try {
		
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						else
						{
							// The server answer is returned directly; this class does not combine
							// it with APlacementIsAllowed.
							retVal = GetChannel().get_IPlacementIsAllowed(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
		
					} catch (CommunicationException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (SocketException exception) {
		
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, exception, SessionInstance);
		
					} catch (Exception exception) {
						
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool IPlacementIsAllowed: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, exception);
						throw;
					}
				}
				// Either the server answer or false after exhausted retries; other exceptions have
				// already been rethrown.
				return retVal;
			}
		}
	}
}
