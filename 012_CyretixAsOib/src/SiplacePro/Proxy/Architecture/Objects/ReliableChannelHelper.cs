/*
 * Runs calls against a service proxy with bounded retries, driving each caller-supplied delegate
 * through a loop whose counter runs from 0 to the session's MaxNumberOfRetryAttempts inclusive.
 * The ExecuteDelegate* overloads first check that the session is not disposed. When the session is
 * marked down they ask ForceCheckAlive to re-probe the service, and on later passes they re-invoke
 * the delegate's method through reflection on the object IProxy.GetProxy() returns at that moment.
 * The ExecuteInitializingDelegate* overloads ignore the alive flag and instead open the proxy's
 * IClientChannel when it is Closed. Every failure goes through HandleCommunicationError or
 * HandleOpenError, which decide whether to rethrow at once, clear Session.IsServiceAlive, raise
 * the unreachable event and sleep before the next pass, so the Session is the state all loops
 * share.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    using System;
    using System.Diagnostics;
    using System.Net.Sockets;
    using System.Reflection;
    using System.ServiceModel;
    using System.Threading;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

    /// <summary>
    /// Holds no state of its own: the retry counter lives in each call's loop and everything else
    /// is read from or written to the Session passed in, so two calls on one session see and flip
    /// the same IsServiceAlive flag.
    /// </summary>
    internal static class ReliableChannelHelper
    {
        #region ExecuteDelegateVoid

        /// <summary>
        /// Runs a parameterless void call with retries. On each pass, a session marked down is
        /// first probed by ForceCheckAlive, and a failed probe advances count by one and sleeps. If
        /// the session is up, the call runs and the method returns. Example with
        /// MaxNumberOfRetryAttempts = 2 and a probe that keeps failing: pass 0 probes and count
        /// becomes 1, then the for increment makes it 2. Pass 2 probes and count becomes 3, then 4
        /// ends the loop, so only two probes are made before the final exception.
        /// </summary>
        internal static void ExecuteDelegateVoid(IProxy iproxy
                                               , Session session
                                               , ReliableMethodDelegate delegateMethod)
        {
            // Checked once before the loop, not on every pass, so disposal that happens during the
            // sleeps between passes is not seen by this method.
            session.CheckDisposed();

            // Inclusive bound: MaxNumberOfRetryAttempts = 3 gives passes with count 0, 1, 2 and 3,
            // so up to four calls if every probe between failed calls succeeds.
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // HandleCommunicationError clears this flag after every communication failure,
                    // so any pass that follows a failed call starts with a probe.
                    if (session.IsServiceAlive == false)
                    {
                        // count is passed by reference: a failed probe increments it and sleeps
                        // one RetryFrequencyInt interval, which shortens the remaining budget; a
                        // successful probe leaves count unchanged.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    // Read again after the probe rather than trusting its result; if the session
                    // is still down, nothing is called on this pass and the loop advances without
                    // recording any error.
                    if (session.IsServiceAlive)
                    {
                        // count is 0 only on the first pass when no failed probe has bumped it, so
                        // the delegate's own bound target is used at most once.
                        if (count == 0)
                        {
                            // Calls the method on the target the delegate was bound to when the
                            // caller built it.
                            delegateMethod();
                        }
                        else
                        {
                            // Later passes call the same MethodInfo on the object GetProxy()
                            // returns now, not on the delegate's bound target, so the delegate
                            // must wrap an instance method that exists on that object's type.
                            // Exceptions thrown inside arrive wrapped in
                            // TargetInvocationException, which HandleCommunicationError unwraps
                            // before classifying.
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { });
                        }

                        // Any pass that completes the call ends the method; count and the session
                        // flag are left as they are.
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The handler either throws (for service faults, non-communication errors, or
                    // a communication error when count has reached the limit) or logs, marks the
                    // session down and sleeps, after which the loop continues. GetProxy() is
                    // called here only to put the proxy type's name in the log.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            // Reached only when no pass threw out of the handler, that is when the final passes
            // found the session still down after probing; a communication error at count equal to
            // the limit is thrown from HandleCommunicationError instead.
            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // string.Concat places the MethodInfo's ToString (return type, name and parameter
            // types) directly before the retry text with no separator, and no inner exception is
            // attached, so earlier failures appear only in the log.
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));
           
            throw ex2;
        }

        /// <summary>
        /// One-argument void variant of the same retry loop. param is captured once and passed on
        /// every pass, so a reference-type argument is the same object on every retry.
        /// </summary>
        internal static void ExecuteDelegateVoid<P>(IProxy iproxy
                                                  , Session session
                                                  , ReliableMethodDelegateVoid<P> delegateMethod
                                                  , P param)
        {
            session.CheckDisposed();
            // With MaxNumberOfRetryAttempts = 0 there is a single pass: a communication error
            // meets count >= 0 in HandleCommunicationError and throws before any sleep.
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // On pass 0 the probe also logs a stack trace, which locates the caller
                        // that hit a session already marked down.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // The direct call passes param with its static type P.
                            delegateMethod(param);
                        }
                        else
                        {
                            // If GetProxy() returns an object whose type does not declare this
                            // method, Invoke throws TargetException directly rather than wrapped,
                            // and the handler rethrows it at once as a non-communication error.
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param });
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // ex may be the TargetInvocationException from the reflection path; the
                    // handler classifies its inner exception, so a service fault is final whether
                    // it was raised on the first pass or on a retry.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            // Same terminal report as the other void overloads; only the log prefix differs,
            // naming the arity that ran out of passes.
            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid<P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }

        /// <summary>
        /// Two-argument void variant. The reflection array lists param1 then param2 because Invoke
        /// binds arguments by position, in the same order as the delegate's parameters.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2>(IProxy iproxy
                                                       , Session session
                                                       , ReliableMethodDelegateVoid<P1, P2> delegateMethod
                                                       , P1 param1
                                                       , P2 param2)
        {
            session.CheckDisposed();
            // Example with MaxNumberOfRetryAttempts = 1: pass 0 throws a CommunicationException
            // and the handler logs with a stack trace, marks the session down and sleeps. Pass 1
            // probes, and if the probe succeeds the call is repeated through reflection. A second
            // CommunicationException there meets count >= 1 and the handler throws.
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // After a success the flag stays true, so a later call on the same session
                    // skips the probe entirely.
                    if (session.IsServiceAlive == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // Both arguments keep their static types here; on retries they are
                            // boxed into the object array below.
                            delegateMethod(param1, param2);
                        }
                        else
                        {
                            // The proxy is fetched again for each reflection call, so each retry
                            // reaches whatever object GetProxy() returns at that moment.
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2 });
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The delegate's method name and the proxy's type name go into the log so the
                    // failing operation can be identified; they do not affect the retry decision.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid<P1, P2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }

        /// <summary>
        /// Four-argument void variant; apart from the argument list, its control flow matches the
        /// smaller arities.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4>(IProxy iproxy
                                                               , Session session
                                                               , ReliableMethodDelegateVoid<P1, P2, P3, P4> delegateMethod
                                                               , P1 param1
                                                               , P2 param2
                                                               , P3 param3
                                                               , P4 param4)
        {
            // Throws before any probe or call when the session is already disposed, so no retry or
            // sleep happens in that case.
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // A probe that succeeds lets this same pass make the call with the current
                        // count, so a pass where the probe succeeded after an earlier failure is
                        // not counted twice.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // First-pass call, with the four arguments in declaration order.
                            delegateMethod(param1, param2, param3, param4);
                        }
                        else
                        {
                            // Four-element argument array in the same order as the delegate's
                            // parameters; value-type arguments are boxed anew on each retry.
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4 });
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // If this rethrows a non-communication error, the remaining passes are
                    // abandoned and the caller receives that exception, not the retry-exceeded
                    // one.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid<P1, P2, P3, P4>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // The MaxNumberOfRetryAttempts and AdapterHostName values in the message are read from
            // the session at the moment of failure.
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }

        /// <summary>
        /// Five-argument void variant of the same loop.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5>(IProxy iproxy
                                                                   , Session session
                                                                   , ReliableMethodDelegateVoid<P1, P2, P3, P4, P5> delegateMethod
                                                                   , P1 param1
                                                                   , P2 param2
                                                                   , P3 param3
                                                                   , P4 param4
                                                                   , P5 param5)
        {
            // Disposal is the only precondition checked; the proxy and delegate are not tested for
            // null before use.
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    // A session that another call marked down is probed before this call's first
                    // attempt, so even pass 0 can spend a count on a failed probe.
                    if (session.IsServiceAlive == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            delegateMethod(param1, param2, param3, param4, param5);
                        }
                        else
                        {
                            // Arguments are passed to Invoke positionally; the delegate's
                            // parameter types fix their order.
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4, param5 });
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // When the handler returns normally it has already slept, so the next pass
                    // starts one interval after this failure.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid<P1, P2, P3, P4, P5>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }

        /// <summary>
        /// Ten-argument void variant; only the argument list differs from the smaller arities.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10>
            (IProxy iproxy
           , Session session
           , ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10> delegateMethod
           , P1 param1
           , P2 param2
           , P3 param3
           , P4 param4
           , P5 param5
           , P6 param6
           , P7 param7
           , P8 param8
           , P9 param9
           , P10 param10)
        {
            session.CheckDisposed();
            // Passes run until a call succeeds, the handler throws, or count exceeds
            // MaxNumberOfRetryAttempts after skipped passes.
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // Stack-trace logging inside the probe happens only when count is still 0.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // Direct call on the delegate's bound target with all ten arguments.
                            delegateMethod(
                                param1
                              , param2
                              , param3
                              , param4
                              , param5
                              , param6
                              , param7
                              , param8
                              , param9
                              , param10
                                );
                        }
                        else
                        {
                            // All ten arguments are boxed into one array; ref or out results would
                            // be written back into it, but this void call does not read it
                            // afterwards.
                            delegateMethod.Method.Invoke(iproxy.GetProxy(),
                                                         new object[]
                                                         {
                                                             param1
                                                         , param2
                                                         , param3
                                                         , param4
                                                         , param5
                                                         , param6
                                                         , param7
                                                         , param8
                                                         , param9
                                                         , param10
                                                         });
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The count passed in is the value after any probe bump, which is the retry
                    // number the log reports.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            // The terminal log carries the session via its format argument; the exception message
            // carries the retry limit and the host name.
            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }

        /// <summary>
        /// Fourteen-argument void variant of the same retry loop.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14>
            (IProxy iproxy
           , Session session
           , ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14> delegateMethod
           , P1 param1
           , P2 param2
           , P3 param3
           , P4 param4
           , P5 param5
           , P6 param6
           , P7 param7
           , P8 param8
           , P9 param9
           , P10 param10
           , P11 param11
           , P12 param12
           , P13 param13
           , P14 param14)
        {
            session.CheckDisposed();
            // The bound is read from the session on every loop test, so the limit in force is
            // whatever MaxNumberOfRetryAttempts returns at each check.
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // A failed probe here both logs and sleeps, so a pass that finds the
                        // session down waits at least one RetryFrequencyInt interval.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // First-pass call with the fourteen arguments in declaration order.
                            delegateMethod(
                                param1
                              , param2
                              , param3
                              , param4
                              , param5
                              , param6
                              , param7
                              , param8
                              , param9
                              , param10
                              , param11
                              , param12
                              , param13
                              , param14
                                );
                        }
                        else
                        {
                            // The reflection array must list the parameters in the same order as
                            // the delegate, since Invoke matches them by position.
                            delegateMethod.Method.Invoke(iproxy.GetProxy(),
                                                         new object[]
                                                         {
                                                             param1
                                                         , param2
                                                         , param3
                                                         , param4
                                                         , param5
                                                         , param6
                                                         , param7
                                                         , param8
                                                         , param9
                                                         , param10
                                                         , param11
                                                         , param12
                                                         , param13
                                                         , param14
                                                         });
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Communication errors below the limit are absorbed here, so the caller sees
                    // nothing until a call succeeds or the retries run out.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }

        /// <summary>
        /// Fifteen-argument void variant of the same retry loop.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15>
                                (IProxy iproxy
                               , Session session
                               , ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15> delegateMethod
                               , P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10, P11 param11, P12 param12, P13 param13, P14 param14, P15 param15)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // The probe logs a warning before checking; with the session down, every
                        // pass adds one warning line.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // First-pass call with all fifteen arguments.
                            delegateMethod(
                                param1
                              , param2
                              , param3
                              , param4
                              , param5
                              , param6
                              , param7
                              , param8
                              , param9
                              , param10
                              , param11
                              , param12
                              , param13
                              , param14
                              , param15
                                );
                        }
                        else
                        {
                            // On retries the fifteen arguments are passed through a single object
                            // array to the MethodInfo, called on the proxy from GetProxy().
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[]
                                                                                {
                                                                                    param1
                                                                                  , param2
                                                                                  , param3
                                                                                  , param4
                                                                                  , param5
                                                                                  , param6
                                                                                  , param7
                                                                                  , param8
                                                                                  , param9
                                                                                  , param10
                                                                                  , param11
                                                                                  , param12
                                                                                  , param13
                                                                                  , param14
                                                                                  , param15
                                                                                });
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // For a TargetInvocationException whose inner exception is null, the handler
                    // rethrows the wrapper unchanged.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // Same message layout as the other overloads: the method description directly followed
            // by the retry limit and host name.
            var ex2 =
                new Exception(
                    string.Concat(delegateMethod.Method,
                                  string.Format(
                                      "Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.",
                                      session.MaxNumberOfRetryAttempts,
                                      session.AdapterHostName)));

            throw ex2;
        }

        /// <summary>
        /// Sixteen-argument void variant, the widest in this group; control flow matches the
        /// smaller arities.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16>
                                (IProxy iproxy
                               , Session session
                               , ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16> delegateMethod
                               , P1 param1, P2 param2, P3 param3, P4 param4, P5 param5, P6 param6, P7 param7, P8 param8, P9 param9, P10 param10, P11 param11, P12 param12, P13 param13, P14 param14, P15 param15, P16 param16)
        {
            session.CheckDisposed();
            // Each pass makes at most one call; a pass with the session still down after probing
            // makes none.
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // The counter bump from a failed probe counts toward the limit alongside
                        // the loop's own increment.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // First-pass call with sixteen arguments on the delegate's bound
                            // target.
                            delegateMethod(
                                param1
                              , param2
                              , param3
                              , param4
                              , param5
                              , param6
                              , param7
                              , param8
                              , param9
                              , param10
                              , param11
                              , param12
                              , param13
                              , param14
                              , param15
                              , param16
                                );
                        }
                        else
                        {
                            // Sixteen-element argument array for the reflection retry on the
                            // object GetProxy() returns.
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[]
                                                                                {
                                                                                    param1
                                                                                  , param2
                                                                                  , param3
                                                                                  , param4
                                                                                  , param5
                                                                                  , param6
                                                                                  , param7
                                                                                  , param8
                                                                                  , param9
                                                                                  , param10
                                                                                  , param11
                                                                                  , param12
                                                                                  , param13
                                                                                  , param14
                                                                                  , param15
                                                                                  , param16
                                                                                });
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // The exception passed here is the raw caught one; unwrapping and
                    // classification happen inside the handler.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // Thrown only after the loop ends normally; the handler's own exceptions leave the
            // method earlier.
            var ex2 =
                new Exception(
                    string.Concat(delegateMethod.Method,
                                   string.Format(
                                       "Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.",
                                      session.MaxNumberOfRetryAttempts,
                                      session.AdapterHostName)));

            throw ex2;
        }

        #endregion

        #region ExecuteDelegateOut<R, P, OP>

        /// <summary>
        /// Wraps a call with one input and one out parameter that returns R. On the first pass the
        /// out value goes straight to the caller's variable; on retries it is read back from the
        /// reflection argument array.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, OP2>(IProxy iproxy
                                                    , Session session
                                                    , ReliableMethodDelegateOut<R, P1, OP2> delegateMethod
                                                    , P1 param1
                                                    , out OP2 param2)
        {
            session.CheckDisposed();
            // Needed because C# forbids reading an out parameter before assigning it, and the
            // retry path reads param2 into the argument array; the callee must assign an out slot,
            // so the default placed there is never used by it.
            param2 = default(OP2);
            // Same inclusive bound as the other loops; the blank line after the for header does
            // not change which statement is its body.
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)

            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // Returning here ends the loop with param2 already set by the direct
                            // call.
                            return delegateMethod(param1, out param2);
                        }
                        // MethodInfo.Invoke writes out and ref results back into the argument
                        // array, not into local variables, so the array is kept in a variable to
                        // read slot 1 after the call.
                        var outParamters = new object[] { param1, param2 };
                        // Invoke returns the result as object, and the cast restores R; an
                        // InvalidCastException here is a non-communication error and is rethrown
                        // by the handler.
                        var retVal = (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), outParamters);
                        // Slot 1 holds the callee's out value, which is copied to param2 before
                        // returning.
                        param2 = (OP2)outParamters[1];
                        return retVal;
                    }
                }
                catch (Exception ex)
                {
                    // A communication failure on the reflection path leaves param2 at whatever the
                    // previous step assigned; the value only matters once a later pass returns.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            // If the method throws, the caller's out variable is not considered assigned and is
            // not read.
            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegate<R, P1, OP2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }
        
        #endregion

        #region ExecuteDelegate<R,P>

        /// <summary>
        /// Value-returning one-argument variant: each path either returns the result of a
        /// successful pass or throws, and no fallback value is ever produced.
        /// </summary>
        internal static R ExecuteDelegate<R, P>(IProxy iproxy
                                      , Session session
                                      , ReliableMethodDelegate<R, P> delegateMethod
                                      , P param)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // If this pass's probe fails, no call is made and the pass ends with count
                        // already advanced.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // Returns the direct call's result without conversion.
                            return delegateMethod(param);
                        }
                        // The boxed result from Invoke is cast back to R; a cast failure is
                        // rethrown at once, not retried.
                        return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param });
                    }
                }
                catch (Exception ex)
                {
                    // A fault carrying the interface fault detail comes out of the handler as a
                    // SiplaceProInterfaceException, which the caller receives in place of the
                    // service fault.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegate<R, P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }

        #endregion

        #region ExecuteDelegate<R>

        /// <summary>
        /// Parameterless value-returning variant of the retry loop.
        /// </summary>
        internal static R ExecuteDelegate<R>(IProxy iproxy
                                           , Session session
                                           , ReliableMethodDelegate<R> delegateMethod)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // With the session down on every pass, each pass ends here after one probe
                        // and one sleep, and no call is made.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            // Only the first pass uses the delegate's bound target.
                            return delegateMethod();
                        }
                        // An empty argument array is passed for the parameterless method on
                        // retries.
                        return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { });

                    }
                }
                catch (Exception ex)
                {
                    // Because the handler sleeps before returning, two consecutive failed calls
                    // are at least one RetryFrequencyInt apart.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegate<R>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }

        #endregion

        #region ExecuteDelegate<R,P1,P2>

        /// <summary>
        /// Two-argument value-returning variant.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, P2>(IProxy iproxy
                                                   , Session session
                                                   , ReliableMethodDelegate<R, P1, P2> delegateMethod
                                                   , P1 param1
                                                   , P2 param2)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // Probes only when the flag is false; a session already up goes straight
                        // to the call.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            return delegateMethod(param1, param2);
                        }
                        // Arguments are passed to Invoke in delegate order, and the boxed result
                        // is cast back to R.
                        return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2 });
                    }
                }
                catch (Exception ex)
                {
                    // The handler's limit test uses the count after any probe bump, so a probe
                    // failure earlier in the loop brings the final throwing pass sooner.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegate<R, P1, P2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // No inner exception is attached, so the last communication error is recorded only in
            // the handler's logs.
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));
            throw ex2;
        }

        #endregion

        #region ExecuteDelegate<R,P1,P2,P3>

        /// <summary>
        /// Three-argument value-returning variant, with control flow matching the other
        /// ExecuteDelegate overloads.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, P2, P3>(IProxy iproxy
                                                       , Session session
                                                       , ReliableMethodDelegate<R, P1, P2, P3> delegateMethod
                                                       , P1 param1
                                                       , P2 param2
                                                       , P3 param3)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // Probe warnings report count as the retry number, so logged numbers can
                        // skip values when failed probes advance it.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            return delegateMethod(param1, param2, param3);
                        }
                        // Three arguments are boxed in order for the reflection retry on the
                        // current proxy.
                        return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3 });
                    }
                }
                catch (Exception ex)
                {
                    // Non-communication exceptions, such as argument errors thrown by the service
                    // proxy before sending, go back to the caller from the handler without any
                    // retry.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegate<R, P1, P2, P3>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));

            throw ex2;
        }

        #endregion

        #region ExecuteDelegate<R,P1,P2,P3,P4>

        /// <summary>
        /// Four-argument value-returning variant.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, P2, P3, P4>(IProxy iproxy
                                                           , Session session
                                                           , ReliableMethodDelegate<R, P1, P2, P3, P4> delegateMethod
                                                           , P1 param1
                                                           , P2 param2
                                                           , P3 param3
                                                           , P4 param4)
        {
            session.CheckDisposed();
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                try
                {
                    if (session.IsServiceAlive == false)
                    {
                        // The probe delegates to Session.ForceCheckAlive(false, true); its effect
                        // on IsServiceAlive decides whether the call below runs on this pass.
                        ReliableChannelHelper.ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                        {
                            return delegateMethod(param1, param2, param3, param4);
                        }
                        // Four boxed arguments for the reflection retry; the result is cast to R
                        // before being returned.
                        return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4 });
                    }
                }
                catch (Exception ex)
                {
                    // On success after an earlier failure, nothing here sets IsServiceAlive back
                    // to true; that depends on the probe.
                    HandleCommunicationError(count, ex, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegate<R, P1, P2, P3, P4>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)));
            throw ex2;
        }

        #endregion

        #region ExecuteInitializingDelegateVoid

        /// <summary>
        /// Retry loop for calls made while a channel is being brought up. It does not check
        /// disposal or IsServiceAlive. Each pass takes GetProxy(), requires it to be an
        /// IClientChannel, opens it if it is Closed, then calls. Open failures go to
        /// HandleOpenError and call failures to HandleCommunicationError, and the latest of either
        /// becomes the inner exception of the final error.
        /// </summary>
        internal static void ExecuteInitializingDelegateVoid(IProxy iproxy
                                                           , ReliableMethodDelegate delegateMethod
                                                           , Session session)
        {
            // Holds the latest failure for the terminal exception; it stays null if no pass got as
            // far as an Open or a call, for example when GetProxy() never returned an
            // IClientChannel.
            Exception previousCommException = null;

            // No probe runs in these loops, so each pass uses exactly one count.
            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                IClientChannel proxy;

                // The proxy is fetched again on each pass. A proxy that is not an IClientChannel
                // makes the pass do nothing, with no log and no sleep: with a limit of 3, four
                // empty passes run back to back and the method throws with a null inner exception.
                if ((proxy = iproxy.GetProxy() as IClientChannel) != null)
                {
                    try
                    {
                        // Only the Closed state triggers Open; a channel in any other state goes
                        // straight to the call, and any failure there is handled as a
                        // communication error.
                        if (proxy.State == CommunicationState.Closed)
                        {
                            try
                            {
                                proxy.Open();
                            }
                            catch (Exception outerException)
                            {
                                // HandleOpenError never throws and ignores the limit, so an Open
                                // failure even on the last pass only logs, marks the session down
                                // and sleeps; the loop then ends and the final exception wraps
                                // this open error.
                                HandleOpenError(count, outerException, delegateMethod.Method.Name, proxy.GetType().Name, session);
                                previousCommException = outerException;

                                // continue skips the call for this pass; although it sits inside
                                // the outer try, it leaves the loop body without entering the
                                // outer catch.
                                continue;
                            }
                        }

                        if (count == 0)
                        {
                            // First pass only: the call goes to the delegate's bound target, which
                            // can be a different object from the channel just opened.
                            delegateMethod();
                        }
                        else
                        {
                            // Retries call the method on the channel obtained on this pass, so the
                            // delegate's method must exist on the channel object's type.
                            delegateMethod.Method.Invoke(proxy, new object[] { });
                        }
                    }
                    catch (Exception ex)
                    {
                        // This may throw: service faults and non-communication errors are rethrown
                        // at once, and a communication error at count >= MaxNumberOfRetryAttempts
                        // becomes a new Exception wrapping the unwrapped cause.
                        HandleCommunicationError(count, ex, delegateMethod.Method.Name, proxy.GetType().Name, session);
                        // Stored as caught, so on a reflection pass this is the
                        // TargetInvocationException wrapper; only the handler looks inside it.
                        previousCommException = ex;

                        continue;
                    }

                    // Reached only when the call returned without an exception.
                    return;
                }
            }

            // Reached when the passes ran out through open failures, non-channel proxies, or
            // handled communication errors, never after a success.
            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteInitializingDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // Unlike the ExecuteDelegate* overloads, the terminal exception here carries
            // previousCommException as its inner exception, so the last open or call failure stays
            // attached.
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)),
                                     previousCommException);
            throw ex2;

        }

        /// <summary>
        /// One-argument initializing void variant. In these initializing signatures the Session
        /// parameter comes after the call arguments, while the ExecuteDelegate* overloads take it
        /// second.
        /// </summary>
        internal static void ExecuteInitializingDelegateVoid<P>(IProxy iproxy
                                                              , ReliableMethodDelegateVoid<P> delegateMethod
                                                              , P param
                                                              , Session session)
        {
            Exception previousCommException = null;

            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                IClientChannel proxy;

                // The as-cast yields null for a proxy that does not implement IClientChannel, and
                // that pass is skipped silently.
                if ((proxy = iproxy.GetProxy() as IClientChannel) != null)
                {
                    try
                    {
                        // Checks the state of the channel fetched on this pass; a channel opened
                        // on an earlier pass is left as it is.
                        if (proxy.State == CommunicationState.Closed)
                        {
                            try
                            {
                                proxy.Open();
                            }
                            catch (Exception outerException)
                            {
                                // The method and interface names are logged here, but the limit is
                                // not checked, so the loop alone decides when open attempts stop.
                                HandleOpenError(count, outerException, delegateMethod.Method.Name, proxy.GetType().Name, session);
                                previousCommException = outerException;

                                continue;
                            }
                        }

                        if (count == 0)
                        {
                            // Direct first-pass call with param.
                            delegateMethod(param);
                        }
                        else
                        {
                            // The retry passes the single argument to the method on the current
                            // channel object.
                            delegateMethod.Method.Invoke(proxy, new object[] { param });
                        }
                    }
                    catch (Exception ex)
                    {
                        // If the handler returns, it has already slept, cleared the session flag
                        // and called RemoveEndpointChannels for the endpoint.
                        HandleCommunicationError(count, ex, delegateMethod.Method.Name, proxy.GetType().Name, session);
                        previousCommException = ex;

                        continue;
                    }

                    // A successful call leaves previousCommException set from any earlier failure,
                    // but it is discarded because the method returns here.
                    return;
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteInitializingDelegateVoid<P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)),
                                     previousCommException);
            throw ex2;
        }

        /// <summary>
        /// Two-argument initializing void variant; arguments precede the Session parameter.
        /// </summary>
        internal static void ExecuteInitializingDelegateVoid<P1, P2>(IProxy iproxy
                                                                   , ReliableMethodDelegateVoid<P1, P2> delegateMethod
                                                                   , P1 param1
                                                                   , P2 param2
                                                                   , Session session)
        {
            Exception previousCommException = null;

            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                IClientChannel proxy;

                // A fresh channel reference is obtained each pass, so any replacement proxy that
                // GetProxy() returns after a failure is picked up.
                if ((proxy = iproxy.GetProxy() as IClientChannel) != null)
                {
                    try
                    {
                        if (proxy.State == CommunicationState.Closed)
                        {
                            try
                            {
                                // Open is a direct call, not through reflection, so its exceptions
                                // arrive unwrapped.
                                proxy.Open();
                            }
                            catch (Exception outerException)
                            {
                                HandleOpenError(count, outerException, delegateMethod.Method.Name, proxy.GetType().Name, session);
                                previousCommException = outerException;

                                continue;
                            }
                        }

                        if (count == 0)
                        {
                            // First-pass call with both arguments on the delegate's bound target.
                            delegateMethod(param1, param2);
                        }
                        else
                        {
                            // The retry calls the method on the channel with param1 and param2 in
                            // order.
                            delegateMethod.Method.Invoke(proxy, new object[] { param1, param2 });
                        }
                    }
                    catch (Exception ex)
                    {
                        // A communication error below the limit is absorbed and recorded below,
                        // and the loop moves on.
                        HandleCommunicationError(count, ex, delegateMethod.Method.Name, proxy.GetType().Name, session);
                        previousCommException = ex;

                        continue;
                    }

                    return;
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteInitializingDelegateVoid<P1, P2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // The final error wraps the last recorded failure, which may be an Open exception or a
            // call exception.
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)),
                                     previousCommException);
            throw ex2;
        }
        #endregion

        #region ExecuteReinitialize<R>

        /// <summary>
        /// Runs the delegate exactly once on its bound target, with no disposal check, liveness
        /// check, retry, logging or exception handling, so any exception reaches the caller
        /// unchanged.
        /// </summary>
        internal static R ExecuteReinitialize<R>(IProxy iproxy
                                               , ReliableMethodDelegate<R> delegateMethod)
        {
            return delegateMethod();
        }

        #endregion

        #region ExecuteInitializingDelegateOut<R>

        /// <summary>
        /// Value-returning initializing variant with no arguments. The result returns from inside
        /// the try on success, and a failing pass leaves through the catch's continue, so nothing
        /// follows the try inside the loop body.
        /// </summary>
        internal static R ExecuteInitializingDelegate<R>(IProxy iproxy
                                                       , ReliableMethodDelegate<R> delegateMethod
                                                       , Session session)
        {
            Exception previousCommException = null;

            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                IClientChannel proxy;

                // A non-channel proxy leaves this pass empty, and previousCommException keeps its
                // value from the last real failure.
                if ((proxy = iproxy.GetProxy() as IClientChannel) != null)
                {
                    try
                    {

                        // Opening only from Closed means a channel in the Created state is called
                        // without an explicit Open here.
                        if (proxy.State == CommunicationState.Closed)
                        {
                            try
                            {
                                proxy.Open();
                            }
                            catch (Exception outerException)
                            {
                                HandleOpenError(count, outerException, delegateMethod.Method.Name, proxy.GetType().Name, session);
                                previousCommException = outerException;

                                // Skipping to the next pass here avoids calling through a channel
                                // that failed to open.
                                continue;
                            }
                        }

                        if (count == 0)
                        {
                            // Returns the direct result on the first pass.
                            return delegateMethod();
                        }
                        else
                        {
                            // On a retry the boxed result from Invoke on the channel is cast to R;
                            // a cast failure is rethrown by the handler as a non-communication
                            // error.
                            return (R)delegateMethod.Method.Invoke(proxy, new object[] { });
                        }
                    }
                    catch (Exception ex)
                    {
                        // The handler's limit check means a communication error on the last pass
                        // throws from here, so the terminal exception below is not reached on that
                        // path.
                        HandleCommunicationError(count, ex, delegateMethod.Method.Name, proxy.GetType().Name, session);
                        previousCommException = ex;

                        continue;
                    }
                }
            }

            // The log prefix below is the same string the void overloads use, so log lines alone
            // do not tell the initializing overloads apart.
            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // The inner exception is the most recent recorded failure, or null when nothing was
            // recorded.
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)),
                                     previousCommException);
            throw ex2;
        }

        /// <summary>
        /// One-argument value-returning initializing variant; same flow as the parameterless one,
        /// with param passed on every pass.
        /// </summary>
        internal static R ExecuteInitializingDelegate<R, P>(IProxy iproxy
                                                   , ReliableMethodDelegate<R, P> delegateMethod
                                                   , P param
                                                   , Session session)
        {
            Exception previousCommException = null;

            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                IClientChannel proxy;

                // Each pass works only with an IClientChannel; any other proxy type makes the pass
                // a no-op.
                if ((proxy = iproxy.GetProxy() as IClientChannel) != null)
                {
                    try
                    {

                        if (proxy.State == CommunicationState.Closed)
                        {
                            try
                            {
                                proxy.Open();
                            }
                            catch (Exception outerException)
                            {
                                // Open failures cost a sleep but never end the method early; only
                                // the loop bound stops them.
                                HandleOpenError(count, outerException, delegateMethod.Method.Name, proxy.GetType().Name, session);
                                previousCommException = outerException;

                                continue;
                            }
                        }

                        if (count == 0)
                        {
                            // First-pass result returned directly.
                            return delegateMethod(param);
                        }
                        else
                        {
                            // The retry result comes from the channel's method via reflection,
                            // cast to R.
                            return (R)delegateMethod.Method.Invoke(proxy, new object[] { param });
                        }
                    }
                    catch (Exception ex)
                    {
                        // The unwrapped cause decides between rethrowing and retrying; the wrapper
                        // itself is what gets stored below.
                        HandleCommunicationError(count, ex, delegateMethod.Method.Name, proxy.GetType().Name, session);
                        previousCommException = ex;

                        continue;
                    }
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // Same terminal exception shape as the other initializing overloads, with the last
            // failure attached.
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)),
                                     previousCommException);
            throw ex2;
        }

        /// <summary>
        /// Two-argument value-returning initializing variant.
        /// </summary>
        internal static R ExecuteInitializingDelegate<R, P1, P2>(IProxy iproxy
                                                                   , ReliableMethodDelegate<R, P1, P2> delegateMethod
                                                                   , P1 param1
                                                                   , P2 param2
                                                                   , Session session)
        {
            Exception previousCommException = null;

            for (int count = 0; count <= session.MaxNumberOfRetryAttempts; count++)
            {
                IClientChannel proxy;

                // GetProxy() is called once per pass, and that same channel is used for the state
                // check, the Open, the call and the log name.
                if ((proxy = iproxy.GetProxy() as IClientChannel) != null)
                {
                    try
                    {

                        if (proxy.State == CommunicationState.Closed)
                        {
                            try
                            {
                                // A failing Open leaves the channel in whatever state the channel
                                // itself sets; the next pass checks the state again on a freshly
                                // fetched proxy.
                                proxy.Open();
                            }
                            catch (Exception outerException)
                            {
                                HandleOpenError(count, outerException, delegateMethod.Method.Name, proxy.GetType().Name, session);
                                previousCommException = outerException;

                                continue;
                            }
                        }

                        if (count == 0)
                        {
                            // First-pass call with both arguments.
                            return delegateMethod(param1, param2);
                        }
                        else
                        {
                            // Reflection retry on the channel with the two arguments in order, and
                            // the boxed result cast to R.
                            return (R)delegateMethod.Method.Invoke(proxy, new object[] { param1, param2 });
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception thrown by the handler replaces any earlier one;
                        // previousCommException is then irrelevant.
                        HandleCommunicationError(count, ex, delegateMethod.Method.Name, proxy.GetType().Name, session);
                        previousCommException = ex;

                        continue;
                    }
                }
            }

            Logger.DoLog(Logger.LogLevel.Error,
                         "ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                         session);
            // The message names the method and the configured retry limit; the host comes from
            // AdapterHostName.
            var ex2 = new Exception(string.Concat(delegateMethod.Method, string.Format("Number of retries({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'.", session.MaxNumberOfRetryAttempts, session.AdapterHostName)),
                                     previousCommException);
            throw ex2;
        }
        #endregion

        #region HandleCommunicationError

        /// <summary>
        /// Handler variant that advances the caller's counter itself, does not unwrap
        /// TargetInvocationException, and on running out puts the cause into the message text only.
        /// Its classification and session side effects match the five-argument overload below.
        /// </summary>
        internal static void HandleCommunicationError(ref int count, Exception ce, Session session)
        {
            // FaultException derives from CommunicationException, so it is tested first:
            // service-side faults are final and never retried. Anything that is neither a
            // CommunicationException nor a SocketException, such as a System.TimeoutException or
            // an InvalidCastException, is also final.
            if (ce is System.ServiceModel.FaultException || (!(ce is System.ServiceModel.CommunicationException) && !(ce is SocketException)))
            {
                // A fault whose detail type is SiplaceProInterfaceFault is turned into the domain
                // exception with that detail and the original fault as inner exception; other
                // faults and errors are rethrown as they are.
                var firstFaultException = ce as System.ServiceModel.FaultException<SiplaceProInterfaceFault>;
                if (firstFaultException != null)
                {
                    Logger.DoLog(Logger.LogLevel.Error,
                        "Re-throwing SiplaceProInterfaceFault: Session:{1}, Exception: {0}",
                        firstFaultException,
                        session);
                    throw new SiplaceProInterfaceException(firstFaultException.Detail,
                                                                  ce);
                }

                Logger.DoLog(Logger.LogLevel.Error,
                    "Throwing exception: Session:{1}, Exception: {0}",
                    ce,
                    session);
                throw ce;
            }


            // The first failure logs the configured limit and delay; later ones log only the retry
            // number.
            if (count == 0)
            {
                Logger.DoLog(Logger.LogLevel.Warn,
                             "HandleCommunicationError: There was a communication error with the service on computer '{0}'. Please verify that the SIPLACE Pro SPI Adapter service is running. The proxy will retry the call as configured in the Session(MaxNumberOfRetryAttempts: {1} , RetryFrequency: {2} .  When all retries have failed an error will be thrown. Exception Details: {3}",
                             session.AdapterHostName,
                             session.MaxNumberOfRetryAttempts,
                             session.RetryFrequency,
                             ce);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn,
                             "HandleCommunicationError: There was a communication error with the service on computer '{0}'. Please verify that the SIPLACE Pro SPI Adapter service is running. This is retry #{1}. Exception Details: {2}",
                             session.AdapterHostName,
                             count,
                             ce);
            }

            // Runs for every communication error, including the one that then exceeds the limit,
            // because the limit check comes after it.
            SessionManager.RemoveEndpointChannels(session.EndpointAddress, null);

            // The unreachable event fires only on the change from alive to down; further failures
            // while the flag is already false raise no more events.
            if (session.IsServiceAlive)
            {
                session.IsServiceAlive = false;

                session.FireServiceUnreachableEvent(ce.ToString());
            }

            // Example: with MaxNumberOfRetryAttempts = 2, count = 2 throws here, while count = 1
            // becomes 2 below and the caller gets one more pass.
            if (count >= session.MaxNumberOfRetryAttempts)
            {
                Logger.DoLog(Logger.LogLevel.Error,
                             "HandleCommunicationError: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status on computer '{0}'.",
                             session.AdapterHostName);

                // string.Concat embeds the cause through its ToString, including its stack trace,
                // rather than as an inner exception.
                var ex = new Exception(string.Concat("Number of retries (", session.MaxNumberOfRetryAttempts, ") exceeded to reconnect to the SIPLACE Pro Service: ", ce));
                throw ex;
            }

            // Incremented here because count is by reference; a caller whose for loop also
            // increments would advance by two per failure.
            count += 1;
            // Thread.Sleep takes milliseconds, so this blocks the calling thread for
            // RetryFrequencyInt ms.
            Thread.Sleep(session.RetryFrequencyInt);
        }

        /// <summary>
        /// Logs that the session is down and asks Session.ForceCheckAlive(false, true) to re-probe.
        /// Only a failed probe costs the caller a count and a sleep, so consecutive passes against
        /// an unreachable service are spaced by RetryFrequencyInt.
        /// </summary>
        internal static void ForceCheckAlive(Session session, ref int count)
        {
            if (count == 0)
            {
                // Fallback text used if building the trace throws; StackTrace(true) asks for file
                // and line details, and any failure is swallowed so that logging cannot interrupt
                // the retry loop.
                string ee = "Unknown stack trace";
                try
                {
                    ee = new StackTrace(true).ToString();
                }
                // ReSharper disable EmptyGeneralCatchClause
                catch
                {
                }
                // ReSharper restore EmptyGeneralCatchClause
                Logger.DoLog(Logger.LogLevel.Warn,
                             "SessionInstance.IsServiceAlive is false, now we will try to re-establish connection (Session.ForceCheckAlive).  Please verify that the SIPLACE Pro SPI Adapter service is running.  The proxy will retry the call as configured: MaxNumberOfRetryAttempts: {0}, RetryFrequency: {1}. When all retries have failed an error will be thrown. Session:{3}\n Stack trace:\n{2}",
                             session.MaxNumberOfRetryAttempts,
                             session.RetryFrequency,
                             ee,
                             session);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn,
                             "SessionInstance.IsServiceAlive is false, now we will try to re-establish connection (Session.ForceCheckAlive).  Please verify that the SIPLACE Pro SPI Adapter service is running.  This is retry #{0}. Session: {1}",
                             count,
                             session);
            }

            // The bool result only decides whether to spend a count and sleep; the callers then
            // read IsServiceAlive rather than this result.
            if (session.ForceCheckAlive(false, true) == false)
            {
                count += 1;
                Thread.Sleep(session.RetryFrequencyInt);
            }
        }

        /// <summary>
        /// Error handler shared by all retry loops in this class. DebuggerNonUserCode marks it as
        /// non-user code, so with Just My Code enabled the debugger steps over it. The handler
        /// never changes count; the caller's for loop does that.
        /// </summary>
        [DebuggerNonUserCode]
        internal static void HandleCommunicationError(int count, Exception ex, string strMethodName, string strInterfaceName, Session session)
        {
            // Reflection-based retries surface the proxy's exception as the InnerException of a
            // TargetInvocationException; classifying that inner exception makes faults and
            // communication errors behave the same as on the direct first pass.
            Exception actualException = ex;

            // TargetInvocationException is transparent, so we use the stipped down exception
            if (actualException is TargetInvocationException)
            {
                actualException = ex.InnerException;
                // A wrapper with no inner exception cannot be classified, so it is rethrown as it
                // is.
                if (actualException == null)
                {
                    Logger.DoLog(Logger.LogLevel.Error,
                        "Re-throwing TargetInvocationException: Session:{1}, Exception: {0}",
                        ex,
                        session);
                    throw ex;
                }
            }

            // Same classification as the by-reference overload: service faults, and anything that
            // is neither a CommunicationException nor a SocketException, leave the retry loop at
            // once.
            if (actualException is System.ServiceModel.FaultException || (!(actualException is System.ServiceModel.CommunicationException) && !(actualException is SocketException)))
            {
                // Only faults with this detail type are converted; the unwrapped exception becomes
                // the inner exception of the domain exception.
                var firstFaultException = actualException as System.ServiceModel.FaultException<SiplaceProInterfaceFault>;
                if (firstFaultException != null)
                {
                    Logger.DoLog(Logger.LogLevel.Error,
                        "Re-throwing SiplaceProInterfaceFault:Session:{1}, Exception: {0}",
                        firstFaultException,
                        session);
                    throw new SiplaceProInterfaceException(firstFaultException.Detail,
                                                                  actualException);
                }

                Logger.DoLog(Logger.LogLevel.Error,
                    "Throwing exception: Session:{1}, Exception: {0}",
                    actualException,
                    session);
                // Throws the unwrapped exception, so the caller of a reflection retry sees the
                // proxy's own exception, not the TargetInvocationException wrapper.
                throw actualException;
            }

            // The first failure logs a full stack trace together with the configured limit and
            // delay; retries log only their number, which keeps repeated warnings short.
            if (count == 0)
            {
                string ee = "Unknown stack trace";
                try
                {
                    ee = new StackTrace(true).ToString();
                }
                // ReSharper disable EmptyGeneralCatchClause
                catch
                {
                }
                // ReSharper restore EmptyGeneralCatchClause
                Logger.DoLog(Logger.LogLevel.Warn,
                             "HandleCommunicationError: {1}.{0}: There was a communication error with the service on computer '{2}'. Please verify that the SIPLACE Pro SPI Adapter service is running. The proxy will retry the call as configured: MaxNumberOfRetryAttempts: {3}, RetryFrequency: {4}. When all retries"
                             + " have failed an error will be thrown.\nCall stack: {5}\nException Details: {6}", strMethodName,
                             strInterfaceName,
                             session.AdapterHostName,
                             session.MaxNumberOfRetryAttempts,
                             session.RetryFrequency,
                             ee,
                             actualException);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn,
                             "HandleCommunicationError: {1}.{0}: There was a communication error with the service on computer '{2}'. Please verify that the SIPLACE Pro SPI Adapter service is running. This is retry #{3}.\nException Details: {4}",
                             strMethodName,
                             strInterfaceName,
                             session.AdapterHostName,
                             count,
                             actualException);
            }

            // Runs before the limit test, so even the final failing attempt calls
            // RemoveEndpointChannels for the endpoint and marks the session down.
            SessionManager.RemoveEndpointChannels(session.EndpointAddress, null);

            // Clearing the flag makes the next pass in an ExecuteDelegate* loop probe with
            // ForceCheckAlive before calling again.
            if (session.IsServiceAlive)
            {
                session.IsServiceAlive = false;

                // The event text uses ex, the exception as caught, so on a reflection pass it
                // includes the TargetInvocationException wrapper.
                session.FireServiceUnreachableEvent(ex.ToString());
            }

            // Example with a limit of 3: count 3 throws here with actualException as inner
            // exception, while count 2 only sleeps and returns, and the caller's loop moves to
            // count 3.
            if (count >= session.MaxNumberOfRetryAttempts)
            {
                Logger.DoLog(Logger.LogLevel.Error,
                             "ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status. Session: {0}",
                             session);
                // Unlike the by-reference overload, the cause is attached as the inner exception
                // rather than only as message text.
                throw new Exception(string.Format(
                    "Number of retries ({0}) exceeded to reconnect to the SIPLACE Pro Service on computer '{1}'. ",
                                                session.MaxNumberOfRetryAttempts, session.AdapterHostName),
                                     actualException);
            }

            // The sleep happens even though the next pass may start with a probe that sleeps again
            // if it fails, so a failed call followed by a failed probe waits two intervals.
            Thread.Sleep(session.RetryFrequencyInt);
        }

        /// <summary>
        /// Handles a failure of IClientChannel.Open in the initializing loops. It does not
        /// classify, unwrap or check the retry limit, so it never throws; each open failure is
        /// logged, calls RemoveEndpointChannels for the endpoint, marks the session down and sleeps
        /// one interval.
        /// </summary>
        [DebuggerNonUserCode]
        internal static void HandleOpenError(int count, Exception ex, string strMethodName, string strInterfaceName, Session session)
        {
            // Used as given: Open is called directly rather than through reflection, so there is
            // no wrapper to strip.
            Exception actualException = ex;

            // As in the call handler, only the first attempt gathers and logs a stack trace.
            if (count == 0)
            {
                string ee = "Unknown stack trace";
                try
                {
                    ee = new StackTrace(true).ToString();
                }
                // ReSharper disable EmptyGeneralCatchClause
                catch
                {
                }
                // ReSharper restore EmptyGeneralCatchClause
                Logger.DoLog(Logger.LogLevel.Warn,
                             "HandleOpenError: {1}.{0}: There was a communication error with the service on computer '{2}'. Please verify that the SIPLACE Pro SPI Adapter service is running. The proxy will retry the call as configured: MaxNumberOfRetryAttempts: {3}, RetryFrequency: {4}. When all retries"
                             + " have failed an error will be thrown.\nCall stack: {5}\nException Details: {6}", strMethodName,
                             strInterfaceName,
                             session.AdapterHostName,
                             session.MaxNumberOfRetryAttempts,
                             session.RetryFrequency,
                             ee,
                             actualException);
            }
            else
            {
                Logger.DoLog(Logger.LogLevel.Warn,
                             "HandleOpenError: {1}.{0}: There was a communication error with the service on computer '{2}'. Please verify that the SIPLACE Pro SPI Adapter service is running. This is retry #{3}.\nException Details: {4}",
                             strMethodName,
                             strInterfaceName,
                             session.AdapterHostName,
                             count,
                             actualException);
            }

            // Called on every open failure, just as for communication errors.
            SessionManager.RemoveEndpointChannels(session.EndpointAddress, null);

            // The event fires only if the session was still marked alive, so a run of open
            // failures raises it once.
            if (session.IsServiceAlive)
            {
                session.IsServiceAlive = false;

                session.FireServiceUnreachableEvent(ex.ToString());
            }

            // The only pause between open attempts; the initializing loops have no probe, so this
            // is the whole wait before the next pass.
            Thread.Sleep(session.RetryFrequencyInt);
        }
        #endregion
    }
}
