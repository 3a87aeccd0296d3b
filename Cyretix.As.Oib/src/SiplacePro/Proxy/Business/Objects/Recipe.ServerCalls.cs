/*
 * Forwards each recipe operation to the remote recipe service and returns its answer, addressing
 * the recipe by its OID_Long. A fresh channel comes from SessionManager on every call attempt.
 * Every server call takes the same path: a named logging context, a lock on LockObject, then a
 * loop capped by SessionInstance.MaxNumberOfRetryAttempts. In that loop, a session marked dead and
 * not initializing gets a liveness probe; otherwise the call runs, marks the service alive and
 * leaves. Communication and socket errors go to ReliableChannelHelper, and the two event handlers
 * send sub-object create and delete notifications to the matching collection or single reference
 * field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
using StreamingContext = System.Runtime.Serialization.StreamingContext;
using CFC = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRecipe;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a Recipe in the Business Model.
    /// </summary>
    public sealed partial class Recipe: IReferableNamedObject
    {
        #region Methods

        /// <summary>
        /// Checks if the recipe has optimizations results. Optimization results have be to calculated with function CalculateOptimization before. A recipe that has not been optimized yet or an opened recipe will not have an optimization result
        /// </summary>
        /// <returns><c>true</c> if optimization results are available, otherwise <c>false</c></returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public bool HasOptimizationResults()
        {
            // The scope name matches the remote operation, so every log line written during the
            // call, retries included, carries it until the using block is left.
            using (new Log4NetRuntimeContextScope("HasOptimizationResults_Long"))
            {
            // The outer try logs anything that escapes, including exceptions raised by the retry
            // helpers or by a failing channel lookup. The bare throw then passes the exception on
            // with its original stack trace.
            try
            {
                // Stays false if the loop runs out of attempts without a successful call, so false
                // means either no results or no answer from the service.
                var result = false;
                // The counter only changes inside ForceCheckAlive and HandleCommunicationError,
                // which take it by ref. The loop therefore ends either through the break after a
                // success or when those helpers raise the counter to the limit.
                var nRetry = 0;

                // Holding LockObject across the whole retry loop keeps the liveness check, the
                // remote call and the update of IsServiceAlive from interleaving with another call
                // that locks the same object.
                lock (LockObject)
                {
                    // With a maximum of 3, for example, the loop runs while nRetry is 0, 1 or 2.
                    // It stops as soon as the helpers have raised the counter to 3 or a call has
                    // succeeded.
                    while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                                // The call is skipped only when the session is marked dead and is
                                // not initializing. During initialization the call goes ahead even
                                // if the service has not yet been marked alive.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // No remote call happens on this pass. The helper probes the
                                    // service and may change both nRetry and IsServiceAlive before
                                    // the loop condition is checked again.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // GetChannel is called on every attempt rather than cached, so
                                    // each retry asks SessionManager for the channel afresh.
                                    result = GetChannel().HasOptimizationResults_Long(OID_Long);

                                    // A successful answer proves the connection works, so later
                                    // calls anywhere on the session skip the liveness probe.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the retry loop at once so a successful call is never
                                    // repeated.
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // WCF communication failures are counted and handled by the shared
                                // helper instead of leaving the method. The loop then decides from
                                // the updated counter whether to try again.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                                // Socket failures take the same path as communication failures, so
                                // both kinds of network error use up the same retry budget.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                        }
                    }
                }

                // Returned outside the lock, after either a success or the exhausted retry loop.
                return result;
            }
            catch (Exception ex)
            {
                // Logged with the method name so the failing server call can be found, then
                // rethrown for the caller to handle.
                Logger.DoLog("Recipe.HasOptimizationResults(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Gets the net production time of the optimization
        /// </summary>
        /// <returns>The production time</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public double GetProductionTime()
        {
            // Same retry scheme as HasOptimizationResults, with a double result named after the
            // remote operation.
            using (new Log4NetRuntimeContextScope("GetProductionTime_Long"))
            {
            try
            {
                // Remains 0.0 if no attempt succeeds, so a zero time can also mean the service
                // never answered.
                var result = 0.0;
                var nRetry = 0;

                // Serializes this call with the other server calls that take LockObject.
                lock (LockObject)
                {
                    while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                                // A dead, non-initializing session is probed instead of called.
                                // The probe pass makes no production-time request.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The server works out the time from the recipe identified by
                                    // OID_Long; no local state of the recipe is read here.
                                    result = GetChannel().GetProductionTime_Long(OID_Long);

                                    // Marking the service alive here lets the next call on the
                                    // session go straight to the channel.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Hands the failure and the counter to the helper, which decides
                                // how far the retry budget has been used.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                        }
                    }
                }

                // Either the server's value or the initial 0.0.
                return result;
            }
            catch (Exception ex)
            {
                // Logs and rethrows unchanged, so callers see the original exception type.
                Logger.DoLog("Recipe.GetProductionTime(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Gets the placement rate of the optimization
        /// </summary>
        /// <returns>The placement rate</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public double GetPlacementRate()
        {
            // Same retry scheme again, for the placement rate.
            using (new Log4NetRuntimeContextScope("GetPlacementRate_Long"))
            {
            try
            {
                // Default returned when every attempt fails without an exception escaping the
                // loop.
                var result = 0.0;
                var nRetry = 0;

                lock (LockObject)
                {
                    while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                                // Decides between a liveness probe and the real request on each
                                // pass through the loop.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The rate is computed remotely for the recipe with this
                                    // OID_Long and returned as is, with no local rule check.
                                    result = GetChannel().GetPlacementRate_Long(OID_Long);

                                    // Success resets the session's alive flag for all later calls.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Communication errors are absorbed here, and the loop either
                                // retries or ends by its counter.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // The message names the public method, while the logging context above carries the
                // remote operation name.
                Logger.DoLog("Recipe.GetPlacementRate(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Gets the offset between the placement nest of the recipe and the PCB offset
        /// </summary>
        /// <param name="bRightSideFixed">Right side fixed</param>
        /// <param name="pdX">The offset in x direction</param>
        /// <param name="pdY">The offset in y direction</param>
        /// <param name="pdZ">The offset in z direction</param>
        /// <param name="pbReturn">Return value</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public void GetPCBOffsetToPlacementNest(bool bRightSideFixed, out double pdX, out double pdY, out double pdZ, out bool pbReturn)
        {
            // Same retry scheme, but with three coordinates and a success flag coming back through
            // out parameters.
            using (new Log4NetRuntimeContextScope("GetPCBOffsetToPlacementNest_Long"))
            {
            try
            {
                // Copies the argument into the local that is passed to the channel on each
                // attempt.
                var boolbRightSideFixed = bRightSideFixed;
                // The server's out values land in these locals first, so the caller's parameters
                // are written only once, after the loop.
                var localpdX = 0.0;
                var localpdY = 0.0;
                var localpdZ = 0.0;
                var localpbReturn = false;
                var nRetry = 0;

                // The caller's out parameters start at zero and false. That is also what they keep
                // if no attempt succeeds and the loop ends by its counter.
                pdX = 0.0;
                pdY = 0.0;
                pdZ = 0.0;
                pbReturn = false;

                lock (LockObject)
                {
                    while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                                // A probe pass leaves the locals at their defaults. Only a real
                                // call can change them.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The flag chooses which side is fixed. The server fills all
                                    // four out values in one round trip.
                                    GetChannel().GetPCBOffsetToPlacementNest_Long(OID_Long,
                                            boolbRightSideFixed,
                                            out localpdX,
                                            out localpdY,
                                            out localpdZ,
                                            out localpbReturn);
                                    // Marked alive only after the call has returned all its out
                                    // values without an error.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                        }
                    }
                }

                // Copies the last successful answer, or the defaults, to the caller after the lock
                // is released.
                pdX = localpdX;
                pdY = localpdY;
                pdZ = localpdZ;
                pbReturn = localpbReturn;
                return;
            }
            catch (Exception ex)
            {
                // Once an exception reaches here, the out parameters hold the zeros and false
                // assigned before the loop.
                Logger.DoLog("Recipe.GetPCBOffsetToPlacementNest(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Sets all feeders fixed
        /// </summary>
        /// <param name="bSetFeedersFixed">Boolean value to indicate all feeders are fixed</param>
        /// <param name="bSetComponentsFixed">Boolean value to indicate all components are fixed</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public void SetAllFixed(bool bSetFeedersFixed, bool bSetComponentsFixed)
        {
            // State-changing call: the same retry loop, wrapped in a session TransactionScope.
            using (new Log4NetRuntimeContextScope("SetAllFixed_Long"))
            {
            try
            {
                // Copies of the two flags are what the channel call receives.
                var boolbSetFeedersFixed = bSetFeedersFixed;
                var boolbSetComponentsFixed = bSetComponentsFixed;
                // Opening the scope before taking the lock means the whole retry loop runs inside
                // one session transaction.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    var nRetry = 0;

                    lock (LockObject)
                    {
                        while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                    // While the session is dead and not initializing, passes only
                                    // probe the service and make no change to the recipe.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Both flags go to the server in a single request, which
                                        // covers feeders and components together.
                                        GetChannel().SetAllFixed_Long(OID_Long,
                                            boolbSetFeedersFixed,
                                            boolbSetComponentsFixed);
                                        // Success marks the session alive and ends the loop.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    // A failed attempt inside the transaction is counted and
                                    // retried within the same scope.
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                            }
                        }
                    }

                    // Reached whenever the loop finishes without an exception. An exception skips
                    // Commit and leaves the using block without it.
                    scope.Commit();
                }
                // The business rule hook runs after the transaction scope has closed, gets the
                // caller's original flags, and runs only if nothing threw.
                OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.SetAllFixed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Sets all feeders unfixed
        /// </summary>
        /// <param name="bSetFeedersUnFixed">Boolean value to indicate all feeders are unfixed</param>
        /// <param name="bSetComponentsUnFixed">Boolean value to indicate all components are unfixed</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public void SetAllUnFixed(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed)
        {
            // Counterpart of SetAllFixed with the same transaction and retry structure, sending
            // unfix flags instead.
            using (new Log4NetRuntimeContextScope("SetAllUnFixed_Long"))
            {
            try
            {
                // Copies of the flags used for the channel call.
                var boolbSetFeedersUnFixed = bSetFeedersUnFixed;
                var boolbSetComponentsUnFixed = bSetComponentsUnFixed;
                // The retry loop and the remote change run inside one session transaction, which
                // is committed after the loop.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    var nRetry = 0;

                    lock (LockObject)
                    {
                        while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                    // A probe pass changes nothing on the server. Only a call pass
                                    // can unfix feeders or components.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Feeders and components are unfixed together in one
                                        // request, as chosen by the two flags.
                                        GetChannel().SetAllUnFixed_Long(OID_Long,
                                            boolbSetFeedersUnFixed,
                                            boolbSetComponentsUnFixed);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                            }
                        }
                    }

                    // Commit follows the loop's end. An exception thrown anywhere inside the scope
                    // skips it.
                    scope.Commit();
                }
                // Runs after the scope with the original arguments, so rule checks see the
                // completed transaction.
                OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Gets the combined board width
        /// </summary>
        /// <returns>Combined board width</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public double GetCombinedBoardWidth()
        {
            // Getter that still uses a TransactionScope and then a business rule hook on the value
            // read.
            using (new Log4NetRuntimeContextScope("GetCombinedBoardWidth_Long"))
            {
            try
            {
                // result is the value handed to the rule hook; localresult holds the raw server
                // answer during the retries.
                var result = 0.0;
                var localresult = 0.0;
                // The read runs inside a session transaction that is committed after the loop.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    var nRetry = 0;

                    lock (LockObject)
                    {
                        while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                    // When the session is dead and not initializing, the width is
                                    // not requested on this pass.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // Only a successful call overwrites localresult. After
                                        // exhausted retries it stays 0.0.
                                        localresult = GetChannel().GetCombinedBoardWidth_Long(OID_Long);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                            }
                        }
                    }

                    // Copied and committed inside the scope, so the hook below only runs after the
                    // transaction has closed.
                    result = localresult;
                    scope.Commit();
                }
                // The hook may return a different width, and its return value, not the server's,
                // is what the caller receives. For example, if the server answers 250.0 and the
                // hook returns it unchanged, the caller gets 250.0.
                result = OnGetCombinedBoardWidthBusinessRuleCheck(result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.GetCombinedBoardWidth(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Gets the combined board length
        /// </summary>
        /// <returns>Combined board length</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public double GetCombinedBoardLength()
        {
            // Same structure as GetCombinedBoardWidth, for the combined length.
            using (new Log4NetRuntimeContextScope("GetCombinedBoardLength_Long"))
            {
            try
            {
                // Final value returned after the rule hook has run.
                var result = 0.0;
                var localresult = 0.0;
                // A session transaction covers the read and is committed once the loop ends.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    var nRetry = 0;

                    lock (LockObject)
                    {
                        while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                    // Probing replaces the read on passes where the session is
                                    // marked dead and not initializing.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    }
                                    else
                                    {
                                        // The raw length from the server, kept in localresult
                                        // until the scope is about to commit.
                                        localresult = GetChannel().GetCombinedBoardLength_Long(OID_Long);

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                            }
                            catch (SocketException socketException)
                            {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                            }
                        }
                    }

                    // Moves the raw answer into result before Commit, so the hook receives the
                    // committed value.
                    result = localresult;
                    scope.Commit();
                }
                // The hook has the final say. Whatever it returns replaces the server's length.
                result = OnGetCombinedBoardLengthBusinessRuleCheck(result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.GetCombinedBoardLength(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Calculates the lot size for assembled PCB's from the lot size of boards
        /// </summary>
        /// <param name="lLotsizeBoards">The lot size of boards</param>
        /// <returns>Lot size of assembled PCB's</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public int CalculateLotsizeAssembledPCBsFromBoard(int lLotsizeBoards)
        {
            // Converts a count remotely; the conversion itself runs on the server, not here.
            using (new Log4NetRuntimeContextScope("CalculateLotsizeAssembledPCBsFromBoard_Long"))
            {
            try
            {
                // The board lot size is sent as given, with no local range check. Zero or negative
                // counts reach the server unchanged.
                var intlLotsizeBoards = lLotsizeBoards;
                // 0 is returned if the service never answers within the retry limit.
                var result = 0;
                var nRetry = 0;

                lock (LockObject)
                {
                    while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                                // Probe pass instead of the conversion while the session is dead
                                // and not initializing.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The server computes the assembled-PCB lot size for this
                                    // recipe from the board count.
                                    result = GetChannel().CalculateLotsizeAssembledPCBsFromBoard_Long(OID_Long,
                                            intlLotsizeBoards);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Failed attempts are counted by the helper before the loop
                                // decides whether to retry.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.CalculateLotsizeAssembledPCBsFromBoard(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Calculates the lot size for boards from the lot size of assembled PCB's
        /// </summary>
        /// <param name="lLotsizeAssembledPCBs">The lot size of assembled PCB's</param>
        /// <returns>Lot size of boards</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Design by contract is used.")]
        public int CalculateLotsizeBoardFromAssembledPCBs(int lLotsizeAssembledPCBs)
        {
            // Reverse of the previous conversion, using the same retry pattern.
            using (new Log4NetRuntimeContextScope("CalculateLotsizeBoardFromAssembledPCBs_Long"))
            {
            try
            {
                // The assembled-PCB count is forwarded unchanged on each attempt.
                var intlLotsizeAssembledPCBs = lLotsizeAssembledPCBs;
                // Stays 0 when all attempts fail without an exception.
                var result = 0;
                var nRetry = 0;

                lock (LockObject)
                {
                    while(nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                                // Dead, non-initializing sessions are probed first instead of
                                // being asked for the conversion.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                }
                                else
                                {
                                    // The server derives the board lot size for this recipe from
                                    // the assembled-PCB count.
                                    result = GetChannel().CalculateLotsizeBoardFromAssembledPCBs_Long(OID_Long,
                                            intlLotsizeAssembledPCBs);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException communicationException)
                            {
                                // Network errors count against the same retry budget as the
                                // liveness probes.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                        }
                        catch (SocketException socketException)
                        {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.CalculateLotsizeBoardFromAssembledPCBs(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }

        /// <summary>
        /// Every server call in this class gets its channel through this method. It asks
        /// SessionManager for the channel registered under the name "IRecipe" for this object's
        /// session, typed as the service contract aliased CFC.
        /// </summary>
        private CFC GetChannel()
        {
            return SessionManager.GetChannel<CFC>("IRecipe", SessionInstance);
        }

        #region Explicit Interface Implementation

        /// <summary>
        /// Gives code that only knows IProxy the raw service channel for this recipe, fetched the
        /// same way as for the server calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        #endregion

        #endregion


        #region Events

        /// <summary>
        /// Sends a create notification to the field that owns the association named by its AID_Int,
        /// read as an AssociationId. Collection associations pass the notification on to their
        /// collection. Single references are filled only when the field is null or has OID 0.
        /// Associations not listed here go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                // Comment additions are handled by the comments collection itself.
                case AssociationId.Recipe_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spBoardElements:
                    _fieldBoardElements.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spBoard2Elements:
                    _fieldBoard2Elements.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spAdditionalOperationInformation:
                    // A populated reference is kept, so a repeated create notification does not
                    // replace it. For example, if the field already has OID 42, the notification
                    // is ignored; if it has OID 0, the instance is looked up or created from the
                    // notification.
                    if (_fieldAdditionalOperationInformation == null || _fieldAdditionalOperationInformation.OID_Long == 0)
                    {
                        _fieldAdditionalOperationInformation = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AdditionalOperationInformation>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.Recipe_m_spWaferLevelPackageBoardElements:
                    _fieldWaferLevelPackageBoardElements.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spPrinterBoardElement:
                    // The same fill-only-when-empty rule applies to the first printer board
                    // element.
                    if (_fieldPrinterBoardElement == null || _fieldPrinterBoardElement.OID_Long == 0)
                    {
                        _fieldPrinterBoardElement = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardElement>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.Recipe_m_spPrinterBoard2Element:
                    // The second printer board reference is also a PrinterBoardElement, kept in
                    // its own field under its own association.
                    if (_fieldPrinterBoard2Element == null || _fieldPrinterBoard2Element.OID_Long == 0)
                    {
                        _fieldPrinterBoard2Element = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardElement>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    // Associations not handled here are left to the custom extension hook rather
                    // than ignored.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Looks for the deleted sub-object in a fixed order and stops at the first owner. It
        /// returns true once one has been found, otherwise it returns whatever the custom hook
        /// reports. For example, an OID that is not a comment but is a board element returns true
        /// at the second check, and the later fields are never examined.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Each collection reports whether it held the OID and has removed it.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldBoardElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldBoard2Elements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // Single references are matched by OID. A match is removed from the parent's
            // sub-objects when there is a named server parent, and the field is cleared either
            // way.
            if (_fieldAdditionalOperationInformation != null && _fieldAdditionalOperationInformation.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    // Removes the object from the parent's sub-object tracking before the
                    // reference is dropped.
                    ServerParentNamed.RemoveSubObject(_fieldAdditionalOperationInformation);
                }
                // Clearing the field lets a later create notification fill it again, because the
                // create handler only fills null or OID-0 fields.
                _fieldAdditionalOperationInformation = null;
                return true;
            }
            if (_fieldWaferLevelPackageBoardElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // Same handling as the additional operation information reference, for the first
            // printer board element.
            if (_fieldPrinterBoardElement != null && _fieldPrinterBoardElement.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPrinterBoardElement);
                }
                _fieldPrinterBoardElement = null;
                return true;
            }
            // The second printer board element is checked last among the built-in fields.
            if (_fieldPrinterBoard2Element != null && _fieldPrinterBoard2Element.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPrinterBoard2Element);
                }
                _fieldPrinterBoard2Element = null;
                return true;
            }
            // OIDs that no built-in field owns are handed to the custom hook, and its answer
            // becomes the return value.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #endregion
    }
}
