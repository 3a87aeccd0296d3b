/*
 * Runs a fixed set of remote planning queries for one session through the ICommonQueries channel
 * that SessionManager resolves for that session. Most queries first check their identity arguments
 * and pack them into a one-object or multiple-object input contract. Each then calls the channel
 * and wraps the reply, usually in a result class that also receives the session. Every query holds
 * the session's LockObject for its whole retry loop, so calls that share the session run one at a
 * time. Each loop makes at most MaxNumberOfRetryAttempts passes: a liveness check when the service
 * is marked dead, helper handling for communication and socket errors, and log-and-rethrow for
 * anything else. The constructor initializes the channel once, before any query can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    ///<summary>
    /// Queries generic information on the Siplace planning aspects in ONE.
    ///</summary> 
    public class CommonQueries
    {
        #region Constructors

        /// <summary>
        /// This constructor is intended for internal usage by the SessionManager only. It should never be called directly by any other function.
        /// </summary>
        internal CommonQueries(Session session)
        {
            // The session is stored before Initialize runs because Initialize takes
            // _session.LockObject and GetChannel reads SessionInstance. If these two lines were
            // swapped, Initialize would hit a null session and, since it catches every exception,
            // would only log the failure.
            _session = session;
            // Initialize logs and swallows any exception, so construction completes even when the
            // channel cannot be initialized. Such a problem only becomes visible when the first
            // query talks to the channel.
            Initialize();
        }
        #endregion

        /// <summary>
        /// Session property which returns a reference to the session instance.
        /// </summary>
        public Session SessionInstance
        {
            get
            {
                // A missing session is only logged at Error level, not rejected; the getter still
                // hands back null. The query methods read this property several times per attempt,
                // so each of those reads passes through this check.
                if (_session == null)
                {
                    Logger.DoLog("Session Instance not initialized for CommonQueries.", Logger.LogLevel.Error);
                }
                // Always returns the stored field. There is no lazy creation or fallback session,
                // so the value is exactly what the constructor received.
                return _session;
            }
        }

        #region Functions

        
        /// <summary>
        /// Executes a query for all component shapes and associated alternative shapes.
        /// </summary>
        /// <returns>Returns a QueryForAllComponentsWithAllAlternativeComponentShapesResult class object.</returns>
        public QueryForAllComponentsWithAllAlternativeComponentShapesResult QueryForAllComponentsWithAllAlternativeComponentShapes()
        {
            // Stays null unless a call succeeds. If every pass is used up on liveness checks or
            // handled communication errors, this null is what the caller receives.
            QueryForAllComponentsWithAllAlternativeComponentShapesResult result = null;
            // Counts passes through the loop. It is handed by reference to ReliableChannelHelper,
            // and those helper calls are the only code in this method that can change it, so they
            // decide when the loop gives up.
            var retry = 0;
            // The session's LockObject is held for the whole retry sequence, including liveness
            // checks. Other queries on the same session therefore cannot interleave with this one;
            // they wait until it returns or throws.
            lock (_session.LockObject)
            {
                // Example: with MaxNumberOfRetryAttempts = 3 the body runs while retry is 0, 1 or
                // 2, as far as the helpers advance it. With a limit of 0 the body never runs and
                // null is returned without any call.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The service is skipped only when it is marked dead and the session is
                        // not initializing. While IsInitializing is true the call goes ahead even
                        // if IsServiceAlive is false. A skipped pass produces no result and the
                        // loop re-checks retry afterwards.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // This query sends no input. The channel is fetched again through
                            // GetChannel on every attempt, and the raw reply is passed to the
                            // result class together with the session.
                            result = new QueryForAllComponentsWithAllAlternativeComponentShapesResult(GetChannel().QueryForAllComponentsWithAllAlternativeComponentShapes(), SessionInstance);
                            // The session is marked alive only after the reply has been wrapped.
                            // If building the wrapper throws, the flag is left as it was.
                            SessionInstance.IsServiceAlive = true;
                            // Leaves the loop on the first success. Without this break the same
                            // query would repeat until the retry counter reached its limit.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Communication failures are not thrown to the caller here. The helper
                        // gets the counter, the exception and the session, and the loop then
                        // re-tests the counter for another pass.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        // Socket errors take the same path as communication errors and share the
                        // same retry counter.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is not retried. It is logged with this method's name
                        // and rethrown with a bare throw, which keeps the original stack trace;
                        // the lock is released as the exception leaves.
                        Logger.DoLog("QueryForAllComponentsWithAllAlternativeComponentShapesResult(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Returned after the lock is released. Null means no attempt produced a reply.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all components in the component database which have the specified barcode assigned to them.
        /// </summary>
        /// <returns>Returns a List of Identity instances referencing the resulting components.</returns>
        public List<Identity> QueryAllComponentsHavingBarcode(string barcode)
        {
            // Unlike the other queries, this one starts with an empty list rather than null. If
            // the retry budget runs out, the caller gets an empty list, which looks the same as a
            // barcode with no matching components.
            var result = new List<Identity>();
            // Shared with the helpers by reference, as in the other queries. It is the only thing
            // that ends the loop besides the break after a successful call.
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The barcode is passed through without any check. Null or empty
                            // strings go to the service unchanged, and no identity validation
                            // applies to this query.
                            var dataContractResult = GetChannel().QueryAllComponentsHavingBarcode(barcode);
                            // The session is marked alive as soon as the raw reply arrives, before
                            // the returned items are mapped to identities.
                            SessionInstance.IsServiceAlive = true;

                            // Each returned item is turned into an Identity by passing its
                            // OID_Long to SessionInstance.GetIdentity. Select is lazy and is
                            // evaluated inside AddRange, still within the try block and the lock.
                            // Example: a reply with three entries appends three identities in
                            // reply order.
                            result.AddRange(dataContractResult.Select(identity => SessionInstance.GetIdentity(identity.OID_Long)));
                            // Break after the list is filled, so the method returns only what one
                            // successful reply produced.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication failures, including any raised while mapping OIDs to
                        // identities, are logged under this method's name and rethrown unchanged.
                        Logger.DoLog("QueryAllComponentsHavingBarcode(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Never null: either the filled list or the empty list created at the start.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all components belong to a board taking their coplanarity into account. 
        /// If the same component is included in the BOM several times but with varying coplanarity specifications, 
        /// only the most restrictive value is used. 
        /// When assembling the component, the component shape referenced in the component 
        /// assembly is used. If a component occurrence (= refdesignator) references a component not used in any 
        /// component assembly, the default component shape of the component is used. 
        /// If the default component shape also is not set.
        /// </summary>
        /// <returns>Returns a QueryBoardForComponentsWithCoplanarityResult class object.</returns>
        public QueryBoardForComponentsWithCoplanarityResult QueryBoardForComponentsWithCoplanarity(Identity boardIdentity)
        {
            // Fails fast with ArgumentException for a null identity or any type other than Board,
            // for example a Component identity. This runs before the lock, so a bad argument
            // neither waits on other queries nor touches the channel.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryBoardForComponentsWithCoplanarityResult result = null;
            var retry = 0;
            // Built once outside the loop. Every retry sends this same input object carrying the
            // board's data-contract form.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same gate as every query: known dead and not initializing means this
                        // pass is spent on a liveness check instead of the query.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board parameter goes to the channel's matching operation and the
                            // reply is wrapped with the session. If no attempt reaches this line,
                            // the method returns null.
                            result = new QueryBoardForComponentsWithCoplanarityResult(GetChannel().QueryBoardForComponentsWithCoplanarity(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Only communication and socket errors are retried. Any other failure,
                        // including one thrown while building the wrapper, is logged under this
                        // method's name and rethrown to the caller.
                        Logger.DoLog("QueryBoardForComponentsWithCoplanarity(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            return result;
        }
       
        /// <summary>
        /// Executes a query for board, component, component shape and "number of component occurrences" (number of component placements 
        /// (refdesignators) within the board). When assembling the component, the component shape referenced in the 
        /// component assembly is used. If a component occurrence (= refdesignator) references a component not used 
        /// in any component assembly, the default component shape of the component is used. If the default component 
        /// shape also is not set.
        /// </summary>
        /// <returns>Returns a QueryBoardForCompWithCompShapeAndQuantityResult class object.</returns>
        public QueryBoardForCompWithCompShapeAndQuantityResult QueryBoardForCompWithCompShapeAndQuantity(Identity boardIdentity)
        {
            // Accepts only a Board identity. The error text names both types; for a Line identity
            // passed here it reads expected type 'Board', identity type 'Line'.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryBoardForCompWithCompShapeAndQuantityResult result = null;
            var retry = 0;
            // Converted to its data contract before the lock is taken. A failure in the conversion
            // therefore surfaces at once and uses no retry.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // This branch uses up a loop pass without running the query. With a
                            // dead service, passes can be spent on checks until the helper marks
                            // the service alive or the counter reaches its limit.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board's input object is sent and the reply is wrapped together
                            // with the session. IsServiceAlive is set only after this line
                            // succeeds.
                            result = new QueryBoardForCompWithCompShapeAndQuantityResult(GetChannel().QueryBoardForCompWithCompShapeAndQuantity(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("QueryBoardForCompWithCompShapeAndQuantity(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null here means the retry budget ran out before any reply was wrapped.
            return result;
        }



        /// <summary>
        /// Executes a query for all boards in which a component is used.
        /// </summary>
        /// <returns>Returns a QueryBoardsForComponentResult class object.</returns>
        public QueryBoardsForComponentResult QueryBoardsForComponent(Identity componentIdentity)
        {
            // Requires a Component identity. A ComponentShape identity has a different
            // ObjectServerType and is rejected here with ArgumentException.
            CheckIdentityForObjectType(componentIdentity, Proxy.Types.ObjectServerType.Component);
            QueryBoardsForComponentResult result = null;
            var retry = 0;
            // The component's data contract is the only input. It is created once and reused
            // unchanged across every retry.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = componentIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // ForceCheckAlive receives retry by reference, so liveness checks can
                            // draw on the same budget as failed calls.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply for the given component is wrapped with the session.
                            // Reaching the break below is the only way this method returns a
                            // non-null result.
                            result = new QueryBoardsForComponentResult(GetChannel().QueryBoardsForComponent(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown. The counter is not touched on this path, so no
                        // further attempts follow.
                        Logger.DoLog("QueryBoardsForComponent(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            return result;
        }
       
        /// <summary>
        /// Executes a query for all cameras using a component shape during a lineset run. 
        /// The cameras to be looked on down-looking heads with up-looking cameras are not included.
        /// </summary>
        /// <returns>Returns a QueryCamerasForComponentShapeResult class object.</returns>
        public QueryCamerasForComponentShapeResult QueryCamerasForComponentShape(Identity componentShapeIdentity)
        {
            // Only ComponentShape identities pass. A Component identity throws even though the two
            // are related, because the check compares ObjectServerType exactly.
            CheckIdentityForObjectType(componentShapeIdentity, Proxy.Types.ObjectServerType.ComponentShape);
            QueryCamerasForComponentShapeResult result = null;
            var retry = 0;
            // The shape identity is converted once. The same input object is resent on each retry
            // rather than rebuilt.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = componentShapeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                // MaxNumberOfRetryAttempts is read through SessionInstance on every pass. The
                // limit in force is the session's value at each check, not a copy taken when the
                // method started.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The shape's input goes to the channel and the reply is wrapped with
                            // the session. This is the only line in the loop that produces a
                            // result.
                            result = new QueryCamerasForComponentShapeResult(GetChannel().QueryCamerasForComponentShape(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Handled without rethrowing. If the helper does not throw, control
                        // returns to the while condition for another pass.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("QueryCamerasForComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when every pass failed or was spent on liveness checks; otherwise the wrapper
            // built on the last pass.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all components which use the specified component shape.
        /// </summary>
        /// <returns>Returns a QueryComponentsForComponentShapeResult class object.</returns>
        public QueryComponentsForComponentShapeResult QueryComponentsForComponentShape(Identity componentShapeIdentity)
        {
            // Same ComponentShape rule as the camera query. Validation comes first, so no data
            // contract is built for a rejected identity.
            CheckIdentityForObjectType(componentShapeIdentity, Proxy.Types.ObjectServerType.ComponentShape);
            QueryComponentsForComponentShapeResult result = null;
            var retry = 0;
            // One-object input carrying the shape, created before the lock and shared by all
            // attempts.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = componentShapeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is initializing the query is sent even if the service
                        // is marked dead. Only outside initialization does a dead flag divert this
                        // pass to ForceCheckAlive.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // Sent with the shape's input object. The wrapper receives the raw
                            // reply and the session.
                            result = new QueryComponentsForComponentShapeResult(GetChannel().QueryComponentsForComponentShape(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions end the method at once. The log line carries this
                        // method's name and the original exception object.
                        Logger.DoLog("QueryComponentsForComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component types that may be plugged to a feeder.
        /// </summary>
        /// <returns>Returns a QueryComponentsForFeederResult class object.</returns>
        public QueryComponentsForFeederResult QueryComponentsForFeeder(Identity feederOrReserveTypeIdentity)
        {
            // The flags are (normal feeders and tray reserves, tray feeders, processing feeders) =
            // (true, false, true). LinearFeederType, TapeFeederType, TrayReserveType and
            // ProcessingFeederType pass; TrayFeederType and MatrixTrayFeederType throw
            // ArgumentException.
            CheckIdentityForFeederOrReserveType(feederOrReserveTypeIdentity, true, false, true);
            QueryComponentsForFeederResult result = null;
            var retry = 0;
            // The identity is sent as is, whichever allowed feeder or reserve type it has. No
            // extra type tag is added to the parameter.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = feederOrReserveTypeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // A pass that goes here does not call QueryComponentsForFeeder.
                            // Whether the next pass does depends on the liveness state and counter
                            // the helper leaves behind.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The feeder or reserve input is sent and the reply is wrapped with
                            // the session.
                            result = new QueryComponentsForFeederResult(GetChannel().QueryComponentsForFeeder(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Rethrown after logging. Only the two communication-related exception
                        // types are kept inside the loop.
                        Logger.DoLog("QueryComponentsForFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes, which the specified camera type can look at.
        /// </summary>
        /// <returns>Returns a QueryComponentShapesForCameraResult class object.</returns>
        public QueryComponentShapesForCameraResult QueryComponentShapesForCamera(Identity cameraTypeIdentity)
        {
            // Requires a CameraType identity, checked before the lock. A null or differently typed
            // identity throws ArgumentException with no service call.
            CheckIdentityForObjectType(cameraTypeIdentity, Proxy.Types.ObjectServerType.CameraType);
            QueryComponentShapesForCameraResult result = null;
            var retry = 0;
            // The camera type's data contract is built once and reused by each attempt.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = cameraTypeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session. The wrapper is built before
                            // IsServiceAlive is set and before the break.
                            result = new QueryComponentShapesForCameraResult(GetChannel().QueryComponentShapesForCamera(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any exception other than a communication or socket error is logged under
                        // this method's name and rethrown with its stack trace intact.
                        Logger.DoLog("QueryComponentShapesForCamera(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes, which can be placed when using the specific (single) type of feeders. 
        /// 
        /// NOTICE that this query does not list the component shapes with restricted-feeder  set to false.  
        /// 
        /// For QueryComponentShapesForSetupAndFeeder  component shapes may also be listed with restrictions on feeders.
        /// </summary>
        /// <returns>Returns a QueryComponentShapesForFeederResult class object.</returns>
        public QueryComponentShapesForFeederResult QueryComponentShapesForFeeder(Identity feederOrReserveTypeIdentity)
        {
            // Flags (true, false, false) narrow this to LinearFeederType, TapeFeederType and
            // TrayReserveType. Unlike QueryComponentsForFeeder, a ProcessingFeederType identity is
            // rejected here, as are tray and matrix tray feeder types.
            CheckIdentityForFeederOrReserveType(feederOrReserveTypeIdentity, true, false, false);
            QueryComponentShapesForFeederResult result = null;
            var retry = 0;
            // Built after validation and outside the lock, so only accepted feeder or reserve
            // identities are ever sent.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = feederOrReserveTypeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply for the feeder or reserve type is wrapped with the
                            // session, then the loop ends on the break below.
                            result = new QueryComponentShapesForFeederResult(GetChannel().QueryComponentShapesForFeeder(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Communication errors stay inside the loop. The helper may advance the
                        // counter before the next pass.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("QueryComponentShapesForFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the service never answered within the retry budget.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes that the specific nozzle type can handle. 
        /// 
        /// Nozzle types to be looked "on down-looking heads with up-looking sensor" are not included.
        /// </summary>
        /// <returns>Returns a QueryComponentShapesForNozzleResult class object.</returns>
        public QueryComponentShapesForNozzleResult QueryComponentShapesForNozzle(Identity nozzleTypeIdentity)
        {
            // Requires a NozzleType identity. Any other type, for example CameraType, throws
            // ArgumentException naming both types.
            CheckIdentityForObjectType(nozzleTypeIdentity, Proxy.Types.ObjectServerType.NozzleType);
            QueryComponentShapesForNozzleResult result = null;
            var retry = 0;
            // One-object input for the nozzle type, shared across all attempts.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = nozzleTypeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The dead-and-not-initializing test is re-evaluated on every pass, so a
                        // helper that marks the service alive lets the next pass send the query.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The nozzle type's reply is wrapped with the session.
                            result = new QueryComponentShapesForNozzleResult(GetChannel().QueryComponentShapesForNozzle(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-retryable failures are logged and rethrown, which also releases the
                        // session lock.
                        Logger.DoLog("QueryComponentShapesForNozzle(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes which currently are not assigned to any component. 
        /// Such lists may grow if components in the component database are renamed with higher version 
        /// numbers.
        /// </summary>
        /// <returns>Returns a QueryForAllComponentShapesNotAssignedToComponentResult class object.</returns>
        public QueryForAllComponentShapesNotAssignedToComponentResult QueryForAllComponentShapesNotAssignedToComponent()
        {
            // No arguments, so nothing is validated. The first thing that can fail is taking the
            // session lock or running the loop.
            QueryForAllComponentShapesNotAssignedToComponentResult result = null;
            var retry = 0;
            // The lock is taken on the session's LockObject for the whole query, as in every other
            // query method.
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The call carries no input. Each retry simply repeats the
                            // parameterless operation on a freshly fetched channel reference.
                            result = new QueryForAllComponentShapesNotAssignedToComponentResult(GetChannel().QueryForAllComponentShapesNotAssignedToComponent(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // The helper decides whether the failure uses up a pass. The loop
                        // condition is re-tested afterwards.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("QueryForAllComponentShapesNotAssignedToComponent(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null only when the loop ended without a successful reply.
            return result;
        }

        /// <summary>
        /// Executes a query for all component shapes which contain a comment (BERICHT/MEMO).
        /// </summary>
        /// <returns>Returns a QueryForAllComponentShapesWithCommentsResult class object.</returns>
        public QueryForAllComponentShapesWithCommentsResult QueryForAllComponentShapesWithComments()
        {
            // Starts null; a successful reply replaces it before the break.
            QueryForAllComponentShapesWithCommentsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                // Example: if the limit is 2 and two handled failures each advance retry by one,
                // the loop ends and null is returned. How much retry grows per failure is up to
                // the helper.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // Parameterless query; the raw reply and the session both go to the
                            // result constructor.
                            result = new QueryForAllComponentShapesWithCommentsResult(GetChannel().QueryForAllComponentShapesWithComments(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged with this method's name and rethrown, so the caller sees the
                        // original exception type.
                        Logger.DoLog("QueryForAllComponentShapesWithComments(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            return result;
        }
       
        /// <summary>
        /// Executes a query for all components which neither have a main component shape nor an alternative component shape assigned to them."
        /// </summary>
        /// <returns>Returns a QueryForAllComponentsWithComponentShapeNotInPlacementListsResult class object.</returns>
        public QueryForAllComponentsWithComponentShapeNotInPlacementListsResult QueryForAllComponentsWithComponentShapeNotInPlacementLists()
        {
            // No input to check. The method goes straight to the lock and retry loop.
            QueryForAllComponentsWithComponentShapeNotInPlacementListsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // Only reached when the service is flagged dead outside
                            // initialization. The query itself is not attempted on this pass.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session. A failure inside the result
                            // constructor is neither a communication nor a socket exception, so it
                            // is logged and rethrown.
                            result = new QueryForAllComponentsWithComponentShapeNotInPlacementListsResult(GetChannel().QueryForAllComponentsWithComponentShapeNotInPlacementLists(), SessionInstance);
                            // The alive flag is written only on success and never cleared in this
                            // method. Clearing it, if that happens, is left to the helpers.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("QueryForAllComponentsWithComponentShapeNotInPlacementLists(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Returned after the lock is released.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes which have (not NULL) component shape dimensions.
        /// </summary>
        /// <returns>Returns a QueryForAllCompShapesWithDimensionsResult class object.</returns>
        public QueryForAllCompShapesWithDimensionsResult QueryForAllCompShapesWithDimensions()
        {
            // Parameterless query sharing the same retry skeleton as the rest of the class.
            QueryForAllCompShapesWithDimensionsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                // The loop has no delay of its own between passes. Any waiting between retries
                // would have to come from the helpers.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session; no argument is sent.
                            result = new QueryForAllCompShapesWithDimensionsResult(GetChannel().QueryForAllCompShapesWithDimensions(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        // Socket exceptions are caught separately from CommunicationException but
                        // handled identically.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("QueryForAllCompShapesWithDimensions(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null means no successful attempt.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes which contain a comment (BERICHT/MEMO) and have (not NULL) component shape dimensions.
        /// </summary>
        /// <returns>Returns a QueryForAllCompsWithCompShapeCommentAndDimensionsResult class object.</returns>
        public QueryForAllCompsWithCompShapeCommentAndDimensionsResult QueryForAllCompsWithCompShapeCommentAndDimensions()
        {
            // No parameters, so no ArgumentException can come from this method.
            QueryForAllCompsWithCompShapeCommentAndDimensionsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is flagged dead outside initialization, this pass
                        // delegates to ForceCheckAlive, which shares the counter by reference.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The wrapper gets the raw reply together with the session.
                            result = new QueryForAllCompsWithCompShapeCommentAndDimensionsResult(GetChannel().QueryForAllCompsWithCompShapeCommentAndDimensions(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown; no further passes run after an unexpected
                        // exception.
                        Logger.DoLog("QueryForAllCompsWithCompShapeCommentAndDimensions(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // The wrapped reply from the single successful attempt, or null.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all board attributes used in specific recipe.
        /// </summary>
        /// <returns>Returns a QueryForBoardAttributesOfRecipeResult class object.</returns>
        public QueryForBoardAttributesOfRecipeResult QueryForBoardAttributesOfRecipe(Identity recipeIdentity)
        {
            // Requires a Recipe identity. A Board or Line identity is rejected before anything is
            // sent.
            CheckIdentityForObjectType(recipeIdentity, Proxy.Types.ObjectServerType.Recipe);
            QueryForBoardAttributesOfRecipeResult result = null;
            var retry = 0;
            // The recipe's data contract is the only input, prepared once before the lock.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = recipeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The recipe input is sent and the reply is wrapped with the session.
                            result = new QueryForBoardAttributesOfRecipeResult(GetChannel().QueryForBoardAttributesOfRecipe(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Handled through the helper rather than thrown. The caller sees either a
                        // later success or a null result.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("QueryForBoardAttributesOfRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the retry budget was used up.
            return result;
        }

        /// <summary>
        /// Returns for each board (component support) using the passed PlacementListIdentity one BoardInformation.
        /// </summary>
        /// <returns>Returns a QueryForBoardsUsingPlacementListResult class object.</returns>
        public QueryForBoardsUsingPlacementListResult QueryForBoardsUsingPlacementList(Identity placementListIdentity)
        {
            // Requires a PlacementList identity. Boards that use the list are what the service
            // returns, but a Board identity itself is rejected here.
            CheckIdentityForObjectType(placementListIdentity, Proxy.Types.ObjectServerType.PlacementList);
            QueryForBoardsUsingPlacementListResult result = null;
            var retry = 0;
            // Single-identity input built once and reused across passes.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = placementListIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The placement list's input goes to the channel and the reply is
                            // wrapped with the session.
                            result = new QueryForBoardsUsingPlacementListResult(GetChannel().QueryForBoardsUsingPlacementList(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected failures are logged under this method's name and rethrown.
                        Logger.DoLog("QueryForBoardsUsingPlacementList(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no pass produced a reply.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes which are not used on several boards at a time.
        /// </summary>
        /// <returns>Returns a QueryForComponentShapesNotUsedOnSeveralBoardsResult class object.</returns>
        public QueryForComponentShapesNotUsedOnSeveralBoardsResult QueryForComponentShapesNotUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
            // Starts as an empty multiple-object input; the helper below fills its Identities
            // collection.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // Every entry must be a Board identity. A null list, a null entry or a non-Board entry
            // throws ArgumentException. Example: [board A, board B] adds two contracts in that
            // order; an empty list passes and sends an empty collection.
            CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, param, Proxy.Types.ObjectServerType.Board);

            // Declared after validation, because the list check may throw before any result is
            // needed.
            QueryForComponentShapesNotUsedOnSeveralBoardsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The whole board list travels in one request; the reply is wrapped
                            // with the session.
                            result = new QueryForComponentShapesNotUsedOnSeveralBoardsResult(GetChannel().QueryForComponentShapesNotUsedOnSeveralBoards(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown. No partial result is returned for multi-board
                        // input.
                        Logger.DoLog("QueryForComponentShapesNotUsedOnSeveralBoards(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes used by the specified setups.
        /// </summary>
        /// <returns>Returns a QueryForComponentShapesOfSetupsResult class object.</returns>
        public QueryForComponentShapesOfSetupsResult QueryForComponentShapesOfSetups(List<Identity> setupIdentities)
        {
            // Empty multiple-object input, filled from the setup list by the helper.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // Every entry must be a Setup identity. One wrong entry anywhere in the list rejects
            // the whole call, even if the earlier entries were valid.
            CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, Proxy.Types.ObjectServerType.Setup);

            QueryForComponentShapesOfSetupsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // All setups are queried in one request; the reply is wrapped with the
                            // session.
                            result = new QueryForComponentShapesOfSetupsResult(GetChannel().QueryForComponentShapesOfSetups(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Rethrown after logging; the caller gets the original exception.
                        Logger.DoLog("QueryForComponentShapesOfSetups(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the service never answered within the budget.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all component shapes which are used on several boards at a time.
        /// </summary>
        /// <returns>Returns a QueryForComponentShapesUsedOnSeveralBoardsResult class object.</returns>
        public QueryForComponentShapesUsedOnSeveralBoardsResult QueryForComponentShapesUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
            // Multiple-object input for a set of boards.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // Boards are checked and copied in list order. Duplicate entries are not removed and
            // are sent as often as they appear.
            CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, param, Proxy.Types.ObjectServerType.Board);

            QueryForComponentShapesUsedOnSeveralBoardsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board list is sent and the reply is wrapped with the session.
                            result = new QueryForComponentShapesUsedOnSeveralBoardsResult(GetChannel().QueryForComponentShapesUsedOnSeveralBoards(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Only communication and socket errors are retried; everything else is
                        // logged and rethrown.
                        Logger.DoLog("QueryForComponentShapesUsedOnSeveralBoards(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the loop ran out of passes.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes with cameras.
        /// </summary>
        /// <returns>Returns a QueryForComponentShapesWithCamerasResult class object.</returns>
        public QueryForComponentShapesWithCamerasResult QueryForComponentShapesWithCameras()
        {
            // No input. The method relies only on session state and the channel.
            QueryForComponentShapesWithCamerasResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                // Each pass re-reads the limit and both liveness flags through SessionInstance.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The parameterless reply is wrapped with the session.
                            result = new QueryForComponentShapesWithCamerasResult(GetChannel().QueryForComponentShapesWithCameras(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged with this method's name and rethrown.
                        Logger.DoLog("QueryForComponentShapesWithCameras(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // The wrapper from the successful pass, or null.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes with nozzles.
        /// </summary>
        /// <returns>Returns a QueryForComponentShapesWithNozzlesResult class object.</returns>
        public QueryForComponentShapesWithNozzlesResult QueryForComponentShapesWithNozzles()
        {
            // Parameterless query; nothing to validate.
            QueryForComponentShapesWithNozzlesResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // A liveness check replaces the query on this pass when the service is
                            // known dead and not initializing.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForComponentShapesWithNozzlesResult(GetChannel().QueryForComponentShapesWithNozzles(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Rethrown after logging, which ends the retry loop at once.
                        Logger.DoLog("QueryForComponentShapesWithNozzles(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all components which are not used on several boards at a time.
        /// </summary>
        /// <returns>Returns a QueryForComponentsNotUsedOnSeveralBoardsResult class object.</returns>
        public QueryForComponentsNotUsedOnSeveralBoardsResult QueryForComponentsNotUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
            // Empty multiple-object input for the board list.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // All entries must be Board identities. A single ComponentShape identity mixed into
            // the list throws ArgumentException and no request is sent.
            CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, param, Proxy.Types.ObjectServerType.Board);

            QueryForComponentsNotUsedOnSeveralBoardsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // One request carries all boards; the reply is wrapped with the
                            // session.
                            result = new QueryForComponentsNotUsedOnSeveralBoardsResult(GetChannel().QueryForComponentsNotUsedOnSeveralBoards(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-retryable failures are logged and rethrown.
                        Logger.DoLog("QueryForComponentsNotUsedOnSeveralBoards(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the budget ran out.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all components of the specified setups.
        /// </summary>
        /// <returns>Returns a QueryForComponentsOfSetupsResult class object.</returns>
        public QueryForComponentsOfSetupsResult QueryForComponentsOfSetups(List<Identity> setupIdentities)
        {
            // Multiple-object input for the setups.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // Setup identities only. A null list is rejected with ArgumentException, while an
            // empty list is accepted and sent as an empty collection.
            CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, Proxy.Types.ObjectServerType.Setup);

            QueryForComponentsOfSetupsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The setup list is sent; the reply is wrapped with the session.
                            result = new QueryForComponentsOfSetupsResult(GetChannel().QueryForComponentsOfSetups(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown unchanged.
                        Logger.DoLog("QueryForComponentsOfSetups(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all components of the specified setups which are not used on boards.
        /// </summary>
        /// <returns>Returns a QueryForComponentsOfSetupsNotUsedOnBoardsResult class object.</returns>
        public QueryForComponentsOfSetupsNotUsedOnBoardsResult QueryForComponentsOfSetupsNotUsedOnBoards(List<Identity> setupIdentities)
        {
            // Multiple-object input filled from the setup list.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // The same Setup-only rule as the other setup queries. Entries are copied in list
            // order.
            CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, Proxy.Types.ObjectServerType.Setup);

            QueryForComponentsOfSetupsNotUsedOnBoardsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // One request for all setups; the reply is wrapped with the session.
                            result = new QueryForComponentsOfSetupsNotUsedOnBoardsResult(GetChannel().QueryForComponentsOfSetupsNotUsedOnBoards(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Unexpected exceptions are logged and rethrown.
                        Logger.DoLog("QueryForComponentsOfSetupsNotUsedOnBoards(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when every pass failed or was spent on liveness checks.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all components of the specified setups with information about the boards where they are used.
        /// 
        /// NOTICE: If the queried components are not used on boards, all information fields will be empty.
        /// </summary>
        /// <returns>Returns a QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult class object.</returns>
        public QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed(List<Identity> setupIdentities)
        {
            // Multiple-object input for the setups.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // Setup identities only. Validation finishes before the lock, so a bad list never
            // waits on other queries.
            CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, Proxy.Types.ObjectServerType.Setup);

            QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply for all given setups is wrapped with the session.
                            result = new QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult(GetChannel().QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged under this method's name and rethrown.
                        Logger.DoLog("QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the retry budget was used up.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all component locations of the specified components of the specified setups.
        /// </summary>
        /// <returns>Returns a QueryForComponentsOfSetupsWithLocationResult class object.</returns>
        public QueryForComponentsOfSetupsWithLocationResult QueryForComponentsOfSetupsWithLocation(List<Identity> setupIdentities, Identity componentIdentity)
        {
            // One multiple-object input carries both the setup list and the extra component
            // identity.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // Setups are checked and copied first. A bad setup list throws before the component is
            // looked at.
            CheckIdentitiesForObjectTypeAndCopyToParam(setupIdentities, param, Proxy.Types.ObjectServerType.Setup);
            // The component must be a Component identity. It is checked only after every setup has
            // passed.
            CheckIdentityForObjectType(componentIdentity, Proxy.Types.ObjectServerType.Component);
            // The component goes in AdditionalIdentitiy, kept apart from the setup contracts in
            // Identities. Adding it to Identities instead would mix it into the setup list.
            param.AdditionalIdentitiy = componentIdentity.ToDataContract();

            QueryForComponentsOfSetupsWithLocationResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // Setups and component travel in one request; the reply is wrapped
                            // with the session.
                            result = new QueryForComponentsOfSetupsWithLocationResult(GetChannel().QueryForComponentsOfSetupsWithLocation(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown; no retry follows.
                        Logger.DoLog("QueryForComponentsOfSetupsWithLocation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all components which are used on several boards at a time.
        /// </summary>
        /// <returns>Returns a QueryForComponentsUsedOnSeveralBoardsResult class object.</returns>
        public QueryForComponentsUsedOnSeveralBoardsResult QueryForComponentsUsedOnSeveralBoards(List<Identity> boardIdentities)
        {
            // Multiple-object input for boards.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // Board identities only, checked and copied in list order before the lock.
            CheckIdentitiesForObjectTypeAndCopyToParam(boardIdentities, param, Proxy.Types.ObjectServerType.Board);

            QueryForComponentsUsedOnSeveralBoardsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board list is sent and the reply is wrapped with the session.
                            result = new QueryForComponentsUsedOnSeveralBoardsResult(GetChannel().QueryForComponentsUsedOnSeveralBoards(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForComponentsUsedOnSeveralBoards(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the service never answered.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all components with component shapes.
        /// </summary>
        /// <returns>Returns a QueryForComponentsWithComponentShapeResult class object.</returns>
        public QueryForComponentsWithComponentShapeResult QueryForComponentsWithComponentShape()
        {
            // Parameterless query; result stays null until a reply is wrapped.
            QueryForComponentsWithComponentShapeResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The liveness gate runs before every attempt, not just the first.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForComponentsWithComponentShapeResult(GetChannel().QueryForComponentsWithComponentShape(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown with the original stack trace.
                        Logger.DoLog("QueryForComponentsWithComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the loop gave up.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all components on the specific board with quantity.
        /// </summary>
        /// <returns>Returns a QueryForComponentsWithQuantityOnBoardResult class object.</returns>
        public QueryForComponentsWithQuantityOnBoardResult QueryForComponentsWithQuantityOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity; a PlacementList identity is rejected even though
            // placement lists belong to boards.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryForComponentsWithQuantityOnBoardResult result = null;
            var retry = 0;
            // The board's contract is prepared once and reused across retries.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board input is sent and the reply is wrapped with the session.
                            result = new QueryForComponentsWithQuantityOnBoardResult(GetChannel().QueryForComponentsWithQuantityOnBoard(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForComponentsWithQuantityOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes with a reduced acceleration.
        /// A reduced acceleration needs to be set if the components are too heavy to be placed with maximum acceleration.
        /// </summary>
        /// <returns>Returns a QueryForCompShapesWithReducedAccelerationResult class object.</returns>
        public QueryForCompShapesWithReducedAccelerationResult QueryForCompShapesWithReducedAcceleration()
        {
            // No input to validate.
            QueryForCompShapesWithReducedAccelerationResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                // The loop ends either on the break after success or when the helpers have raised
                // retry to the limit.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForCompShapesWithReducedAccelerationResult(GetChannel().QueryForCompShapesWithReducedAcceleration(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForCompShapesWithReducedAcceleration(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the budget ran out.
            return result;
        }
        /// <summary>
        /// Executes a query for all component shapes with a reduced acceleration and also provides
        /// information about board id, matrix position and matrix id - if they are used.
        /// A reduced acceleration needs to be set if the components are too heavy to be placed with maximum acceleration.
        /// </summary>
        /// <returns>Returns a QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult class object.</returns>
        public QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed()
        {
            // Parameterless variant that sends no input of its own and returns a different result
            // type from the query above.
            QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Outside initialization, a dead flag diverts this pass to
                        // ForceCheckAlive.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult(GetChannel().QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsed(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for cycle times of a recipe in the Lines belonging to a recipe.
        /// </summary>
        /// <returns>Returns a QueryForCycleTimeOfRecipeResult class object.</returns>
        public QueryForCycleTimeOfRecipeResult QueryForCycleTimeOfRecipe(Identity recipeIdentity)
        {
            // Requires a Recipe identity.
            CheckIdentityForObjectType(recipeIdentity, Proxy.Types.ObjectServerType.Recipe);
            QueryForCycleTimeOfRecipeResult result = null;
            var retry = 0;
            // One-object input for the recipe, built before the lock.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = recipeIdentity.ToDataContract() }; 
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The recipe input is sent and the reply is wrapped with the session.
                            result = new QueryForCycleTimeOfRecipeResult(GetChannel().QueryForCycleTimeOfRecipe(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForCycleTimeOfRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no pass produced a reply.
            return result;
        }
       
        /// <summary>
        /// Executes a query for cycle times of a board with all recipes.
        /// </summary>
        /// <returns>Returns a QueryForCycleTimesOfBoardResult class object.</returns>
        public QueryForCycleTimesOfBoardResult QueryForCycleTimesOfBoard(Identity boardIdentity)
        {
            // Requires a Board identity; cycle times are queried for this board only.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryForCycleTimesOfBoardResult result = null;
            var retry = 0;
            // Single-board input shared by all attempts.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board input is sent and the reply is wrapped with the session.
                            result = new QueryForCycleTimesOfBoardResult(GetChannel().QueryForCycleTimesOfBoard(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForCycleTimesOfBoard(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the budget was used up.
            return result;
        }
       
        /// <summary>
        /// Executes a query for cycle times of a board in one special Line with all recipes.
        /// </summary>
        /// <returns>Returns a QueryForCycleTimesOfBoardInLineResult class object.</returns>
        public QueryForCycleTimesOfBoardInLineResult QueryForCycleTimesOfBoardInLine(Identity boardIdentity, Identity lineIdentity)
        {
            // Both arguments are validated before any input is built; the board is checked first.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            // The line must be a Line identity. A Board passed in this position throws, even if
            // the first argument was valid.
            CheckIdentityForObjectType(lineIdentity, Proxy.Types.ObjectServerType.Line);
            QueryForCycleTimesOfBoardInLineResult result = null;
            var retry = 0;
            // Two identities travel in the multiple-object input rather than a one-object input
            // with an extra field.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // The board is added first and the line second, so the board sits at index 0 and the
            // line at index 1 of Identities. Swapping these two lines changes what the service
            // receives.
            param.Identities.Add(boardIdentity.ToDataContract());
            param.Identities.Add(lineIdentity.ToDataContract());
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The two-identity input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryForCycleTimesOfBoardInLineResult(GetChannel().QueryForCycleTimesOfBoardInLine(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForCycleTimesOfBoardInLine(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for feeder information of all components.
        /// </summary>
        /// <returns>Returns a QueryForFeederInformationOfAllComponentsResult class object.</returns>
        public QueryForFeederInformationOfAllComponentsResult QueryForFeederInformationOfAllComponents()
        {
            // Parameterless query.
            QueryForFeederInformationOfAllComponentsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A dead service outside initialization leads to a liveness check instead
                        // of the query on this pass.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForFeederInformationOfAllComponentsResult(GetChannel().QueryForFeederInformationOfAllComponents(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForFeederInformationOfAllComponents(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the loop ran out of passes.
            return result;
        }

        /// <summary>
        /// Executes a query for feeder/tray information of all component shapes.
        /// </summary>
        /// <returns>Returns a QueryForFeederInformationOfAllComponentShapesResult class object.</returns>
        public QueryForFeederInformationOfAllComponentShapesResult QueryForFeederInformationOfAllComponentShapes()
        {
            // No input; result stays null until the reply is wrapped.
            QueryForFeederInformationOfAllComponentShapesResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session; the call sends no argument.
                            result = new QueryForFeederInformationOfAllComponentShapesResult(GetChannel().QueryForFeederInformationOfAllComponentShapes(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Handled by the helper; the loop continues if the counter allows.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForFeederInformationOfAllComponentShapes(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when every pass failed.
            return result;
        }

        /// <summary>
        /// Executes a query for all relevant information of all feeders (excluding component shape).
        /// Component shape information is not retrieved because this requires readterminal 
        /// operation before call of QueryForFeederInformationOfComponentsShapes.
        /// So please use QueryForFeederInformationOfComponentsShapes to request this additional
        /// information.
        /// </summary>
        /// <returns>Returns a QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult class object.</returns>
        public QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult QueryForFeederInformationOfAllComponentsWithoutComponentShapes()
        {
            // Parameterless query with its own result type.
            QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The gate is checked afresh on each pass, so a liveness check that
                        // succeeds lets the next pass send the query.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult(GetChannel().QueryForFeederInformationOfAllComponentsWithoutComponentShapes(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForFeederInformationOfAllComponentsWithoutComponentShapes(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the budget ran out.
            return result;
        }

        /// <summary>
        /// Executes a query for all relevant information of all trays (excluding component shape).
        /// Component shape information is not retrieved because this requires readterminal 
        /// operation before call of QueryForFeederInformationOfComponentsShapes.
        /// So please use QueryForFeederInformationOfComponentsShapes to request this additional
        /// information.
        /// </summary>
        /// <returns>Returns a QueryForFeederInformationOfAllTraysResult class object.</returns>
        public QueryForFeederInformationOfAllTraysResult QueryForFeederInformationOfAllTrays()
        {
            // No input to validate.
            QueryForFeederInformationOfAllTraysResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForFeederInformationOfAllTraysResult(GetChannel().QueryForFeederInformationOfAllTrays(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Communication errors go to the helper with the shared counter.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForFeederInformationOfAllTrays(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no pass succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all relevant information of a component.
        /// </summary>
        /// <returns>Returns a QueryForFeederInformationOfComponentResult class object.</returns>
        public QueryForFeederInformationOfComponentResult QueryForFeederInformationOfComponent(Identity componentIdentity)
        {
            // Requires a Component identity, checked before the lock.
            CheckIdentityForObjectType(componentIdentity, Proxy.Types.ObjectServerType.Component);
            QueryForFeederInformationOfComponentResult result = null;
            var retry = 0;
            // One-object input for the component, reused unchanged on retries.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = componentIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The component input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryForFeederInformationOfComponentResult(GetChannel().QueryForFeederInformationOfComponent(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForFeederInformationOfComponent(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all feeders with a component of a setup plugged.
        /// 
        /// NOTICE: If the specify component is not used on a board, the result will be still empty.
        /// </summary>
        /// <returns>Returns a QueryForFeedersWithComponentOfSetupResult class object.</returns>
        public QueryForFeedersWithComponentOfSetupResult QueryForFeedersWithComponentOfSetup(Identity setupIdentity)
        {
            // Requires a Setup identity; only one setup is accepted here, unlike the setup-list
            // queries.
            CheckIdentityForObjectType(setupIdentity, Proxy.Types.ObjectServerType.Setup);
            QueryForFeedersWithComponentOfSetupResult result = null;
            var retry = 0;
            // Single-setup input built once.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = setupIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The setup input is sent and the reply is wrapped with the session.
                            result = new QueryForFeedersWithComponentOfSetupResult(GetChannel().QueryForFeedersWithComponentOfSetup(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForFeedersWithComponentOfSetup(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the budget was used up.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all jobs and defined production schedules using one of the specified recipes.
        /// </summary>
        /// <returns>Returns a QueryForJobsAndProductionSchedulesUsingRecipeResult class object.</returns>
        public QueryForJobsAndProductionSchedulesUsingRecipeResult QueryForJobsAndProductionSchedulesUsingRecipe(List<Identity> recipeIdentities)
        {
            // Multiple-object input for recipes.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // Recipe identities only. Each entry is checked and copied in order, and the first
            // wrong entry throws.
            CheckIdentitiesForObjectTypeAndCopyToParam(recipeIdentities, param, Proxy.Types.ObjectServerType.Recipe);
            // Declared before the result here, unlike most queries; the order has no effect on
            // behaviour.
            var retry = 0;
            QueryForJobsAndProductionSchedulesUsingRecipeResult result = null;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // All recipes travel in one request; the reply is wrapped with the
                            // session.
                            result = new QueryForJobsAndProductionSchedulesUsingRecipeResult(GetChannel().QueryForJobsAndProductionSchedulesUsingRecipe(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForJobsAndProductionSchedulesUsingRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all nozzles mounted in the heads of setups.
        /// </summary>
        /// <returns>Returns a QueryForNozzlesInHeadsOfSetupsResult class object.</returns>
        public QueryForNozzlesInHeadsOfSetupsResult QueryForNozzlesInHeadsOfSetups()
        {
            // Parameterless query over setups; no identity is sent.
            QueryForNozzlesInHeadsOfSetupsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A liveness check replaces the query when the service is flagged dead
                        // outside initialization.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForNozzlesInHeadsOfSetupsResult(GetChannel().QueryForNozzlesInHeadsOfSetups(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForNozzlesInHeadsOfSetups(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the loop gave up.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all nozzles mounted in the nozzle changers of setups.
        /// </summary>
        /// <returns>Returns a QueryForNozzlesInNozzleChangersOfSetupsResult class object.</returns>
        public QueryForNozzlesInNozzleChangersOfSetupsResult QueryForNozzlesInNozzleChangersOfSetups()
        {
            // No input to validate.
            QueryForNozzlesInNozzleChangersOfSetupsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForNozzlesInNozzleChangersOfSetupsResult(GetChannel().QueryForNozzlesInNozzleChangersOfSetups(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Handled by the helper rather than thrown.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForNozzlesInNozzleChangersOfSetups(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for the specified board for the number of placed and omitted components.
        /// </summary>
        /// <returns>Returns a QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult class object.</returns>
        public QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult QueryForNumberOfPlacedAndOmittedComponentsOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult result = null;
            var retry = 0;
            // Single-board input prepared before the lock.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board input is sent and the reply is wrapped with the session.
                            result = new QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult(GetChannel().QueryForNumberOfPlacedAndOmittedComponentsOnBoard(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForNumberOfPlacedAndOmittedComponentsOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the budget ran out.
            return result;
        }
       
        /// <summary>
        /// Executes a query for the specified placement list. Computes the number of placed and omitted component shapes and groups.
        /// </summary>
        /// <returns>Returns a QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult class object.</returns>
        public QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList(Identity placementListIdentity)
        {
            // Requires a PlacementList identity; a Board identity is rejected, even though a
            // board-level counterpart of this query exists.
            CheckIdentityForObjectType(placementListIdentity, Proxy.Types.ObjectServerType.PlacementList);
            QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult result = null;
            var retry = 0;
            // One-object input for the placement list.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = placementListIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The placement list input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult(GetChannel().QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForNumberOfPlacedAndOmittedComponentsOnPlacementList(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for the specified board for the quantity of each component shape with information about the number of placed and omitted component shapes.
        /// </summary>
        /// <returns>Returns a QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult class object.</returns>
        public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult result = null;
            var retry = 0;
            // Board input built once and shared by retries.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board input is sent and the reply is wrapped with the session.
                            result = new QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult(GetChannel().QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the loop ran out.
            return result;
        }
        
        /// <summary>
        /// Executes a query for the specified placement list for the quantity of each component shape and the number of placed and omitted component shapes.
        /// </summary>
        /// <returns>Returns a QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult class object.</returns>
        public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList(Identity placementListIdentity)
        {
            // Requires a PlacementList identity.
            CheckIdentityForObjectType(placementListIdentity, Proxy.Types.ObjectServerType.PlacementList);
            QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult result = null;
            var retry = 0;
            // One-object input for the placement list.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = placementListIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The placement list input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult(GetChannel().QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceList(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the budget was used up.
            return result;
        }
       
        /// <summary>
        /// Executes a query for the specified board for the quantity of each component and the number of placed and omitted components.
        /// </summary>
        /// <returns>Returns a QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult class object.</returns>
        public QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult QueryForNumberOfPlacedCompsPerCompTypeOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult result = null;
            var retry = 0;
            // Board input, prepared once.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board input is sent and the reply is wrapped with the session.
                            result = new QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult(GetChannel().QueryForNumberOfPlacedCompsPerCompTypeOnBoard(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForNumberOfPlacedCompsPerCompTypeOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for the specified placement list for the quantity of each component and the number of placed and omitted components.
        /// </summary>
        /// <returns>Returns a QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult class object.</returns>
        public QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList(Identity placementListIdentity)
        {
            // Requires a PlacementList identity.
            CheckIdentityForObjectType(placementListIdentity, Proxy.Types.ObjectServerType.PlacementList);
            QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult result = null;
            var retry = 0;
            // One-object input for the placement list.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = placementListIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The placement list input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult(GetChannel().QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForNumberOfPlacedCompsPerCompTypeOnPlacementList(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }
        
        /// <summary>
        /// Executes a query for the specified board for the length on placed 
        /// and omitted components.
        /// </summary>
        /// <returns>Returns a QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult class object.</returns>
        public QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult result = null;
            var retry = 0;
            // Board input, reused unchanged on every retry.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board input is sent and the reply is wrapped with the session.
                            result = new QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult(GetChannel().QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoard(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the budget ran out.
            return result;
        }
       
        /// <summary>
        /// Executes a query for placement lists of a board.
        /// </summary>
        /// <returns>Returns a QueryForPlacementListsOfBoardResult class object.</returns>
        public QueryForPlacementListsOfBoardResult QueryForPlacementListsOfBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryForPlacementListsOfBoardResult result = null;
            var retry = 0;
            // One-object input for the board.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board input is sent and the reply is wrapped with the session.
                            result = new QueryForPlacementListsOfBoardResult(GetChannel().QueryForPlacementListsOfBoard(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForPlacementListsOfBoard(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for the quantity of the component shapes using the specified component on the specified placement list.
        /// </summary>
        /// <returns>Returns a QueryForQuantityOfComponentOnPlacementListResult class object.</returns>
        public QueryForQuantityOfComponentOnPlacementListResult QueryForQuantityOfComponentOnPlacementList(Identity placementListIdentity, Identity componentIdentity)
        {
            // The placement list is validated first and the component second; either failure
            // throws before any input is built.
            CheckIdentityForObjectType(placementListIdentity, Proxy.Types.ObjectServerType.PlacementList);
            // The second argument must be a Component identity, not a ComponentShape.
            CheckIdentityForObjectType(componentIdentity, Proxy.Types.ObjectServerType.Component);
            QueryForQuantityOfComponentOnPlacementListResult result = null;
            var retry = 0;
            // Both identities go in the multiple-object input.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // The placement list is added first, then the component, so they sit at index 0 and 1
            // of Identities. The caller's argument order does not matter, but the order of these
            // two Add calls does.
            param.Identities.Add(placementListIdentity.ToDataContract());
            param.Identities.Add(componentIdentity.ToDataContract());
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The two-identity input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryForQuantityOfComponentOnPlacementListResult(GetChannel().QueryForQuantityOfComponentOnPlacementList(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForQuantityOfComponentOnPlacementList(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no pass succeeded.
            return result;
        }
        
        /// <summary>
        /// Executes a query for the refdesignators of the component shapes using the specified component on the specified placement list.
        /// </summary>
        /// <returns>Returns a QueryForRefDesignatorsOfComponentOnPlaceListResult class object.</returns>
        public QueryForRefDesignatorsOfComponentOnPlaceListResult QueryForRefDesignatorsOfComponentOnPlaceList(Identity placementListIdentity, Identity componentIdentity)
        {
            // Placement list checked first, then the component, as in the quantity query above.
            CheckIdentityForObjectType(placementListIdentity, Proxy.Types.ObjectServerType.PlacementList);
            CheckIdentityForObjectType(componentIdentity, Proxy.Types.ObjectServerType.Component);
            QueryForRefDesignatorsOfComponentOnPlaceListResult result = null;
            var retry = 0;
            // Multiple-object input with two entries.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // The placement list goes in at index 0 and the component at index 1.
            param.Identities.Add(placementListIdentity.ToDataContract());
            param.Identities.Add(componentIdentity.ToDataContract());
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The two-identity input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryForRefDesignatorsOfComponentOnPlaceListResult(GetChannel().QueryForRefDesignatorsOfComponentOnPlaceList(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForRefDesignatorsOfComponentOnPlaceList(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the budget was used up.
            return result;
        }
        
        /// <summary>
        /// Executes a query for the refdesignators with place coordinates and angle of the component shapes using the specified component on the specified placement list.
        /// </summary>
        /// <returns>Returns a QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult class object.</returns>
        public QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList(Identity placementListIdentity, Identity componentIdentity)
        {
            // The same two checks in the same order: placement list, then component.
            CheckIdentityForObjectType(placementListIdentity, Proxy.Types.ObjectServerType.PlacementList);
            CheckIdentityForObjectType(componentIdentity, Proxy.Types.ObjectServerType.Component);
            QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult result = null;
            var retry = 0;
            // Multiple-object input holding the two identities.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects();
            // The placement list is added before the component, keeping the same index layout as
            // the other placement-list-and-component queries.
            param.Identities.Add(placementListIdentity.ToDataContract());
            param.Identities.Add(componentIdentity.ToDataContract());
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The two-identity input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult(GetChannel().QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceList(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no attempt succeeded.
            return result;
        }
        
        /// <summary>
        /// Executes a query for the specified placement list for the refdesignators with place coordinates.
        /// </summary>
        /// <returns>Returns a QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult class object.</returns>
        public QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult QueryForRefDesignatorsWithPlaceCoordOfPlaceList(Identity placementListIdentity)
        {
            // Requires a PlacementList identity; no component is involved in this variant.
            CheckIdentityForObjectType(placementListIdentity, Proxy.Types.ObjectServerType.PlacementList);
            QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult result = null;
            var retry = 0;
            // One-object input for the placement list.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = placementListIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The placement list input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult(GetChannel().QueryForRefDesignatorsWithPlaceCoordOfPlaceList(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForRefDesignatorsWithPlaceCoordOfPlaceList(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all tables which are not referenced by any setup.
        /// </summary>
        /// <returns>Returns a QueryForTablesNotReferencedBySetupsResult class object.</returns>
        public QueryForTablesNotReferencedBySetupsResult QueryForTablesNotReferencedBySetups()
        {
            // Parameterless query.
            QueryForTablesNotReferencedBySetupsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A liveness check replaces the query when the service is known dead
                        // outside initialization.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForTablesNotReferencedBySetupsResult(GetChannel().QueryForTablesNotReferencedBySetups(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForTablesNotReferencedBySetups(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the loop gave up.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all component shapes of the specified component are mounted in nozzles of heads.
        /// If the default nozzle or alternative nozzles are not set, an empty list is returned.
        /// </summary>
        /// <returns>Returns a QueryNozzlesForComponentResult class object.</returns>
        public QueryNozzlesForComponentResult QueryNozzlesForComponent(Identity componentIdentity)
        {
            // Requires a Component identity.
            CheckIdentityForObjectType(componentIdentity, Proxy.Types.ObjectServerType.Component);
            QueryNozzlesForComponentResult result = null;
            var retry = 0;
            // One-object input for the component.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = componentIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The component input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryNozzlesForComponentResult(GetChannel().QueryNozzlesForComponent(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryNozzlesForComponent(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null only when no attempt succeeded. An empty answer from the service still comes
            // back inside a non-null wrapper.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all placement lists of a component.
        /// </summary>
        /// <returns>Returns a QueryPlacementListsForComponentResult class object.</returns>
        public QueryPlacementListsForComponentResult QueryPlacementListsForComponent(Identity componentIdentity)
        {
            // Requires a Component identity.
            CheckIdentityForObjectType(componentIdentity, Proxy.Types.ObjectServerType.Component);
            QueryPlacementListsForComponentResult result = null;
            var retry = 0;
            // Component input built once before the lock.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = componentIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The component input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryPlacementListsForComponentResult(GetChannel().QueryPlacementListsForComponent(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryPlacementListsForComponent(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the budget ran out.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all placement lists of a component shapes.
        /// </summary>
        /// <returns>Returns a QueryPlacementListsForComponentShapeResult class object.</returns>
        public QueryPlacementListsForComponentShapeResult QueryPlacementListsForComponentShape(Identity componentShapeIdentity)
        {
            // Requires a ComponentShape identity; a Component identity is rejected here.
            CheckIdentityForObjectType(componentShapeIdentity, Proxy.Types.ObjectServerType.ComponentShape);
            QueryPlacementListsForComponentShapeResult result = null;
            var retry = 0;
            // One-object input for the shape.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = componentShapeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The shape input is sent and the reply is wrapped with the session.
                            result = new QueryPlacementListsForComponentShapeResult(GetChannel().QueryPlacementListsForComponentShape(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryPlacementListsForComponentShape(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no pass succeeded.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all production schedules belonging to the specified line.
        /// </summary>
        /// <returns>Returns a QueryProductionSchedulesForLineResult class object.</returns>
        public QueryProductionSchedulesForLineResult QueryProductionSchedulesForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            CheckIdentityForObjectType(lineIdentity, Proxy.Types.ObjectServerType.Line);
            QueryProductionSchedulesForLineResult result = null;
            var retry = 0;
            // One-object input for the line.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = lineIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The line input is sent and the reply is wrapped with the session.
                            result = new QueryProductionSchedulesForLineResult(GetChannel().QueryProductionSchedulesForLine(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryProductionSchedulesForLine(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all recipes using a board.
        /// </summary>
        /// <returns>Returns a QueryRecipesForBoardResult class object.</returns>
        public QueryRecipesForBoardResult QueryRecipesForBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QueryRecipesForBoardResult result = null;
            var retry = 0;
            // Board input, shared by all retries.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board input is sent and the reply is wrapped with the session.
                            result = new QueryRecipesForBoardResult(GetChannel().QueryRecipesForBoard(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryRecipesForBoard(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the budget was used up.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all recipes using a specific Custom Data Extension and containing the specific Custom Data Extension Value.
        /// </summary>
        /// <returns>Returns a QueryRecipesForCustomDataExtensionResult class object.</returns>
        public QueryRecipesForCustomDataExtensionResult QueryRecipesForCustomDataExtension(Identity lineIdentity, string customDataExtensionKey)
        {
            // Only the line is validated. The custom data extension key is not checked, so null or
            // empty keys reach the service unchanged.
            CheckIdentityForObjectType(lineIdentity, Proxy.Types.ObjectServerType.Line);
            QueryRecipesForCustomDataExtensionResult result = null;
            var retry = 0;
            // The line's contract and the key travel together in one input object; the key goes in
            // AdditionalStringParameter.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = lineIdentity.ToDataContract(), AdditionalStringParameter = customDataExtensionKey };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The line-and-key input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryRecipesForCustomDataExtensionResult(GetChannel().QueryRecipesForCustomDataExtension(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryRecipesForCustomDataExtension(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all recipes using a line.
        /// </summary>
        /// <returns>Returns a QueryRecipesForLineResult class object.</returns>
        public QueryRecipesForLineResult QueryRecipesForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            CheckIdentityForObjectType(lineIdentity, Proxy.Types.ObjectServerType.Line);
            QueryRecipesForLineResult result = null;
            var retry = 0;
            // One-object input for the line.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = lineIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The line input is sent and the reply is wrapped with the session.
                            result = new QueryRecipesForLineResult(GetChannel().QueryRecipesForLine(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryRecipesForLine(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the loop ran out.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all recipes using a line.
        /// </summary>
        /// <returns>Returns a QueryRecipesForLine2Result class object.</returns>
        public QueryRecipesForLine2Result QueryRecipesForLine2(Identity lineIdentity)
        {
            // Same Line check and input as QueryRecipesForLine; the two differ in the channel
            // operation called and the result type returned.
            CheckIdentityForObjectType(lineIdentity, Proxy.Types.ObjectServerType.Line);
            QueryRecipesForLine2Result result = null;
            var retry = 0;
            // One-object input for the line.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = lineIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // Calls the channel's QueryRecipesForLine2 operation and wraps its
                            // reply in QueryRecipesForLine2Result.
                            result = new QueryRecipesForLine2Result(GetChannel().QueryRecipesForLine2(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryRecipesForLine2(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all setups (Placing Stations) containing specified board.
        /// </summary>
        /// <returns>Returns a QuerySetupsForBoardResult class object.</returns>
        public QuerySetupsForBoardResult QuerySetupsForBoard(Identity boardIdentity)
        {
            // Requires a Board identity.
            CheckIdentityForObjectType(boardIdentity, Proxy.Types.ObjectServerType.Board);
            QuerySetupsForBoardResult result = null;
            var retry = 0;
            // Board input, built once.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = boardIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The board input is sent and the reply is wrapped with the session.
                            result = new QuerySetupsForBoardResult(GetChannel().QuerySetupsForBoard(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QuerySetupsForBoard(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the budget ran out.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all setups containing the specified feeder.
        /// </summary>
        /// <returns>Returns a QuerySetupsForFeederResult class object.</returns>
        public QuerySetupsForFeederResult QuerySetupsForFeeder(Identity feederOrReserveTypeIdentity)
        {
            // All three flags are true, so all six feeder and reserve types pass: linear, tape,
            // tray reserve, tray, matrix tray and processing. Any other type, or null, throws
            // ArgumentException.
            CheckIdentityForFeederOrReserveType(feederOrReserveTypeIdentity, true, true, true);
            QuerySetupsForFeederResult result = null;
            var retry = 0;
            // The feeder or reserve identity is sent as is in a one-object input.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = feederOrReserveTypeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The input is sent and the reply is wrapped with the session.
                            result = new QuerySetupsForFeederResult(GetChannel().QuerySetupsForFeeder(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QuerySetupsForFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all setups (Placing Stations) using a line.
        /// </summary>
        /// <returns>Returns a QuerySetupsForLineResult class object.</returns>
        public QuerySetupsForLineResult QuerySetupsForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            CheckIdentityForObjectType(lineIdentity, Proxy.Types.ObjectServerType.Line);
            QuerySetupsForLineResult result = null;
            var retry = 0;
            // One-object input for the line.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = lineIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The line input is sent and the reply is wrapped with the session.
                            result = new QuerySetupsForLineResult(GetChannel().QuerySetupsForLine(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QuerySetupsForLine(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no attempt succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all stations using a line.
        /// </summary>
        /// <returns>Returns a QueryStationsForLineResult class object.</returns>
        public QueryStationsForLineResult QueryStationsForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            CheckIdentityForObjectType(lineIdentity, Proxy.Types.ObjectServerType.Line);
            QueryStationsForLineResult result = null;
            var retry = 0;
            // Line input, reused across retries.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = lineIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The line input is sent and the reply is wrapped with the session.
                            result = new QueryStationsForLineResult(GetChannel().QueryStationsForLine(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryStationsForLine(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the budget was used up.
            return result;
        }
        
        /// <summary>
        /// Executes a query for all stations of the setups using the specified component.
        /// </summary>
        /// <returns>Returns a QueryStationsOfSetupsForComponentResult class object.</returns>
        public QueryStationsOfSetupsForComponentResult QueryStationsOfSetupsForComponent(Identity componentIdentity)
        {
            // Requires a Component identity.
            CheckIdentityForObjectType(componentIdentity, Proxy.Types.ObjectServerType.Component);
            QueryStationsOfSetupsForComponentResult result = null;
            var retry = 0;
            // One-object input for the component.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = componentIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The component input is sent and the reply is wrapped with the
                            // session.
                            result = new QueryStationsOfSetupsForComponentResult(GetChannel().QueryStationsOfSetupsForComponent(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryStationsOfSetupsForComponent(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no pass succeeded.
            return result;
        }
       
        /// <summary>
        /// Executes a query for all trays belonging to the specified feeder.
        /// </summary>
        /// <returns>Returns a QueryTraysForFeederResult class object.</returns>
        public QueryTraysForFeederResult QueryTraysForFeeder(Identity feederTypeIdentity)
        {
            // Flags (false, true, false) admit only TrayFeederType and MatrixTrayFeederType. For
            // example, a TapeFeederType identity falls through every test and throws
            // ArgumentException.
            CheckIdentityForFeederOrReserveType(feederTypeIdentity, false, true, false);
            QueryTraysForFeederResult result = null;
            var retry = 0;
            // The tray feeder identity is sent as is in a one-object input.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = feederTypeIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The input is sent and the reply is wrapped with the session.
                            result = new QueryTraysForFeederResult(GetChannel().QueryTraysForFeeder(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryTraysForFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }

        /// <summary>
        /// Executes a query for all process tags used on the bottom side of boards.
        /// </summary>
        /// <returns>Returns a QueryForProcessTagsOfBoardBottomSideResult class object.</returns>
        public QueryForProcessTagsOfBoardBottomSideResult QueryForProcessTagsOfBoardBottomSide()
        {
            // Parameterless query.
            QueryForProcessTagsOfBoardBottomSideResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A liveness check replaces the query when the service is flagged dead
                        // outside initialization.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForProcessTagsOfBoardBottomSideResult(GetChannel().QueryForProcessTagsOfBoardBottomSide(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForProcessTagsOfBoardBottomSide(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the loop gave up.
            return result;
        }

        /// <summary>
        /// Executes a query for all process tags used on the top side of boards.
        /// </summary>
        /// <returns>Returns a QueryForProcessTagsOfBoardTopSideResult class object.</returns>
        public QueryForProcessTagsOfBoardTopSideResult QueryForProcessTagsOfBoardTopSide()
        {
            // Parameterless query for the other board side, with its own channel operation and
            // result type.
            QueryForProcessTagsOfBoardTopSideResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForProcessTagsOfBoardTopSideResult(GetChannel().QueryForProcessTagsOfBoardTopSide(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Handled by the helper with the shared counter.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForProcessTagsOfBoardTopSide(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }

        /// <summary>
        /// Executes a query for all process tags of all lines.
        /// </summary>
        /// <returns>Returns a QueryForProcessTagsOfLineResult class object.</returns>
        public QueryForProcessTagsOfLineResult QueryForProcessTagsOfLine()
        {
            // Parameterless query; no line is selected by the caller.
            QueryForProcessTagsOfLineResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForProcessTagsOfLineResult(GetChannel().QueryForProcessTagsOfLine(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForProcessTagsOfLine(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the budget ran out.
            return result;
        }

        /// <summary>
        /// Executes a query for all boards in siplace planning aspects. 
        /// </summary>
        /// <returns>Returns a QueryForBoardDimensionsResult class object.</returns>
        public QueryForBoardDimensionsResult QueryForBoardDimensions()
        {
            // Parameterless query.
            QueryForBoardDimensionsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForBoardDimensionsResult(GetChannel().QueryForBoardDimensions(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Communication failures stay inside the loop.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForBoardDimensions(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }

        /// <summary>
        /// Executes a query for all jobs belonging to the specified line.
        /// </summary>
        /// <returns>Returns a QueryJobsForLineResult class object.</returns>
        public QueryJobsForLineResult QueryJobsForLine(Identity lineIdentity)
        {
            // Requires a Line identity.
            CheckIdentityForObjectType(lineIdentity, Proxy.Types.ObjectServerType.Line);
            QueryJobsForLineResult result = null;
            var retry = 0;
            // One-object input for the line.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = lineIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The line input is sent and the reply is wrapped with the session.
                            result = new QueryJobsForLineResult(GetChannel().QueryJobsForLine(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryJobsForLine(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no pass succeeded.
            return result;
        }

        /// <summary>
        /// Executes a query for all recipes used in setups.
        /// NOTICE: Only one of all identical recipes found in all setups is queried. 
        /// This means, that the queries result object may contain less recipes than requested. 
        /// Recipe DataContracts contain recipe name and version. Some fields which are needed for 
        /// assembly process may not available in the query for all recipes, not referenced by setup.
        /// </summary>
        /// <returns>Returns a QueryRecipesForSetupsResult class object.</returns>
        public QueryRecipesForSetupsResult QueryRecipesForSetups()
        {
            // Parameterless query over all setups.
            QueryRecipesForSetupsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A liveness check replaces the query on this pass when the service is
                        // known dead outside initialization.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryRecipesForSetupsResult(GetChannel().QueryRecipesForSetups(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged with the text given here and rethrown.
                        Logger.DoLog("QueryRecipesForSetup(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the budget was used up.
            return result;
        }

        /// <summary>
        /// Marking the method obsolete makes callers get a compile-time warning with this message.
        /// The method itself still runs the full retry loop.
        /// </summary>
        [System.Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
        ///<summary>
        /// Executes a query for all recipes used in Printer Setups.
        /// NOTICE: Only one of all identical recipes found in all Printer Setups is queried. 
        /// This means, that the queries result object may contain less recipes than requested. 
        /// Recipe DataContracts contain recipe name and version. Some fields which are needed for 
        /// assembly process may not available in the query for all recipes, not referenced by setup.
        /// </summary>
        /// <returns>Returns a QueryRecipesForPrinterSetupsResult class object.</returns>
        public QueryRecipesForPrinterSetupsResult QueryRecipesForPrinterSetups()
        {
            // Parameterless query; nothing to validate.
            QueryRecipesForPrinterSetupsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryRecipesForPrinterSetupsResult(GetChannel().QueryRecipesForPrinterSetups(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryRecipesForPrinterSetups(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no attempt succeeded.
            return result;
        }

        /// <summary>
        /// Executes a query for all jobs belonging to all setups.
        /// </summary>
        /// <returns>Returns a QueryJobsForSetupsResult class object.</returns>
        public QueryJobsForSetupsResult QueryJobsForSetups()
        {
            // Parameterless query over all setups.
            QueryJobsForSetupsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryJobsForSetupsResult(GetChannel().QueryJobsForSetups(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        // Handled by the helper; the loop re-tests the counter afterwards.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryJobsForSetups(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no pass succeeded.
            return result;
        }

        /// <summary>
        /// Obsolete: callers get a compile-time warning, while the method still runs normally.
        /// </summary>
        [System.Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
        ///<summary>
        /// Executes a query for all jobs belonging to a Printer Setup.
        /// </summary>
        /// <returns>Returns a QueryJobsForPrinterSetupResult class object.</returns>
        public QueryJobsForPrinterSetupResult QueryJobsForPrinterSetup(Identity printerSetupIdentity)
        {
            QueryJobsForPrinterSetupResult result = null;
            var retry = 0;
            // No identity type check runs here, unlike the other single-identity queries. The
            // identity is converted directly, so whatever type it has is sent to the service.
            var param = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputOneObject { Identity = printerSetupIdentity.ToDataContract() };
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The input is sent and the reply is wrapped with the session.
                            result = new QueryJobsForPrinterSetupResult(GetChannel().QueryJobsForPrinterSetup(param), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryJobsForPrinterSetup(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when the budget ran out.
            return result;
        }

        /// <summary>
        /// Executes a query for all boards for which the vacuum tool is used
        /// </summary>
        /// <returns>Returns a QueryBoardsForVacuumToolTypeResult class object.</returns>
        public QueryBoardsForVacuumToolTypeResult QueryBoardsForVacuumToolType()
        {
            // Parameterless query.
            QueryBoardsForVacuumToolTypeResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryBoardsForVacuumToolTypeResult(GetChannel().QueryBoardsForVacuumToolType(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryBoardsForVacuumToolType(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if no attempt succeeded.
            return result;
        }

        /// <summary>
        /// Executes a query for all boards for which height measurements points were taught
        /// </summary>
        /// <returns>Returns a QueryBoardsForHeightMeasurementPointsResult class object</returns>
        public QueryBoardsForHeightMeasurementPointsResult QueryBoardsForHeightMeasurementPoints()
        {
            // Parameterless query.
            QueryBoardsForHeightMeasurementPointsResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryBoardsForHeightMeasurementPointsResult(GetChannel().QueryBoardsForHeightMeasurementPoints(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryBoardsForHeightMeasurementPoints(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null when no pass succeeded.
            return result;
        }

        /// <summary>
        /// Returns a QueryForRefDesignatorsWithPlaceAccuracyResult structure of the placements with non-standard place accuracy value in the current recipe,set of attributes and callage of board placed in placecoordinates.
        /// </summary>
        /// <returns>Returns a QueryForRefDesignatorsWithPlaceAccuracyResult class object.</returns>
        public QueryForRefDesignatorsWithPlaceAccuracyResult QueryForRefDesignatorsWithPlaceAccuracy()
        {
            // Parameterless query; the caller passes no recipe or board.
            QueryForRefDesignatorsWithPlaceAccuracyResult result = null;
            var retry = 0;
            lock (_session.LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A liveness check replaces the query when the service is flagged dead
                        // outside initialization.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The reply is wrapped with the session.
                            result = new QueryForRefDesignatorsWithPlaceAccuracyResult(GetChannel().QueryForRefDesignatorsWithPlaceAccuracy(), SessionInstance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException cException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Logged and rethrown.
                        Logger.DoLog("QueryForRefDesignatorsWithPlaceAccuracy(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Null if the budget was used up.
            return result;
        }
        #endregion
        #region Private helper functions 
        /// <summary>
        /// Initializes the native query service channel
        /// </summary>
        private void Initialize()
        {
            // Every exception from channel initialization is logged and swallowed, so the
            // constructor always finishes. Queries later meet whatever state the channel was left
            // in.
            try
            {
                // Runs under the same session lock that every query takes, so initialization
                // cannot overlap other code holding that lock.
                lock (_session.LockObject)
                {
                    // Initialize is called on the channel interface that GetChannel returns for
                    // this session.
                    GetChannel().Initialize();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Initialize(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }
        
        /// <summary>
        /// Checks each identity in the list against one expected type and appends each one's data
        /// contract to param.Identities, keeping list order.
        /// </summary>
        private void CheckIdentitiesForObjectTypeAndCopyToParam(List<Identity> identities, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.CommonQueriesInputMultipleObjects param, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType objectServerType)
        {
            // A null list is reported as ArgumentException rather than ArgumentNullException, in
            // the same way as the single-identity check.
            if (identities == null)
            {
                throw new ArgumentException("List<Identity> passed in must not be null!");
            }
            // Checking and copying are interleaved. With [valid, wrong type], the first contract
            // is already in param when the second throws, but the exception leaves the calling
            // query before param is sent. Duplicate entries are copied as they are.
            foreach (Identity id in identities)
            {
                CheckIdentityForObjectType(id, objectServerType);
                param.Identities.Add(id.ToDataContract());
            }
        }
        
        /// <summary>
        /// Throws ArgumentException unless the identity is non-null and its ObjectServerType equals
        /// the expected value exactly; related types are not accepted.
        /// </summary>
        private void CheckIdentityForObjectType(Identity identity, Proxy.Types.ObjectServerType objectServerType)
        {
            if (identity == null)
            {
                throw new ArgumentException("Identity passed in must not be null!");
            }
            // Example message for a Line passed where a Board is expected: expected type 'Board',
            // identity type 'Line'.
            if (identity.ObjectServerType != objectServerType)
            {
                throw new ArgumentException(string.Format("Identity passed in does not match the expected type '{0}' identity type: '{1}' !", objectServerType, identity.ObjectServerType));
            }
        }
        
        /// <summary>
        /// Accepts an identity whose type belongs to an enabled group of feeder or reserve types,
        /// and throws otherwise. The three flags switch the groups on: linear, tape and tray
        /// reserve; tray and matrix tray; processing.
        /// </summary>
        private void CheckIdentityForFeederOrReserveType(Identity identity, bool normalFeedersAndTrayReservesAllowed, bool trayFeedersAllowed, bool processingFeedersAllowed)
        {
            if (identity == null)
            {
                throw new ArgumentException("Identity passed in must not be null!");
            }
            // The first three tests belong to the first flag. A match returns at once, so the
            // later tests never run for it.
            if (identity.ObjectServerType == Proxy.Types.ObjectServerType.LinearFeederType && normalFeedersAndTrayReservesAllowed)
            {
                return;
            }
            if (identity.ObjectServerType == Proxy.Types.ObjectServerType.TapeFeederType && normalFeedersAndTrayReservesAllowed)
            {
                return;
            }
            if (identity.ObjectServerType == Proxy.Types.ObjectServerType.TrayReserveType && normalFeedersAndTrayReservesAllowed)
            {
                return;
            }
            // Tray and matrix tray feeder types depend only on the second flag.
            if (identity.ObjectServerType == Proxy.Types.ObjectServerType.TrayFeederType && trayFeedersAllowed)
            {
                return;
            }
            if (identity.ObjectServerType == Proxy.Types.ObjectServerType.MatrixTrayFeederType && trayFeedersAllowed)
            {
                return;
            }
            // The processing feeder type depends only on the third flag.
            if (identity.ObjectServerType == Proxy.Types.ObjectServerType.ProcessingFeederType && processingFeedersAllowed)
            {
                return;
            }
            // Reached when the type is not in any enabled group, including every non-feeder type.
            // For example, flags (true, false, false) with a MatrixTrayFeederType identity end
            // here.
            throw new ArgumentException(string.Format("Identity passed in does not match a feeder or reserve type! Identity type: '{0}' !", identity.ObjectServerType));
        }

        /// <summary>
        /// Resolves the ICommonQueries channel through SessionManager for this session, keyed by
        /// the interface name. It is called on every query attempt and from Initialize, and each
        /// call reads SessionInstance.
        /// </summary>
        private ICommonQueries GetChannel()
        {
            return SessionManager.GetChannel<ICommonQueries>("ICommonQueries", SessionInstance);
        }
        #endregion
        #region MemberVariables
        /// <summary>
        /// Assigned only in the constructor. Its LockObject is the lock taken by every query and by
        /// Initialize.
        /// </summary>
        private readonly Session _session;
        #endregion
    }
}
