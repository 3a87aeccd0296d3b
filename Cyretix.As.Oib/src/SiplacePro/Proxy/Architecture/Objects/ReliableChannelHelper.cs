/*
 * Wraps calls to a service proxy in bounded retry loops driven by a Session's
 * MaxNumberOfRetryAttempts, RetryFrequencyInt and IsServiceAlive flag. The ExecuteDelegate and
 * ExecuteDelegateVoid extensions first check that the session is not disposed and try to revive a
 * dead session through ForceCheckAlive. They then call the delegate directly on the first attempt
 * and by reflection against proxy.GetProxy() on later ones. Failures go to
 * HandleCommunicationError, which rethrows service faults and non-communication errors at once,
 * marks the session dead, raises its unreachable event on the alive-to-dead transition, sleeps
 * between attempts and throws once the attempt limit is reached. The ExecuteInitializing variants
 * instead treat the proxy as an IClientChannel, open it while it is still in the Created state,
 * send open failures through HandleOpenError and let security negotiation failures escape without
 * a retry.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Security;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Static and field-less: all shared state lives in the Session passed to each call, and every
    /// Execute call keeps its own attempt counter as a loop variable, so concurrent calls on one
    /// session share only the session's flags and settings.
    /// </summary>
    internal static class ReliableChannelHelper
    {
        /// <summary>
        /// Logs that the session is marked dead and asks the session to check liveness again. When
        /// that check fails, it advances the caller's attempt counter and blocks for
        /// RetryFrequencyInt milliseconds. The counter is taken by ref, so a failed check moves the
        /// caller's for loop on top of the loop's own increment. For example, a failure at count 0
        /// leaves count at 1, and the loop header then moves it to 2 before the next pass.
        /// </summary>
        internal static void ForceCheckAlive(Session session, ref int count)
        {
            // Only the first attempt pays for capturing a full stack trace and prints the retry
            // settings; later attempts log the shorter message with the current retry number.
            if (count == 0)
            {
                var strStackTrace = "Unknown stack trace";
                // Building a StackTrace with file information can throw; any exception is
                // swallowed so that logging never prevents the liveness check, and the placeholder
                // text is logged instead.
                try
                {
                    strStackTrace = new StackTrace(true).ToString();
                }
                catch
                {
                }
                // Argument order is attempts, frequency, stack trace, session, so {2} is the stack
                // trace and {3} the session, even though the session appears earlier in the
                // message text.
                Logger.DoLog(Logger.LogLevel.Warn,
                    "SessionInstance.IsServiceAlive is false, now we will try to re-establish connection (Session.ForceCheckAlive).  Please verify that the SIPLACE Pro SPI Adapter service is running.  The proxy will retry the call as configured: MaxNumberOfRetryAttempts: {0}, RetryFrequency: {1}. When all retries have failed an error will be thrown. Session:{3}\n Stack trace:\n{2}",
                    session.MaxNumberOfRetryAttempts, session.RetryFrequency, strStackTrace, session);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn,
                    "SessionInstance.IsServiceAlive is false, now we will try to re-establish connection (Session.ForceCheckAlive).  Please verify that the SIPLACE Pro SPI Adapter service is running.  This is retry #{0}. Session: {1}",
                    count, session);
            }
            // When the check succeeds, the counter is left alone and nothing sleeps; the calling
            // loop then reads IsServiceAlive again to decide whether to make the call on this same
            // pass.
            if (!session.ForceCheckAlive(false, true))
            {
                count++;
                // Blocks the calling thread; with a RetryFrequencyInt of 1000, each failed
                // liveness check costs one second before the caller continues.
                Thread.Sleep(session.RetryFrequencyInt);
            }
        }

        /// <summary>
        /// Variant that advances the caller's counter itself. It rethrows anything that is not a
        /// transport failure, logs the failure, marks the session dead, throws once count reaches
        /// MaxNumberOfRetryAttempts, and otherwise increments count and sleeps. Unlike the
        /// five-argument overload, it does not unwrap TargetInvocationException, and its limit
        /// exception carries the original only in the message text, not as an inner exception.
        /// </summary>
        internal static void HandleCommunicationError(ref int count, Exception ce, Session session)
        {
            // Sanity check - make sure we actually got a commc exception
            if (ce is FaultException || (!(ce is CommunicationException) && !(ce is SocketException)))
            {
                // FaultException derives from CommunicationException, so the explicit
                // FaultException test is what keeps service-side faults out of the retry path. Any
                // exception that is neither a CommunicationException nor a SocketException also
                // lands in this branch and ends the retry loop.
                var fe = ce as FaultException<SiplaceProInterfaceFault>;
                if (fe != null)
                {
                    Logger.DoLog(Logger.LogLevel.Error,
                        "Re-throwing SiplaceProInterfaceFault: Session:{1}, Exception: {0}", fe, session);
                    // A typed interface fault is turned into SiplaceProInterfaceException carrying
                    // the fault's Detail, with the original fault kept as the inner exception.
                    throw new SiplaceProInterfaceException(fe.Detail, ce);
                }
                Logger.DoLog(Logger.LogLevel.Error,
                    "Throwing exception: Session:{1}, Exception: {0}", ce, session);
                // Any other fault or non-transport exception propagates as it is, so the caller
                // makes no further attempts.
                throw ce;
            }

            // First failure logs the host and the configured retry settings; later failures log
            // only the host and the retry number.
            if (count == 0)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "HandleCommunicationError: " +
                    "There was a communication error with the service on computer '{0}'. " +
                    "Please verify that the SIPLACE Pro SPI Adapter service is running. " +
                    "The proxy will retry the call as configured in the Session(MaxNumberOfRetryAttempts: {1} , RetryFrequency: {2} .  " +
                    "When all retries have failed an error will be thrown. " +
                    "Exception Details: {3}", session.AdapterHostName, session.MaxNumberOfRetryAttempts, session.RetryFrequency, ce);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn, "HandleCommunicationError: "
                    + "There was a communication error with the service on computer '{0}'. "
                    + "Please verify that the SIPLACE Pro SPI Adapter service is running. "
                    + "This is retry #{1}. Exception Details: {2}", session.AdapterHostName, count, ce);
            }

            // Only the transition from alive to dead raises the unreachable event. Later failures
            // in the same outage find the flag already false and skip the event, so listeners are
            // told once per outage.
            if (session.IsServiceAlive)
            {
                session.IsServiceAlive = false;
                session.FireServiceUnreachableEvent(ce.ToString());
            }

            // The limit is checked before the increment. With MaxNumberOfRetryAttempts 3, failures
            // at count 0, 1 and 2 each sleep and return, and the failure at count 3 logs and
            // throws.
            if (count >= session.MaxNumberOfRetryAttempts)
            {
                Logger.DoLog(Logger.LogLevel.Error, "HandleCommunicationError: "
                    + "All attempts to reconnect to the service have failed.  "
                    + "Please check the SIPLACE Pro SPI Adapter service status on computer '{0}'.",
                    session.AdapterHostName);
                throw new Exception("Number of retries (" + session.MaxNumberOfRetryAttempts + ") exceeded to reconnect to the SIPLACE Pro Service: " + ce);
            }

            // Because count is passed by ref, the caller sees the new value on its next attempt;
            // the sleep then spaces the attempts by RetryFrequencyInt milliseconds.
            count++;
            Thread.Sleep(session.RetryFrequencyInt);
        }

        /// <summary>
        /// Called from every Execute loop's catch block to decide whether a failed attempt may be
        /// retried. It throws for faults, for non-communication errors and on the final attempt.
        /// Otherwise it returns after a sleep so the caller's for loop makes the next attempt.
        /// Count is passed by value, so only the caller's loop advances it.
        /// </summary>
        internal static void HandleCommunicationError(int count, Exception ex,
            string strMethodName, string strInterfaceName, Session session)
        {
            Exception unwrappedEx = ex;
            // Attempts after the first call the target through MethodInfo.Invoke, which wraps
            // whatever the method throws in TargetInvocationException. Unwrapping lets the checks
            // below see the same exception type for reflective and direct calls.
            if (unwrappedEx is TargetInvocationException)
            {
                // We expect client call to throw unwrapped exceptions, so we unwrap TargetInvocationException to get to the real cause
                unwrappedEx = ex.InnerException;
                // With no inner exception there is nothing to classify, so the wrapper itself is
                // logged and rethrown and no retry happens.
                if (unwrappedEx == null)
                {
                    Logger.DoLog(Logger.LogLevel.Error,
                        "Re-throwing TargetInvocationException: Session:{1}, Exception: {0}",
                        ex, session);
                    throw ex;
                }
            }

            // Sanity check - make sure we actually got a commc exception
            if (unwrappedEx is FaultException || (!(unwrappedEx is CommunicationException)
                                                  && !(unwrappedEx is SocketException)))
            {
                // Same classification as the ref overload, applied to the unwrapped cause: typed
                // interface faults become SiplaceProInterfaceException, and other faults and
                // non-transport exceptions are thrown unwrapped, ending the caller's loop.
                var fe = unwrappedEx as FaultException<SiplaceProInterfaceFault>;
                if (fe != null)
                {
                    Logger.DoLog(Logger.LogLevel.Error,
                        "Re-throwing SiplaceProInterfaceFault:Session:{1}, Exception: {0}", fe, session);
                    throw new SiplaceProInterfaceException(fe.Detail, unwrappedEx);
                }
                Logger.DoLog(Logger.LogLevel.Error,
                    "Throwing exception: Session:{1}, Exception: {0}", unwrappedEx, session);
                throw unwrappedEx;
            }

            if (count == 0)
            {
                // Only the first failure captures a stack trace with file and line information;
                // capture errors are ignored and the placeholder text is logged instead.
                string strStackTrace = "Unknown stack trace";
                try
                {
                    strStackTrace = new StackTrace(true).ToString();
                }
                catch
                {
                    // don't fail just because we couldn't pull out the stack trace
                }

                // {1}.{0} renders as interface-or-type name, dot, method name; for example, a
                // declaring type Foo and a method Bar print as Foo.Bar. In the initializing loops,
                // the channel's runtime type name takes the place of the interface name.
                Logger.DoLog(Logger.LogLevel.Warn, "HandleCommunicationError: "
                    + "{1}.{0}: There was a communication error with the service on computer '{2}'. "
                    + "Please verify that the SIPLACE Pro SPI Adapter service is running. "
                    + "The proxy will retry the call as configured: "
                    + "MaxNumberOfRetryAttempts: {3}, RetryFrequency: {4}. "
                    + "When all retries have failed "
                    + "an error will be thrown.\nCall stack: {5}\nException Details: {6}",
                    strMethodName, strInterfaceName, session.AdapterHostName,
                    session.MaxNumberOfRetryAttempts, session.RetryFrequency, strStackTrace, unwrappedEx);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn, "HandleCommunicationError: " +
                    "{1}.{0}: There was a communication error with the service on computer '{2}'. " +
                    "Please verify that the SIPLACE Pro SPI Adapter service is running. " +
                    "This is retry #{3}.\nException Details: {4}",
                    strMethodName, strInterfaceName, session.AdapterHostName, count, unwrappedEx);
            }
            if (session.IsServiceAlive)
            {
                session.IsServiceAlive = false;
                // The event text comes from the original exception, so when a
                // TargetInvocationException was unwrapped, the event receives the wrapper while
                // the log lines above show the inner cause.
                session.FireServiceUnreachableEvent(ex.ToString());
            }

            // The Execute loops run count from 0 through MaxNumberOfRetryAttempts inclusive, so
            // this throw fires on their last pass after a call failure. Example: a limit of 2
            // gives attempts at 0, 1 and 2, with sleeps after the first two failures and this
            // throw on the third.
            if (count >= session.MaxNumberOfRetryAttempts)
            {
                Logger.DoLog(Logger.LogLevel.Error,
                    "ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                    "Session: {0}", session);
                // The unwrapped cause becomes the inner exception, so callers can inspect the last
                // transport failure behind the retry limit message.
                throw new Exception(
                    string.Format(
                        "Number of retries ({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'. ",
                        session.MaxNumberOfRetryAttempts,
                        session.AdapterHostName),
                    unwrappedEx);
            }
            // No counter change here; returning after the pause lets the caller's loop increment
            // count and try again.
            Thread.Sleep(session.RetryFrequencyInt);
        }

        /// <summary>
        /// Handles an exception from IClientChannel.Open in the initializing loops. It recognises
        /// one missing-client-certificate pattern and throws SecurityNegotiationException for it.
        /// Otherwise it only logs, marks the session dead, raises the unreachable event on the
        /// transition, and sleeps. It never throws on the attempt limit, so the caller's loop bound
        /// and its after-loop throw end the retries.
        /// </summary>
        internal static void HandleOpenError(int count, Exception ex,
            string strMethodName, string strInterfaceName, Session session)
        {
            // Holds ex unchanged; it is the value the log lines below print as the exception
            // details.
            Exception unwrappedEx = ex;

            // Null-conditional access walks three levels of inner exceptions and yields null when
            // any level is missing or the innermost one is not a SocketException.
            SocketException socketEx = ex.InnerException?.InnerException?.InnerException as SocketException;

            // All conditions must hold: a socket connection reset (10054 is the native code for
            // ConnectionReset), an SslStream frame in the stack trace of the exception wrapping
            // that socket error, and no client certificate common name set in ProxyEndpointHelper.
            // The thrown SecurityNegotiationException leaves the caller's inner catch and reaches
            // its outer SecurityNegotiationException handler, which logs and rethrows it, so this
            // case is never retried.
            if (socketEx != null &&
                socketEx.SocketErrorCode == SocketError.ConnectionReset &&
                socketEx.NativeErrorCode == 10054 &&
                (ex.InnerException.InnerException.StackTrace).ToLowerInvariant().Contains("sslstream") &&
                String.IsNullOrEmpty(ProxyEndpointHelper.ClientCertificateCommonName))
            {
                // Likely a missing client certificate - throw a friendlier exception
                throw new SecurityNegotiationException("Most likely the service has client certificate enforcement activated, but this process did not provide a Certificate");
            }


            // Logging matches HandleCommunicationError except for the HandleOpenError prefix,
            // which tells open failures apart from call failures in the log.
            if (count == 0)
            {
                string strStackTrace = "Unknown stack trace";
                try
                {
                    strStackTrace = new StackTrace(true).ToString();
                }
                catch
                {
                }

                Logger.DoLog(Logger.LogLevel.Warn, "HandleOpenError: "
                    + "{1}.{0}: There was a communication error with the service on computer '{2}'. "
                    + "Please verify that the SIPLACE Pro SPI Adapter service is running. "
                    + "The proxy will retry the call as configured: "
                    + "MaxNumberOfRetryAttempts: {3}, RetryFrequency: {4}. "
                    + "When all retries have failed "
                    + "an error will be thrown.\nCall stack: {5}\nException Details: {6}",
                    strMethodName, strInterfaceName, session.AdapterHostName,
                    session.MaxNumberOfRetryAttempts, session.RetryFrequency, strStackTrace, unwrappedEx);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn, "HandleOpenError: " +
                    "{1}.{0}: There was a communication error with the service on computer '{2}'. " +
                    "Please verify that the SIPLACE Pro SPI Adapter service is running. " +
                    "This is retry #{3}.\nException Details: {4}",
                    strMethodName, strInterfaceName, session.AdapterHostName, count, unwrappedEx);
            }
            // Same alive-to-dead transition as for call failures, so a failed Open also raises the
            // unreachable event once per outage.
            if (session.IsServiceAlive)
            {
                session.IsServiceAlive = false;
                session.FireServiceUnreachableEvent(ex.ToString());
            }
            // Returning after the pause lets the caller continue to its next pass, where the
            // channel state is checked again before any new Open.
            Thread.Sleep(session.RetryFrequencyInt);
        }

        /// <summary>
        /// Runs a parameterless void proxy call with retries. Each pass first tries to revive a
        /// dead session. It then calls the delegate directly on the first pass, or by reflection
        /// against the current proxy object on later passes. Any exception goes to
        /// HandleCommunicationError, which either throws out of this method or sleeps so the loop
        /// continues.
        /// </summary>
        internal static void ExecuteDelegateVoid(this IProxy proxy, Session session,
            ReliableMethodDelegate delegateMethod)
        {
            // Disposal is checked once, before the first attempt, not on every pass.
            session.CheckDisposed();
            // The bound is inclusive: a MaxNumberOfRetryAttempts of 0 still allows one pass, and 3
            // allows up to four, fewer when ForceCheckAlive advances count.
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    // IsServiceAlive is read again after ForceCheckAlive: if the session is still
                    // dead, nothing is called and the pass ends without an exception, moving
                    // straight to the next count.
                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod();
                        }
                        else
                        {
                            // Later passes bind the method to whatever proxy.GetProxy() returns at
                            // this pass instead of the delegate's original target. Exceptions then
                            // arrive wrapped in TargetInvocationException, which
                            // HandleCommunicationError unwraps.
                            delegateMethod.Method.Invoke(proxy.GetProxy(), new object[0]);
                        }
                        return;
                    }
                }
                catch (Exception ce)
                {
                    // A throw from the handler leaves this method immediately; otherwise the
                    // handler has already slept, and the for loop advances count.
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name,
                        delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            // Reached only when every pass ended without a successful call and without the handler
            // throwing, which happens when the final passes found the service still dead and made
            // no call.
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            // The MethodInfo text is prepended directly to the message, and no inner exception is
            // attached.
            throw new Exception(delegateMethod.Method.ToString() + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Same retry loop for a one-argument void call; the argument is captured once and reused
        /// unchanged on every pass.
        /// </summary>
        internal static void ExecuteDelegateVoid<P>(this IProxy proxy,
                                                    Session session, ReliableMethodDelegateVoid<P> delegateMethod, P param)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);


                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod(param);
                        }
                        else
                        {
                            // Arguments go to Invoke in declaration order. If they do not match
                            // the target's parameters, reflection raises an exception that
                            // HandleCommunicationError rethrows as a non-communication error,
                            // ending the loop.
                            delegateMethod.Method.Invoke(proxy.GetProxy(), new object[] {param});
                        }
                        return;
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid<P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Two-argument void variant; both arguments are reused on every pass and boxed into an
        /// object array only for the reflective path.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2>(this IProxy proxy,
                                                         Session session, ReliableMethodDelegateVoid<P1, P2> delegateMethod, P1 param1, P2 param2)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod(param1, param2);
                        }
                        else
                        {
                            // Array order must match the delegate's parameter order, since Invoke
                            // binds arguments by position.
                            delegateMethod.Method.Invoke(proxy.GetProxy(), new object[] { param1, param2 });
                        }
                        return;
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid<P1, P2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Four-argument void variant with the same revive, call, classify and sleep cycle per
        /// pass.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4>(this IProxy proxy, Session session,
                                                                 ReliableMethodDelegateVoid<P1, P2, P3, P4> delegateMethod, P1 param1, P2 param2, P3 param3, P4 param4)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod(param1, param2, param3, param4);
                        }
                        else
                        {
                            delegateMethod.Method.Invoke(proxy.GetProxy(), new object[] { param1, param2, param3, param4 });
                        }
                        return;
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid<P1, P2, P3, P4>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Five-argument void variant; behaviour per pass matches the parameterless version.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5>(this IProxy proxy, Session session,
                                                                     ReliableMethodDelegateVoid<P1, P2, P3, P4, P5> delegateMethod, P1 param1, P2 param2, P3 param3, P4 param4,
                                                                     P5 param5)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod(param1, param2, param3, param4, param5);
                        }
                        else
                        {
                            delegateMethod.Method.Invoke(proxy.GetProxy(), new object[] { param1, param2, param3, param4, param5 });
                        }
                        return;
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid<P1, P2, P3, P4, P5>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Ten-argument void variant; the first pass calls the delegate with typed arguments, and
        /// later passes build a ten-element object array for reflection.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10>(this IProxy proxy,
                                                                                          Session session, ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10> delegateMethod,
                                                                                          P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9,
                                                                                          P10 param10)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod(param1, param2, param3, param4, param5, param6, param7, param8,
                                           param9, param10);
                        }
                        else
                        {
                            delegateMethod.Method.Invoke(proxy.GetProxy(), new object[]
                                                                               {
                                                                                   param1, param2, param3, param4, param5, param6,
                                                                                   param7, param8, param9, param10
                                                                               });
                        }
                        return;
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Fourteen-argument void variant of the same retry loop.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14>(
            this IProxy proxy, Session session,
            ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14> delegateMethod,
            P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9,
            P10 param10, P11 param11, P12 param12, P13 param13, P14 param14)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod(param1, param2, param3, param4, param5, param6, param7, param8,
                                           param9, param10, param11, param12, param13, param14);
                        }
                        else
                        {
                            delegateMethod.Method.Invoke(proxy.GetProxy(), new object[]
                                                                               {
                                                                                   param1, param2, param3, param4, param5, param6,
                                                                                   param7, param8, param9, param10, param11, param12, param13, param14
                                                                               });
                        }
                        return;
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Fifteen-argument void variant of the same retry loop.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15>(
            this IProxy proxy, Session session,
            ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15> delegateMethod,
            P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9,
            P10 param10, P11 param11, P12 param12, P13 param13, P14 param14, P15 param15)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod(param1, param2, param3, param4, param5, param6, param7, param8,
                                           param9, param10, param11, param12, param13, param14, param15);
                        }
                        else
                        {
                            delegateMethod.Method.Invoke(proxy.GetProxy(), new object[]
                                                                               {
                                                                                   param1, param2, param3, param4, param5, param6,
                                                                                   param7, param8, param9, param10, param11, param12, param13, param14, param15
                                                                               });
                        }
                        return;
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Sixteen-argument void variant of the same retry loop, the widest shown here.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16>(
            this IProxy proxy, Session session,
            ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16>
                delegateMethod, P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8,
            P9 param9, P10 param10, P11 param11, P12 param12, P13 param13, P14 param14, P15 param15, P16 param16)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod(param1, param2, param3, param4, param5, param6, param7, param8,
                                           param9, param10, param11, param12, param13, param14, param15, param16);
                        }
                        else
                        {
                            delegateMethod.Method.Invoke(proxy.GetProxy(), new object[]
                                                                               {
                                                                                   param1, param2, param3, param4, param5, param6,
                                                                                   param7, param8, param9, param10, param11, param12, param13, param14, param15, param16
                                                                               });
                        }
                        return;
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Retry loop for a call that returns R and fills one out argument. The direct call writes
        /// the out value straight into param2. The reflective path needs an argument array from
        /// which the out value is copied back.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, OP2>(this IProxy proxy, Session session,
                                                      ReliableMethodDelegateOut<R, P1, OP2> delegateMethod, P1 param1, out OP2 param2)
        {
            session.CheckDisposed();
            // The compiler requires param2 to be assigned before the method returns; presetting it
            // to default covers the reflective path, which assigns it only after Invoke.
            param2 = default(OP2);
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Same liveness handling as the other loops: a dead session is probed first,
                    // and the call happens only if the session is alive afterwards.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            return delegateMethod(param1, out param2);
                        }
                        // The out slot starts with param2's current value, which is the default;
                        // reflection writes the callee's out value back into this array element.
                        object[] arguments = new object[] { param1, param2 };
                        var toReturn = (R)delegateMethod.Method.Invoke(proxy.GetProxy(), arguments);
                        // Copying back from index 1 is what delivers the out value after a
                        // reflective call; without it, param2 would stay at its default after any
                        // retry.
                        param2 = (OP2)arguments[1];
                        return toReturn;
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegate<R, P1, OP2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Returning one-argument variant: the result of the first call that completes, direct or
        /// reflective, is returned at once.
        /// </summary>
        internal static R ExecuteDelegate<R, P>(this IProxy proxy, Session session,
                                                ReliableMethodDelegate<R, P> delegateMethod, P param)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        // Invoke returns object, so the reflective branch casts back to R; the
                        // direct branch returns the typed result as it is.
                        return count == 0
                                   ? delegateMethod(param)
                                   : (R)delegateMethod.Method.Invoke(proxy.GetProxy(), new object[] { param });
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegate<R, P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Parameterless returning variant; the reflective path passes an empty argument array.
        /// </summary>
        internal static R ExecuteDelegate<R>(this IProxy proxy, Session session,
                                             ReliableMethodDelegate<R> delegateMethod)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        return count == 0
                                   ? delegateMethod()
                                   : (R)delegateMethod.Method.Invoke(proxy.GetProxy(), new object[] { });
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegate<R>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Two-argument returning variant of the same retry loop.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, P2>(this IProxy proxy, Session session,
                                                     ReliableMethodDelegate<R, P1, P2> delegateMethod, P1 param1, P2 param2)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        return count == 0
                                   ? delegateMethod(param1, param2)
                                   : (R)delegateMethod.Method.Invoke(proxy.GetProxy(), new object[] { param1, param2 });
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegate<R, P1, P2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Three-argument returning variant of the same retry loop.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, P2, P3>(this IProxy proxy, Session session,
                                                         ReliableMethodDelegate<R, P1, P2, P3> delegateMethod, P1 param1, P2 param2, P3 param3)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        return count == 0
                                   ? delegateMethod(param1, param2, param3)
                                   : (R)delegateMethod.Method.Invoke(proxy.GetProxy(), new object[] { param1, param2, param3 });
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegate<R, P1, P2, P3>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Four-argument returning variant of the same retry loop.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, P2, P3, P4>(this IProxy proxy, Session session,
                                                             ReliableMethodDelegate<R, P1, P2, P3, P4> delegateMethod, P1 param1, P2 param2, P3 param3, P4 param4)
        {
            session.CheckDisposed();

            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // Check to see what the state is, don't do anything if we are not alive.
                    if (!session.IsServiceAlive)
                        ForceCheckAlive(session, ref count);

                    if (session.IsServiceAlive)
                    {
                        return count == 0
                                   ? delegateMethod(param1, param2, param3, param4)
                                   : (R)delegateMethod.Method.Invoke(proxy.GetProxy(), new object[] { param1, param2, param3, param4 });
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce,
                        delegateMethod.Method.Name, delegateMethod.Method.DeclaringType?.Name, session);
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegate<R, P1, P2, P3, P4>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName));
        }

        /// <summary>
        /// Retry loop for calls that treat the proxy as an IClientChannel and open it first when
        /// needed. Unlike the ExecuteDelegate family, it neither checks disposal nor consults the
        /// session's alive flag before calling. Open failures go to HandleOpenError and call
        /// failures to HandleCommunicationError. The last caught exception becomes the inner
        /// exception of the final throw.
        /// </summary>
        internal static void ExecuteInitializingDelegateVoid(this IProxy proxy, ReliableMethodDelegate delegateMethod, Session session)
        {
            // Keeps the most recent open or call failure so the exception after the loop can carry
            // it; it stays null if no pass caught anything.
            Exception exceptionToRethrow = null;

            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                // When GetProxy does not return an IClientChannel, the pass does nothing. If that
                // holds on every pass, the method ends in the after-loop throw with a null inner
                // exception.
                if (proxy.GetProxy() is IClientChannel channel)
                {
                    try
                    {
                        // Open is attempted only while the channel is still in the Created state;
                        // a channel in any other state goes straight to the call.
                        if (channel.State == CommunicationState.Created)
                        {
                            try
                            {
                                channel.Open();
                            }
                            catch (Exception ex)
                            {
                                // HandleOpenError does not enforce the attempt limit, so an Open
                                // that keeps failing uses up every pass and ends in the after-loop
                                // throw. Its certificate-specific SecurityNegotiationException
                                // escapes this inner catch and is caught by the outer
                                // SecurityNegotiationException clause below.
                                HandleOpenError(count, ex, delegateMethod.Method.Name, channel.GetType().Name, session);
                                exceptionToRethrow = ex;
                                // The call is skipped on this pass because the channel did not
                                // open.
                                continue;
                            }
                        }


                        if (count == 0)
                        {
                            delegateMethod();
                        }
                        else
                        {
                            // Later passes invoke the method on the channel fetched at this pass
                            // rather than on the delegate's original target.
                            delegateMethod.Method.Invoke(channel, new object[0]);
                        }

                    }
                    catch (System.ServiceModel.Security.SecurityNegotiationException ex)
                    {
                        // security negotiation exceptions are immediately re-thrown since they indicate a configuration error that should not be masked by a failure-retry cycle
                        Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegateVoid: Session: {0} got exception: {1}", session, ex);
                        // SecurityNegotiationException derives from CommunicationException, so
                        // without this earlier clause it would be classified as a transport
                        // failure and retried.
                        throw;
                    }
                    catch (Exception ce)
                    {
                        // Here the handler's limit check applies: on the last pass it throws its
                        // own exception instead of returning, so repeated call failures do not
                        // reach the after-loop throw.
                        HandleCommunicationError(count, ce,
                            delegateMethod.Method.Name, channel.GetType().Name, session);
                        exceptionToRethrow = ce;
                        continue;
                    }
                    // Reached only after the call completed without an exception.
                    return;
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName), exceptionToRethrow);
        }


        /// <summary>
        /// One-argument version of the initializing loop; the session comes last in the parameter
        /// list, after the call's argument.
        /// </summary>
        internal static void ExecuteInitializingDelegateVoid<P>(this IProxy proxy,
                                                                ReliableMethodDelegateVoid<P> delegateMethod, P param, Session session)
        {
            Exception exceptionToRethrow = null;

            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                if (proxy.GetProxy() is IClientChannel channel)
                {
                    try
                    {
                        if (channel.State == CommunicationState.Created)
                        {
                            try
                            {
                                channel.Open();
                            }
                            catch (Exception ex)
                            {
                                HandleOpenError(count, ex, delegateMethod.Method.Name, channel.GetType().Name, session);
                                exceptionToRethrow = ex;
                                continue;
                            }
                        }

                        if (count == 0)
                        {
                            delegateMethod(param);
                        }
                        else
                        {
                            // The argument is passed by position to the method invoked on the
                            // current channel.
                            delegateMethod.Method.Invoke(channel, new object[] { param });
                        }

                    }
                    catch (System.ServiceModel.Security.SecurityNegotiationException ex)
                    {
                        // security negotiation exceptions are immediately re-thrown since they indicate a configuration error that should not be masked by a failure-retry cycle
                        Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegateVoid<P>: Session: {0} got exception: {1}", session, ex);
                        throw;
                    }
                    catch (Exception ce)
                    {
                        HandleCommunicationError(count, ce,
                            delegateMethod.Method.Name, channel.GetType().Name, session);
                        exceptionToRethrow = ce;
                        continue;
                    }
                    return;
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegateVoid<P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName), exceptionToRethrow);
        }

        /// <summary>
        /// Two-argument version of the initializing loop; open, call, classification and final
        /// throw work as in the parameterless version.
        /// </summary>
        internal static void ExecuteInitializingDelegateVoid<P1, P2>(this IProxy proxy,
                                                                     ReliableMethodDelegateVoid<P1, P2> delegateMethod, P1 param1, P2 param2, Session session)
        {
            Exception exceptionToRethrow = null;

            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                if (proxy.GetProxy() is IClientChannel channel)
                {
                    try
                    {
                        if (channel.State == CommunicationState.Created)
                        {
                            try
                            {
                                channel.Open();
                            }
                            catch (Exception ex)
                            {
                                HandleOpenError(count, ex, delegateMethod.Method.Name, channel.GetType().Name, session);
                                exceptionToRethrow = ex;
                                continue;
                            }
                        }
                        if (count == 0)
                        {
                            delegateMethod(param1, param2);
                        }
                        else
                        {
                            delegateMethod.Method.Invoke(channel, new object[] { param1, param2 });
                        }

                    }
                    catch (System.ServiceModel.Security.SecurityNegotiationException ex)
                    {
                        // security negotiation exceptions are immediately re-thrown since they indicate a configuration error that should not be masked by a failure-retry cycle
                        Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegateVoid<P1, P2>: Session: {0} got exception: {1}", session, ex);
                        throw;
                    }
                    catch (Exception ce)
                    {
                        HandleCommunicationError(count, ce,
                            delegateMethod.Method.Name, channel.GetType().Name, session);
                        exceptionToRethrow = ce;
                        continue;
                    }
                    return;
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegateVoid<P1, P2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName), exceptionToRethrow);
        }

        /// <summary>
        /// Calls the delegate once, with no disposal check, liveness check, channel handling or
        /// retry; any exception reaches the caller unchanged.
        /// </summary>
        internal static R ExecuteReinitialize<R>(this IProxy proxy,
                                                 ReliableMethodDelegate<R> delegateMethod)
        {
            return delegateMethod();
        }

        /// <summary>
        /// Calls the delegate once with its parameter, as ExecuteReinitialize&lt;R&gt; does.
        /// </summary>
        internal static R ExecuteReinitialize<R, P>(this IProxy proxy,
                                                    ReliableMethodDelegate<R, P> delegateMethod, P param)
        {
            return delegateMethod(param);
        }


        /// <summary>
        /// Returning initializing variant. There is no statement after the try, so a pass that
        /// finds no IClientChannel, or that catches a retryable failure, falls through to the next
        /// count.
        /// </summary>
        internal static R ExecuteInitializingDelegate<R>(this IProxy proxy,
                                                         ReliableMethodDelegate<R> delegateMethod, Session session)
        {
            Exception exceptionToRethrow = null;
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                if (proxy.GetProxy() is IClientChannel channel)
                {
                    try
                    {
                        if (channel.State == CommunicationState.Created)
                        {
                            try
                            {
                                channel.Open();
                            }
                            catch (Exception ex)
                            {
                                HandleOpenError(count, ex, delegateMethod.Method.Name, channel.GetType().Name, session);
                                exceptionToRethrow = ex;
                                continue;
                            }
                        }

                        // Direct call on the first pass, reflective call on the channel on later
                        // passes; the result is returned straight out of the try.
                        return count == 0
                                   ? delegateMethod()
                                   : (R)delegateMethod.Method.Invoke(channel, new object[] { });

                    }
                    catch (System.ServiceModel.Security.SecurityNegotiationException ex)
                    {
                        // security negotiation exceptions are immediately re-thrown since they indicate a configuration error that should not be masked by a failure-retry cycle
                        Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegate<R>: Session: {0} got exception: {1}", session, ex);
                        throw;
                    }
                    catch (Exception ce)
                    {
                        HandleCommunicationError(count, ce,
                            delegateMethod.Method.Name, channel.GetType().Name, session);
                        exceptionToRethrow = ce;
                        continue;
                    }
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegate<R>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName), exceptionToRethrow);
        }

        /// <summary>
        /// One-argument returning version of the initializing loop, with the same open handling and
        /// immediate rethrow of security negotiation failures.
        /// </summary>
        internal static R ExecuteInitializingDelegate<R, P>(this IProxy proxy,
                                                            ReliableMethodDelegate<R, P> delegateMethod, P param, Session session)
        {
            Exception exceptionToRethrow = null;
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                if (proxy.GetProxy() is IClientChannel channel)
                {
                    try
                    {
                        if (channel.State == CommunicationState.Created)
                        {
                            try
                            {
                                channel.Open();
                            }
                            catch (Exception ex)
                            {
                                HandleOpenError(count, ex, delegateMethod.Method.Name, channel.GetType().Name, session);
                                exceptionToRethrow = ex;
                                continue;
                            }
                        }

                        return count == 0
                                   ? delegateMethod(param)
                                   : (R)delegateMethod.Method.Invoke(channel, new object[] { param });

                    }
                    catch (System.ServiceModel.Security.SecurityNegotiationException ex)
                    {
                        // security negotiation exceptions are immediately re-thrown since they indicate a configuration error that should not be masked by a failure-retry cycle
                        Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegate<R, P>: Session: {0} got exception: {1}", session, ex);
                        throw;
                    }
                    catch (Exception ce)
                    {
                        HandleCommunicationError(count, ce,
                            delegateMethod.Method.Name, channel.GetType().Name, session);
                        exceptionToRethrow = ce;
                        continue;
                    }
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteInitializingDelegate<R, P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName), exceptionToRethrow);
        }


        /// <summary>
        /// Two-argument returning version of the initializing loop, with the same open handling and
        /// immediate rethrow of security negotiation failures.
        /// </summary>
        internal static R ExecuteInitializingDelegate<R, P1, P2>(this IProxy proxy,
                                                                 ReliableMethodDelegate<R, P1, P2> delegateMethod, P1 param1, P2 param2, Session session)
        {
            Exception exceptionToRethrow = null;
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                if (proxy.GetProxy() is IClientChannel channel)
                {
                    try
                    {
                        if (channel.State == CommunicationState.Created)
                        {
                            try
                            {
                                channel.Open();
                            }
                            catch (Exception ex)
                            {
                                HandleOpenError(count, ex, delegateMethod.Method.Name, channel.GetType().Name, session);
                                exceptionToRethrow = ex;
                                continue;
                            }
                        }

                        // The reflective branch casts Invoke's object result back to R, just as
                        // the other returning variants do.
                        return count == 0
                                   ? delegateMethod(param1, param2)
                                   : (R)delegateMethod.Method.Invoke(channel, new object[] { param1, param2 });

                    }
                    catch (System.ServiceModel.Security.SecurityNegotiationException ex)
                    {
                        // security negotiation exceptions are immediately re-thrown since they indicate a configuration error that should not be masked by a failure-retry cycle
                        Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid: Session: {0} got exception: {1}", session, ex);
                        throw;
                    }
                    catch (Exception ce)
                    {
                        HandleCommunicationError(count, ce,
                            delegateMethod.Method.Name, channel.GetType().Name, session);
                        exceptionToRethrow = ce;
                        continue;
                    }
                }
            }
            Logger.DoLog(Logger.LogLevel.Error, "ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. " +
                "Session: {0}", session);
            throw new Exception(delegateMethod.Method + string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName), exceptionToRethrow);
        }
    }
}
