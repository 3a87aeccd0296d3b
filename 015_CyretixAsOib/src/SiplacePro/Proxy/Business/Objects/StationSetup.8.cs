/*
 * Exposes a station setup's conveyor-lane widths, left-lane rail positions, front and rear
 * placement modes, and placement permission flags as properties. Each accessor reads or writes its
 * value on the remote service at every access; this part of the class keeps no local copy. Every
 * accessor uses the same loop: take LockObject, check the session's IsServiceAlive and
 * IsInitializing flags, call the channel, and hand communication and socket errors to
 * ReliableChannelHelper together with a retry counter passed by ref. Setters also open a
 * TransactionScope on the session and commit it once the loop ends.
 */
using System;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.ObjectModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.OibLib.Diagnostics;


using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Types;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Types.Loids;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region StationSetup Class

    public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region Properties
		#region Attribute Properties
        // --------------------
        // -- Attribute      --
        // --------------------
        #region double MaxBoardWidthRightConveyorLane property
        /// <summary>
        /// Attribute: MaxBoardWidthRightConveyorLane
        /// Maximum board width supported by the (right) topconveyor.<p>
        /// If board width exceeds this value, the SPA can refuse the board to be loaded onto the conveyor!
        /// </summary>
        [Model(false)]
        public double MaxBoardWidthRightConveyorLane {
            // Each read makes a new remote call, so two reads in a row can return different values
            // if the server's data changes between them.
            get {
                // The scope tags log output with the accessor's name for as long as the read runs.
                // The using block disposes it on every exit path, including a rethrown exception.
                using (new Log4NetRuntimeContextScope("get_double MaxBoardWidthRightConveyorLane")) {			
                    // The result starts at 0, and 0 is returned in two cases: when there is no
                    // session, and when the loop runs out of attempts without a successful call. A
                    // caller cannot tell either case apart from a real server value of 0.
                    double result = 0;
                    // The loop never increments this counter itself. Only ForceCheckAlive and
                    // HandleCommunicationError receive it by ref, so they alone move it toward
                    // MaxNumberOfRetryAttempts and end the loop.
                    int i = 0;
                    // With no session, the getter skips the lock and the channel entirely and
                    // returns the default.
                    if (SessionInstance != null) {
                        // The lock is held for the whole retry sequence, including every remote
                        // call and helper call. Another thread using the same LockObject waits
                        // until this access succeeds, rethrows, or exhausts its attempts.
                        lock (LockObject) {
                            // Suppose MaxNumberOfRetryAttempts is 3. A first attempt that throws
                            // SocketException goes to HandleCommunicationError. If the helper
                            // raises the counter to 1, the loop tries again, and a success on that
                            // pass breaks out with the fetched width.
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        // When the session already marks the service as down and
                                        // is not initializing, this pass makes no channel call.
                                        // ForceCheckAlive gets the session and the counter so it
                                        // can update them before the next pass.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // OID_Long, ParentId_Long and ServerObjectId together
                                        // address this object on the server. A fresh channel is
                                        // requested through GetChannel on every attempt rather
                                        // than kept across retries.
                                        result = GetChannel().get_MaxBoardWidthRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        // A successful call marks the service alive. Later
                                        // accessors on this session then go straight to the
                                        // channel instead of through ForceCheckAlive.
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaving the loop here is the only way a fetched value
                                        // reaches the return statement; every other pass either
                                        // retries or throws.
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    // WCF communication failures are not rethrown. The helper
                                    // receives the counter, the exception and the session, and the
                                    // loop runs again for as long as the counter stays below the
                                    // bound.
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    // Socket failures take the same path as communication
                                    // failures, so both kinds of network error count as retryable.
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									// Any other exception is logged at error level with this
									// accessor's label and then propagates. It ends the retries at
									// once, and the lock and logging scope are released as the
									// stack unwinds.
									Logger.DoLog("StationSetup:double MaxBoardWidthRightConveyorLane: Got exception!", Logger.LogLevel.Error, e);
                                    // A bare throw keeps the original exception and stack trace
                                    // for the caller.
                                    throw;
                                }
                            }
                        }
                    }
                    // Reached after a successful break, after attempts run out, or at once when
                    // there is no session.
                    return result;
                }
            }
        }
        #endregion	// double MaxBoardWidthRightConveyorLane


        #region double FixedRailPositionLeftConveyorLane property
        /// <summary>
        /// Attribute: FixedRailPositionLeftConveyorLane
        /// Inout rail position for left lane.<p>
        /// <ul><li> The fixed rail position always uses the same rail position for input (and output) from left lane<p>
        /// <li> The 'left' / 'right'-rail designations are not absolute. Right = in front, left = in rear<p>
        /// <li> The value must be in the range MinRailPosition and MaxRailPosition<p>
        /// <li> If out of range, the value is set to DefaultFixedRailPositionLeftConveyorLane</ul>
        /// </summary>
        [Model(false)]
        public double FixedRailPositionLeftConveyorLane {
            // The same retry pattern as the other getters, here for the left lane's fixed rail
            // position. A missing session again yields 0.
            get {
                using (new Log4NetRuntimeContextScope("get_double FixedRailPositionLeftConveyorLane")) {			
                    double result = 0;
                    int i = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // The value the server returns is handed back unchanged.
                                        // No clamping to a rail range happens on the client side.
                                        result = GetChannel().get_FixedRailPositionLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:double FixedRailPositionLeftConveyorLane: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // When the retries are exhausted, 0 comes back here, just as it does without a
                    // session.
                    return result;
                }
            }
            // Unlike the getters, the setter has no null check on SessionInstance. It passes the
            // session straight to TransactionScope and reads its retry bound, so a session is a
            // precondition for writing.
            set {
                // The logging label here starts with set_, which keeps log entries for writes
                // separate from reads of the same attribute.
                using (new Log4NetRuntimeContextScope("set_double FixedRailPositionLeftConveyorLane")) {			
					// The transaction opens before the lock is taken, so it covers every retry
					// attempt for this write. It closes only after the lock is released.
					using (TransactionScope tx = new TransactionScope(SessionInstance)) {			
                        // The counter for the write is separate from the getters' and starts at
                        // zero on every assignment.
                        int i = 0;
                        lock (LockObject) {
                            // The same bound as the getters applies. Once the helpers raise the
                            // counter to MaxNumberOfRetryAttempts, the loop stops without having
                            // written the value.
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        // While the service is marked down, the write is held
                                        // back, and the pass only runs the liveness check.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {
                                        // The assigned double goes to the server exactly as given.
                                        // This setter checks it against no minimum, maximum or
                                        // default rail position.
                                        GetChannel().set_FixedRailPositionLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // A successful write also marks the service alive, so a
                                        // setter can restore the flag for later reads.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    // Failed writes are retried the same way as failed reads. The
                                    // value is sent again on the next pass.
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									// A non-network exception leaves the using block before Commit
									// runs, so the transaction is disposed without being
									// committed.
									Logger.DoLog("StationSetup:double FixedRailPositionLeftConveyorLane: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }                        
	                    // Commit runs after the loop whether it ended with a break or because the
	                    // counter reached the bound. A write that never reached the server is
	                    // committed just the same.
	                    tx.Commit();
                    }
                }
            }
        }
        #endregion	// double FixedRailPositionLeftConveyorLane


        #region double DefaultFixedRailPositionLeftConveyorLane property
        /// <summary>
        /// Attribute: DefaultFixedRailPositionLeftConveyorLane
        /// Fallback value when FixedRailPositionLeftConveyorLane is out of range
        /// </summary>
        [Model(false)]
        public double DefaultFixedRailPositionLeftConveyorLane {
            // Read-only in this part of the class: there is no setter, so the fallback position
            // can only be fetched from the server.
            get {
                using (new Log4NetRuntimeContextScope("get_double DefaultFixedRailPositionLeftConveyorLane")) {			
                    double result = 0;
                    int i = 0;
                    // The null check comes before the lock, so a missing session never takes
                    // LockObject.
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // This uses its own channel operation with the same three
                                        // identifiers. A caller that wants both the current and
                                        // the fallback left-lane position makes two separate
                                        // remote calls, each with its own retry sequence.
                                        result = GetChannel().get_DefaultFixedRailPositionLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:double DefaultFixedRailPositionLeftConveyorLane: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returns 0 when there is no session or all attempts failed, which is
                    // indistinguishable from a fallback of 0.
                    return result;
                }
            }
        }
        #endregion	// double DefaultFixedRailPositionLeftConveyorLane


        #region bool FixedRailPositionLeftConveyorLaneEnabled property
        /// <summary>
        /// Attribute: FixedRailPositionLeftConveyorLaneEnabled
        /// <ul><li> Recommendation: Use always true! Rail position for left conveyor lane must be the same as for the right conveyor lane<p>
        /// <li> Indicates whether the fixed rail position for the left conveyor lane is enabled or disabled<p>
        /// <li> If set to false, the SPA works like the classical placer which allows the input rail to be selected independly from most other placers</ul>
        /// </summary>
        [Model(false)]
        public bool FixedRailPositionLeftConveyorLaneEnabled {
            // Read-only here. The enabled flag can be queried but not switched through this
            // property.
            get {
                using (new Log4NetRuntimeContextScope("get_bool FixedRailPositionLeftConveyorLaneEnabled")) {			
                    // The default is false, so a missing session or exhausted retries report the
                    // fixed rail position as disabled.
                    bool result = false;
                    int i = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // The server's boolean is returned as is. This getter does
                                        // not combine it with the fixed rail position value.
                                        result = GetChannel().get_FixedRailPositionLeftConveyorLaneEnabled_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:bool FixedRailPositionLeftConveyorLaneEnabled: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returns false in the same fallback cases as the numeric getters return 0.
                    return result;
                }
            }
        }
        #endregion	// bool FixedRailPositionLeftConveyorLaneEnabled


        #region double DefaultMaxBoardWidthLeftConveyorLane property
        /// <summary>
        /// Attribute: DefaultMaxBoardWidthLeftConveyorLane
        /// Default value of MaxBoardWidthLeftConveyorLane.
        /// </summary>
        [Model(false)]
        public double DefaultMaxBoardWidthLeftConveyorLane {
            // Read-only here, with the same retry and locking pattern. The default width comes
            // from the server and is not computed from the current width.
            get {
                using (new Log4NetRuntimeContextScope("get_double DefaultMaxBoardWidthLeftConveyorLane")) {			
                    double result = 0;
                    int i = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // A separate remote operation from the current left-lane
                                        // width, so the two values are fetched independently.
                                        result = GetChannel().get_DefaultMaxBoardWidthLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:double DefaultMaxBoardWidthLeftConveyorLane: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returns 0 when there is no session or after exhausted retries.
                    return result;
                }
            }
        }
        #endregion	// double DefaultMaxBoardWidthLeftConveyorLane


        #region double MaxBoardWidthLeftConveyorLane property
        /// <summary>
        /// Attribute: MaxBoardWidthLeftConveyorLane
        /// Maximum board width supported by the left (bottom) topconveyor.<p>
        /// If board width exceeds this value, the SPA can refuse the board to be loaded onto the conveyor!
        /// </summary>
        [Model(false)]
        public double MaxBoardWidthLeftConveyorLane {
            // Read-only here, like the right-lane width. There is no matching setter for either
            // lane width in this part.
            get {
                using (new Log4NetRuntimeContextScope("get_double MaxBoardWidthLeftConveyorLane")) {			
                    double result = 0;
                    int i = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // Fetches the left lane's current maximum width. No
                                        // comparison with its default value is made here.
                                        result = GetChannel().get_MaxBoardWidthLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:double MaxBoardWidthLeftConveyorLane: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returns 0 when there is no session or after exhausted retries.
                    return result;
                }
            }
        }
        #endregion	// double MaxBoardWidthLeftConveyorLane


        #region PlacementAreaPlacementMode PlacementModeAreaFront property
        /// <summary>
        /// Attribute: PlacementModeAreaFront
        /// Placement mode (O/I) for the front placement area( and only for this area, since we have an SPA with 2 area but only in O mode)
        /// </summary>
        [Model(false)]
        [Lookup("PlacementModeAreaList")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode PlacementModeAreaFront {
            // This getter has no SessionInstance null check. It reads the session's retry bound
            // directly inside the lock, so a session must exist before the placement mode is read.
            get {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront")) {			
                    // Undefined is the result when the retries are exhausted without a successful
                    // call, because the loop has no other exit that assigns the result.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode result = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode.Undefined;
                    int i = 0;
                    // The lock is taken directly here, without the outer null test used by the
                    // scalar getters.
                    lock (LockObject) {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                //Handle communication exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                } else {																
                                    // The server returns an int, which is cast straight to the
                                    // enum. C# does not check that the number matches a declared
                                    // member, so an unknown code comes back as an unnamed enum
                                    // value rather than Undefined.
                                    result = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode)GetChannel().get_PlacementModeAreaFront_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException e) {
                                // Retryable failures leave the result at Undefined until a later
                                // pass succeeds.
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            } catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            } catch (System.Exception e) {
								// The logged label uses the short ProxyBizTypes type name,
								// matching the scope label above rather than the fully qualified
								// enum name.
								Logger.DoLog("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Returns either the cast server code or Undefined.
                    return result;
                }
            }
            // The setter needs a session just as the getter does, since it builds the
            // TransactionScope and reads the retry bound from it.
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront")) {			
					using (TransactionScope tx = new TransactionScope(SessionInstance)) {			
                        int i = 0;
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {
                                        // The enum is sent as its underlying int. Any value,
                                        // including Undefined or an unnamed number, goes to the
                                        // server without a check on the client side.
                                        GetChannel().set_PlacementModeAreaFront_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    // A failed send is retried with the same int value on the next
                                    // pass.
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									// Any non-network failure propagates at this point, and the
									// transaction below is never committed.
									Logger.DoLog("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }                        
	                    // Commit runs after the loop whether the write succeeded or the retry
	                    // bound was reached.
	                    tx.Commit();
                    }
                }
            }
        }
        #endregion	// PlacementAreaPlacementMode PlacementModeAreaFront


        #region PlacementAreaPlacementMode PlacementModeAreaRear property
        /// <summary>
        /// Attribute: PlacementModeAreaRear
        /// Placement mode (current O/I, target O/I) for the rear placement area (was is tought to be a rear area in the future on a SPA with, 2 area, currently SPA with 2 areas are in O moder only)
        /// </summary>
        [Model(false)]
        [Lookup("PlacementModeAreaList")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode PlacementModeAreaRear {
            // The same int-to-enum pattern as the front area, and the same shared lookup list. It
            // also has no session null check.
            get {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear")) {			
                    // Undefined stays the result if no attempt succeeds.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode result = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode.Undefined;
                    int i = 0;
                    lock (LockObject) {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                //Handle communication exception
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                } else {																
                                    // This is cast without validation, so server codes outside the
                                    // enum's members pass through unchanged.
                                    result = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementAreaPlacementMode)GetChannel().get_PlacementModeAreaRear_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            } catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            } catch (System.Exception e) {
								// The error is logged with the rear area's label and rethrown to
								// the caller.
								Logger.DoLog("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    return result;
                }
            }
            // Writes go through a transaction and retry loop separate from the front area's.
            // Setting both areas therefore means two separate transactions and two lock
            // acquisitions.
            set {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear")) {			
					using (TransactionScope tx = new TransactionScope(SessionInstance)) {			
                        int i = 0;
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {
                                        // Sends the rear mode as its underlying int, with no check
                                        // against the front area's mode.
                                        GetChannel().set_PlacementModeAreaRear_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }                        
	                    // Commits even when the loop ended because attempts ran out rather than by
	                    // a successful write.
	                    tx.Commit();
                    }
                }
            }
        }
        #endregion	// PlacementAreaPlacementMode PlacementModeAreaRear


        #region bool APlacementIsAllowed property
        /// <summary>
        /// Attribute: APlacementIsAllowed
        /// <ul><li> Default recommended placement order is PQHMA<p>
        /// <li> This optimizes cycle times (less gantry movements)<p>
        /// <li> If set to false, A-placements are suppressed and a default PQHEM or PQHMI placement order is used</ul>
        /// </summary>
        [Model(false)]
        public bool APlacementIsAllowed {
            // Read-only in this part. The allowed flag can be queried but not changed through this
            // property.
            get {
                using (new Log4NetRuntimeContextScope("get_bool APlacementIsAllowed")) {			
                    // The default is false, so a missing session or exhausted retries report
                    // A-placements as not allowed.
                    bool result = false;
                    int i = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // This is a direct remote read of the flag. No placement
                                        // order is chosen or built on the client side.
                                        result = GetChannel().get_APlacementIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:bool APlacementIsAllowed: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returns false in the fallback cases as well as when the server reports
                    // false.
                    return result;
                }
            }
        }
        #endregion	// bool APlacementIsAllowed


        #region bool IPlacementIsAllowed property
        /// <summary>
        /// Attribute: IPlacementIsAllowed
        /// <ul><li> Default recommended placement order is PQHMA<p>
        /// <li> This optimizes cycle times (less gantry movements)<p>
        /// <li> If set to false, I-placements are suppressed and a default PQHEM or PQHMA placement order is used</ul>
        /// </summary>
        [Model(false)]
        public bool IPlacementIsAllowed {
            // Read-only here, and independent of APlacementIsAllowed. Each flag needs its own
            // remote call.
            get {
                using (new Log4NetRuntimeContextScope("get_bool IPlacementIsAllowed")) {			
                    // A missing session or exhausted retries yield false, meaning I-placements are
                    // reported as not allowed.
                    bool result = false;
                    int i = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // Fetches the server's flag for I-placements with the same
                                        // object identifiers used by every accessor in this class.
                                        result = GetChannel().get_IPlacementIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:bool IPlacementIsAllowed: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returns false for both a real false and the fallback cases.
                    return result;
                }
            }
        }
        #endregion	// bool IPlacementIsAllowed


        #region bool ViPlacementIsAllowed property
        /// <summary>
        /// Attribute: ViPlacementIsAllowed
        /// Specifies whether Vi-vision is allowed to be activated. If allowed, as and when the board is loaded into the machine it will be inspected to determine whether the board position is straight or not. After gathering this positional data it is placed and then should remain straight. If Vi-vision is not activated, boards typically shift a small amount within the SPA
        /// </summary>
        [Model(false)]
        public bool ViPlacementIsAllowed {
            // Read-only here. The permission is fetched from the server on every access.
            get {
                using (new Log4NetRuntimeContextScope("get_bool ViPlacementIsAllowed")) {			
                    // Defaults to false, so the permission reads as not allowed when no session
                    // exists or no attempt succeeds.
                    bool result = false;
                    int i = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // The boolean comes straight from the channel and is not
                                        // combined with any other placement flag.
                                        result = GetChannel().get_ViPlacementIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:bool ViPlacementIsAllowed: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returns the fetched flag after a successful break, otherwise false.
                    return result;
                }
            }
        }
        #endregion	// bool ViPlacementIsAllowed


        #region bool SupportsPrePickConfiguration property
        /// <summary>
        /// Attribute: SupportsPrePickConfiguration
        /// true if system support call of API.PrePickConfigureFeedersProcess
        /// </summary>
        [Model(false)]
        public bool SupportsPrePickConfiguration {
            // Read-only capability flag with the same locking and retry pattern as the other
            // getters.
            get {
                using (new Log4NetRuntimeContextScope("get_bool SupportsPrePickConfiguration")) {			
                    // False is the default, so a capability check made without a session, or after
                    // failed retries, reports no support.
                    bool result = false;
                    int i = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (i < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    //Handle communication exception
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    } else {																
                                        // The capability is read from the server for this object
                                        // on every access. Callers that check it repeatedly make a
                                        // remote call each time.
                                        result = GetChannel().get_SupportsPrePickConfiguration_Long(OID_Long, ParentId_Long, ServerObjectId);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                                } catch (System.Exception e) {
									Logger.DoLog("StationSetup:bool SupportsPrePickConfiguration: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // Returns the fetched capability after a successful break, otherwise false.
                    return result;
                }
            }
        }
        #endregion	// bool SupportsPrePickConfiguration

        #endregion	// Attribute Properties

		#endregion


	}
	#endregion	// StationSetup Class
}
