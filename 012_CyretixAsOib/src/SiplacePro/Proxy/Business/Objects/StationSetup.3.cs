/*
 * Exposes settings of a station setup object held by a remote service, one property per setting,
 * and every get and set is a synchronous call through the channel from GetChannel, keyed by
 * OID_Long, ParentId_Long and ServerObjectId. Every accessor runs the same retry loop, limited by
 * SessionInstance.MaxNumberOfRetryAttempts. While the session says the service is down and not
 * initializing, the loop skips the call and asks ReliableChannelHelper to recheck. Communication
 * and socket failures go to the helper, and anything else is logged and rethrown. The session's
 * IsServiceAlive flag is shared by all accessors, and writes also run inside a TransactionScope on
 * that session. Nothing is cached, so each read makes a fresh remote call.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Runtime.Serialization;   
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;   
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Properties;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    public sealed partial class StationSetup :  NonServerObjectBase ,
												IDeserializationCallback , 
												IProxy,
                                                IUndo
    {

        #region Property Proxy
        /// <summary>
        /// The right lane's fixed rail position, readable and writable. Both accessors go to the
        /// service on every access, so a read right after a write returns what the service now
        /// reports, not a local copy.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public double  FixedRailPositionRightConveyorLane 
        {
            // Returns the remote value, or 0.0 if the loop ends without a successful call. That
            // happens, for example, when MaxNumberOfRetryAttempts is 0 and the body never runs, or
            // when the helpers have raised the counter to the limit.
            get 
            {
                // Starts at default(double), which is what the caller receives if no call
                // succeeds. A real 0.0 from the service and a failed read therefore look the same
                // to the caller.
                double result = default(double);
                // The counter is shared with ReliableChannelHelper by ref. This accessor never
                // increments it itself, so the loop moves toward its limit only through
                // ForceCheckAlive and HandleCommunicationError.
                int __lock__retryCount = 0;

                // The limit is read from the session on every pass, so a change to
                // MaxNumberOfRetryAttempts during the loop takes effect at the next test.
                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Skips the remote call while the session marks the service as down.
                        // During initialization calls go through regardless of the flag.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          // The helper gets the counter by ref, so its recheck can move the loop
                          // toward the same limit that failed calls use.
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          // Jumps back to the loop test without touching the channel, so the next
                          // pass sees the counter and IsServiceAlive as the helper left them.
                          continue;
                        }
                        // Passes the three identifiers that locate this object on the service, and
                        // casts the reply to double before storing it.
                        result = (double)GetChannel().get_FixedRailPositionRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                        // Marks the service alive for the whole session once a call gets through.
                        // Other accessors on the same session then take the direct path instead of
                        // the recheck branch.
                        SessionInstance.IsServiceAlive = true;
                        // Leaves the loop on success, so a successful read reaches the service
                        // exactly once.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        // Communication faults are handled as retryable. The helper updates the
                        // counter and the session, and this catch does not rethrow, so control
                        // returns to the loop test.
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        // Socket errors get the same retryable handling as communication faults,
                        // through the same helper.
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is not retried. It is logged at Error level with a
                        // message naming the class and property, then rethrown.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double FixedRailPositionRightConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        // A bare throw keeps the original stack trace for the caller. The retry
                        // counter plays no part on this path.
                        throw;
                    }
                }
                // Reached either after a break with the fetched value, or after the loop test
                // fails with the default still in place.
                return result;
            }
            // Writes go through the same retry loop as the getter, but inside a TransactionScope
            // bound to SessionInstance.
            set
            {
                // The using block disposes the scope on every exit path. That includes the rethrow
                // in the general catch, where Commit is never reached.
                using (TransactionScope __lock__scope = new TransactionScope(SessionInstance))
                {
                    // Each write starts a fresh counter, so retries spent by earlier reads do not
                    // shorten this one.
                    int __lock__retryCount = 0;
                    
                    // The setter's limit is the same session setting as the getter's. With a limit
                    // of 0 no write is sent, yet Commit below still runs.
                    while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // While the service is marked down outside initialization, the new
                                // value is held back until a later pass finds the service alive.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                                continue;
                            }

                            // Sends the new value with the same three identifiers. The cast to
                            // double is an identity conversion here.
                            GetChannel().set_FixedRailPositionRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
                            SessionInstance.IsServiceAlive = true;
                            // Breaks on the first accepted write, so the value is not sent again
                            // after a success.
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException pCommException)
                        {
                            // A communication fault during a write is retried, so the same value
                            // can be sent again on the next pass.
                            ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException pSockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors that are not communication faults end the write. It is logged
                            // and rethrown, and the scope is disposed without Commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double FixedRailPositionRightConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Runs once the loop ends, both after a successful write and when the loop
                    // stops without one, since the code here does not tell the two cases apart.
                    __lock__scope.Commit();
                }
            }
        }
        /// <summary>
        /// Read-only companion of FixedRailPositionRightConveyorLane. It has no setter, so it
        /// cannot be changed through this class, and it yields 0.0 when no call succeeds.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public double  DefaultFixedRailPositionRightConveyorLane 
        {
            get 
            {
                double result = default(double);
                int __lock__retryCount = 0;

                // Each property keeps its own counter, so failures on one property do not carry
                // over to the next. Only the shared IsServiceAlive flag links them.
                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        // A separate remote call from the one behind
                        // FixedRailPositionRightConveyorLane, so comparing the two costs two round
                        // trips, each with its own retry loop.
                        result = (double)GetChannel().get_DefaultFixedRailPositionRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double DefaultFixedRailPositionRightConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Read-only flag. When no call succeeds the getter returns false, which the caller cannot
        /// tell apart from the service reporting false.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public bool  FixedRailPositionRightConveyorLaneEnabled 
        {
            get 
            {
                bool result = default(bool);
                int __lock__retryCount = 0;

                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        // The bool reply is stored as it comes, without the cast that the double
                        // properties apply.
                        result = GetChannel().get_FixedRailPositionRightConveyorLaneEnabled_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:bool FixedRailPositionRightConveyorLaneEnabled: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Read-only. It is fetched through its own channel method and retry loop, independent of
        /// MaxBoardWidthRightConveyorLane.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public double  DefaultMaxBoardWidthRightConveyorLane 
        {
            get 
            {
                double result = default(double);
                int __lock__retryCount = 0;

                // If a rethrown exception ends an earlier accessor, nothing is reset here. This
                // loop still starts from zero and reads IsServiceAlive as the earlier run left it.
                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        result = (double)GetChannel().get_DefaultMaxBoardWidthRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double DefaultMaxBoardWidthRightConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Read-only, like its Default counterpart. Neither maximum board width has a setter in
        /// this class.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public double  MaxBoardWidthRightConveyorLane 
        {
            get 
            {
                double result = default(double);
                int __lock__retryCount = 0;

                // Reading several lane values one after another makes one round trip per property,
                // and a down service is rechecked by whichever accessor runs first.
                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        result = (double)GetChannel().get_MaxBoardWidthRightConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double MaxBoardWidthRightConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// The left lane's fixed rail position. It mirrors the right-lane property with the same
        /// retry, logging and transaction handling, and differs only in the channel methods it
        /// calls.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public double  FixedRailPositionLeftConveyorLane 
        {
            get 
            {
                double result = default(double);
                int __lock__retryCount = 0;

                // The getter returns 0.0 when no call succeeds, just as the right-lane getter
                // does.
                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        result = (double)GetChannel().get_FixedRailPositionLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double FixedRailPositionLeftConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
            // Each setter opens and commits its own TransactionScope, so setting both lanes means
            // two scopes and two commits, in the order the caller assigns them.
            set
            {
                using (TransactionScope __lock__scope = new TransactionScope(SessionInstance))
                {
                    int __lock__retryCount = 0;
                    
                    // A limit of 1 allows a single pass at most. If that pass takes the recheck
                    // branch or hits a communication fault, the loop can end before any write is
                    // sent.
                    while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                                continue;
                            }

                            GetChannel().set_FixedRailPositionLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId, (double)value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException pCommException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException pSockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double FixedRailPositionLeftConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit is skipped only when an exception leaves the block. A loop that runs
                    // out of attempts still commits.
                    __lock__scope.Commit();
                }
            }
        }
        /// <summary>
        /// Read-only left-lane counterpart of the default right-lane position, with 0.0 returned
        /// when no call succeeds.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public double  DefaultFixedRailPositionLeftConveyorLane 
        {
            get 
            {
                double result = default(double);
                int __lock__retryCount = 0;

                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        result = (double)GetChannel().get_DefaultFixedRailPositionLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double DefaultFixedRailPositionLeftConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Read-only flag for the left lane. It has the same false-on-failure result as the
        /// right-lane flag.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public bool  FixedRailPositionLeftConveyorLaneEnabled 
        {
            get 
            {
                bool result = default(bool);
                int __lock__retryCount = 0;

                // The flag is read independently of FixedRailPositionLeftConveyorLane, so the two
                // values come from two separate calls.
                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        result = GetChannel().get_FixedRailPositionLeftConveyorLaneEnabled_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:bool FixedRailPositionLeftConveyorLaneEnabled: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Read-only. It has no setter in this class, and it returns 0.0 if the loop ends without a
        /// successful call.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public double  DefaultMaxBoardWidthLeftConveyorLane 
        {
            get 
            {
                double result = default(double);
                int __lock__retryCount = 0;

                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        result = (double)GetChannel().get_DefaultMaxBoardWidthLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double DefaultMaxBoardWidthLeftConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Read-only left-lane board width. It is fetched through its own channel method,
        /// separately from its Default counterpart.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public double  MaxBoardWidthLeftConveyorLane 
        {
            get 
            {
                double result = default(double);
                int __lock__retryCount = 0;

                // The Error log entry for this property is written only for exceptions that are
                // not communication faults. Retried faults leave no entry here.
                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        result = (double)GetChannel().get_MaxBoardWidthLeftConveyorLane_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:double MaxBoardWidthLeftConveyorLane: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// The Lookup attribute ties this property to the name PlacementModeAreaList. The enum
        /// crosses the channel as an int in both directions.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("PlacementModeAreaList")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public PlacementAreaPlacementMode  PlacementModeAreaFront 
        {
            get 
            {
                // Starts at PlacementAreaPlacementMode.Undefined instead of default, so a read
                // with no successful call yields Undefined.
                PlacementAreaPlacementMode result = PlacementAreaPlacementMode.Undefined;
                int __lock__retryCount = 0;

                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        // The int from the service is cast straight to the enum. C# accepts any
                        // int here, so a number with no named member comes through as that number,
                        // not as Undefined.
                        result = (PlacementAreaPlacementMode)GetChannel().get_PlacementModeAreaFront_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
            // Converts with (int)value, so any enum value, Undefined included, is sent as its
            // underlying number with no check in this class.
            set
            {
                using (TransactionScope __lock__scope = new TransactionScope(SessionInstance))
                {
                    int __lock__retryCount = 0;
                    
                    // Write retries follow the same limit and helper calls as the read path, so a
                    // slow service can delay this setter for several passes before Commit.
                    while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                                continue;
                            }

                            GetChannel().set_PlacementModeAreaFront_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException pCommException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException pSockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaFront: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit follows the loop exactly as in the rail-position setters.
                    __lock__scope.Commit();
                }
            }
        }
        /// <summary>
        /// Rear counterpart of PlacementModeAreaFront. It shares the same lookup name and the same
        /// int conversion both ways.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("PlacementModeAreaList")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public PlacementAreaPlacementMode  PlacementModeAreaRear 
        {
            get 
            {
                // Yields Undefined when the loop ends without a successful call.
                PlacementAreaPlacementMode result = PlacementAreaPlacementMode.Undefined;
                int __lock__retryCount = 0;

                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        // A value with no named member is cast through unchanged, as on the front
                        // area.
                        result = (PlacementAreaPlacementMode)GetChannel().get_PlacementModeAreaRear_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
            // The front and rear modes are written in separate scopes. Setting both gives two
            // commits, in the order the caller assigns them.
            set
            {
                using (TransactionScope __lock__scope = new TransactionScope(SessionInstance))
                {
                    int __lock__retryCount = 0;
                    
                    while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                                continue;
                            }

                            // The mode is sent as its int value. Nothing here checks it against
                            // the list named by the Lookup attribute.
                            GetChannel().set_PlacementModeAreaRear_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException pCommException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException pSockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:ProxyBizTypes.PlacementAreaPlacementMode PlacementModeAreaRear: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    __lock__scope.Commit();
                }
            }
        }
        /// <summary>
        /// Read-only flag taken from the service. False is returned both for a reported false and
        /// for a loop that ends without success.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public bool  APlacementIsAllowed 
        {
            get 
            {
                bool result = default(bool);
                int __lock__retryCount = 0;

                // This flag is not derived locally from the placement mode properties. It is a
                // separate channel call with its own retry loop.
                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        result = GetChannel().get_APlacementIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:bool APlacementIsAllowed: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Read-only and fetched separately from APlacementIsAllowed, so the two flags come from
        /// two calls and can reflect different moments on the service.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
             
		public bool  IPlacementIsAllowed 
        {
            get 
            {
                bool result = default(bool);
                int __lock__retryCount = 0;

                // The loop and catches are the same as in every other getter. Only the channel
                // method and the log text differ.
                while(__lock__retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref __lock__retryCount);
                          continue;
                        }
                        result = GetChannel().get_IPlacementIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException pCommException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pCommException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException pSockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref __lock__retryCount, pSockEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(string.Format("StationSetup:bool IPlacementIsAllowed: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Returns false when the retry limit is reached without a successful call, as do
                // the other bool getters.
                return result;
            }
        }
        #endregion
    }
}
