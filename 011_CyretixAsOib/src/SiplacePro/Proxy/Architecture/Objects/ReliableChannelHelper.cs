/*
 * Wraps calls to a service proxy in a retry loop that reconnects after communication failures.
 * Each Execute method first checks the session. If the session is marked not alive, it asks
 * ForceCheckAlive to revive it. The first attempt goes through the delegate itself, and later
 * attempts invoke the delegate's method by reflection on the object that iproxy.GetProxy() returns
 * at that moment. HandleCommunicationError rethrows faults and non-communication errors; otherwise
 * it removes the endpoint's channels, marks the session not alive, fires the unreachable event on
 * that transition and waits RetryFrequencyInt. The Initializing methods open the proxy's client
 * channel themselves and send open failures to HandleOpenError, and the retrying methods stop once
 * count passes the session's MaxNumberOfRetryAttempts.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    ///   This class provides functionality to automatically reconnect to the service upon a communication error.
    ///   Instead of calling the service directly (non-generic ClientBase proxy) wrap the call using this class.
    /// </summary>
    internal static class ReliableChannelHelper
    {
        #region Void methods

        /// <summary>
        /// Runs a parameterless void call with reconnect and retry. The loop allows up to
        /// MaxNumberOfRetryAttempts + 1 passes, but ForceCheckAlive can also advance count, so a
        /// pass that finds the service down and fails to revive it uses two counts. Example with a
        /// maximum of 2 and the service unreachable: the pass at 0 goes to 1 inside ForceCheckAlive
        /// and to 2 at the loop end, the pass at 2 goes to 3 and 4, the loop ends and the exception
        /// below is thrown.
        /// </summary>
        internal static void ExecuteDelegateVoid(IProxy iproxy, Session session, ReliableMethodDelegate delegateMethod)
        {
            // Fails on a disposed session before any attempt, probe or logging happens.
            session.CheckDisposed();
            // Local to this call, so concurrent calls on one session keep separate counts while
            // sharing the session's IsServiceAlive flag.
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // A session already marked not alive, whether by an earlier failure in this
                    // loop or by another call, is probed first rather than sending a call over a
                    // connection known to have failed.
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    // Checked again because the probe may have failed. In that case this pass
                    // makes no call and only advances count, after ForceCheckAlive has already
                    // waited.
                    if (session.IsServiceAlive)
                    {
                        // The first attempt calls the delegate on the target it was created with.
                        // Later attempts call the same method on whatever object GetProxy returns
                        // now, so a retry is not tied to the delegate's original target.
                        // Reflection wraps any exception from the method in a
                        // TargetInvocationException, which HandleCommunicationError unwraps before
                        // classifying it.
                        if (count == 0)
                            delegateMethod();
                        else
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), null);

                        // Success returns at once; the caller never learns how many attempts were
                        // used.
                        return;
                    }
                }
                catch (Exception ce)
                {
                    // Faults and non-communication errors are rethrown from here. Reaching the
                    // attempt limit also throws. Otherwise the call returns after waiting
                    // RetryFrequencyInt. The interface name in the log comes from the current
                    // GetProxy result.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                // HandleCommunicationError takes count by value and never changes it, so this is
                // the only increment after a failed call.
                count++;
            }


            // Reached only when the loop runs out without success and without
            // HandleCommunicationError throwing first. That happens when passes are spent on
            // failed ForceCheckAlive probes.
            Logger.DoLog("ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            // The MethodInfo itself is concatenated, so the message begins with the method's
            // signature text, such as its return type and parameter list, not only its name.
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }


        /// <summary>
        /// Void variant for one argument, following the same retry scheme as the parameterless
        /// version.
        /// </summary>
        internal static void ExecuteDelegateVoid<P>(IProxy iproxy, Session session, ReliableMethodDelegateVoid<P> delegateMethod, P param)
        {
            // A disposed session throws here, so a disposed session never reaches the probe or the
            // call.
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The probe runs inside the try, so an exception escaping ForceCheckAlive is
                    // classified by HandleCommunicationError like a failed call.
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // Each reflective retry builds a new argument array holding the same param
                        // value the caller supplied.
                        if (count == 0)
                            delegateMethod(param);
                        else
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param });

                        return;
                    }
                }
                catch (Exception ce)
                {
                    // With MaxNumberOfRetryAttempts at 1, a communication error at count 0 waits
                    // and the loop goes on to count 1; a second error there throws from inside
                    // this handler.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                // Without this increment, a failed call at a count below the limit would repeat
                // forever at the same count.
                count++;
            }


            // Reached when failed probes pushed count past the limit without a call being made.
            Logger.DoLog("ExecuteDelegateVoid<P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }


        /// <summary>
        /// Two-argument void variant. Reflective invocation binds the array entries by position, in
        /// the same order the delegate declares them.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2>(IProxy iproxy, Session session, ReliableMethodDelegateVoid<P1, P2> delegateMethod, P1 param1, P2 param2)
        {
            // Checked only once, before the loop, not on each retry.
            session.CheckDisposed();
            int count = 0;
            // Example with MaxNumberOfRetryAttempts 0: there is exactly one pass at count 0. A
            // communication error there makes HandleCommunicationError throw immediately because 0
            // >= 0, so no retry occurs.
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    // If the service is still down after a failed probe, this pass makes no call.
                    if (session.IsServiceAlive)
                    {
                        // On a retry the arguments are boxed into an object array; value-type
                        // arguments are copied into it.
                        if (count == 0)
                            delegateMethod(param1, param2);
                        else
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2 });

                        return;
                    }
                }
                catch (Exception ce)
                {
                    // Typed interface faults come back out of here as
                    // SiplaceProInterfaceException; other faults are rethrown as they are.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid<P1, P2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }
        
        /// <summary>
        /// Four-argument void variant of the same reconnect loop.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4>(
            IProxy iproxy,
            Session session,
            ReliableMethodDelegateVoid<P1, P2, P3, P4> delegateMethod, 
            P1 param1, 
            P2 param2,
            P3 param3,
            P4 param4)
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Example with a maximum of 3, service marked down, and the probe succeeding
                    // on its second try: at count 0 the probe fails, giving 1, and the loop
                    // increments to 2. At count 2 the probe succeeds, and the call runs by
                    // reflection.
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // At count 0 the direct delegate call is used even when a successful probe
                        // just ran, because a successful probe leaves count unchanged.
                        if (count == 0)
                            delegateMethod(param1, param2, param3, param4);
                        else
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4 });

                        return;
                    }
                }
                catch (Exception ce)
                {
                    // A communication error marks the session not alive, so the next pass starts
                    // with a probe before calling again.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid<P1, P2, P3, P4>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        /// <summary>
        /// Five-argument void variant; only the argument count differs from the other void
        /// variants.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5>(
            IProxy iproxy,
            Session session,
            ReliableMethodDelegateVoid<P1, P2, P3, P4, P5> delegateMethod, 
            P1 param1, 
            P2 param2,
            P3 param3,
            P4 param4,
            P5 param5)
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        // The shared probe helper both logs and waits on failure, so no extra wait
                        // is needed in this loop.
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // The reflective path passes all five arguments through one object array.
                        if (count == 0)
                            delegateMethod(param1, param2, param3, param4, param5);
                        else
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4, param5 });

                        return;
                    }
                }
                catch (Exception ce)
                {
                    // Errors from both the probe and the call end up here.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid<P1, P2, P3, P4, P5>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        /// <summary>
        /// Ten-argument void variant of the reconnect loop.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10>(
            IProxy iproxy,
            Session session,
            ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10> delegateMethod,
            P1 param1,
            P2 param2,
            P3 param3,
            P4 param4,
            P5 param5,
            P6 param6,
            P7 param7,
            P8 param8,
            P9 param9,
            P10 param10)
        {
            session.CheckDisposed();
            int count = 0;
            // The number of passes depends only on MaxNumberOfRetryAttempts and on how many probes
            // fail, never on the argument count.
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // The arguments in the reflective array keep the declared order param1 to
                        // param10.
                        if (count == 0)
                            delegateMethod(param1, param2, param3, param4, param5, param6, param7, param8, param9, param10);
                        else
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4, param5, param6, param7, param8, param9, param10 });

                        return;
                    }
                }
                catch (Exception ce)
                {
                    // Exceptions thrown here leave the loop at once and skip the final error
                    // below.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        /// <summary>
        /// Fourteen-argument void variant; the control flow is the same as in the other void
        /// variants.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14>(
            IProxy iproxy,
            Session session,
            ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14> delegateMethod,
            P1 param1,
            P2 param2,
            P3 param3,
            P4 param4,
            P5 param5,
            P6 param6,
            P7 param7,
            P8 param8,
            P9 param9,
            P10 param10,
            P11 param11,
            P12 param12,
            P13 param13,
            P14 param14)
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // A retry reuses the caller's argument values; nothing from a failed
                        // attempt is fed back into them.
                        if (count == 0)
                            delegateMethod(param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14);
                        else
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14 });

                        return;
                    }
                }
                catch (Exception ce)
                {
                    // Interface faults are wrapped and other non-communication errors are
                    // rethrown, so only transport problems lead to a retry.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        /// <summary>
        /// Fifteen-argument void variant of the reconnect loop.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15>(
            IProxy iproxy,
            Session session,
            ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15> delegateMethod,
            P1 param1,
            P2 param2,
            P3 param3,
            P4 param4,
            P5 param5,
            P6 param6,
            P7 param7,
            P8 param8,
            P9 param9,
            P10 param10,
            P11 param11,
            P12 param12,
            P13 param13,
            P14 param14,
            P15 param15)
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // The direct call is used only at count 0, so every retry goes through
                        // reflection on the current proxy object.
                        if (count == 0)
                            delegateMethod(param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15);
                        else
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15 });

                        return;
                    }
                }
                catch (Exception ce)
                {
                    // After this handler waits, the next pass probes the session because the
                    // handler has marked it not alive.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }
        
        /// <summary>
        /// Sixteen-argument void variant, the widest in this group.
        /// </summary>
        internal static void ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16>(
            IProxy iproxy,
            Session session,
            ReliableMethodDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16> delegateMethod,
            P1 param1,
            P2 param2,
            P3 param3,
            P4 param4,
            P5 param5,
            P6 param6,
            P7 param7,
            P8 param8,
            P9 param9,
            P10 param10,
            P11 param11,
            P12 param12,
            P13 param13,
            P14 param14,
            P15 param15,
            P16 param16
            )
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // All sixteen values are passed by position, both in the direct call and
                        // in the reflective array.
                        if (count == 0)
                            delegateMethod(param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16);
                        else
                            delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16 });

                        return;
                    }
                }
                catch (Exception ce)
                {
                    // The logged interface name is taken from the proxy returned by GetProxy at
                    // the time of the failure.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid<P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        #endregion

        #region Output methods

        /// <summary>
        /// Retries a call that returns R and also yields one out value. On a retry the out value is
        /// read back from the reflection argument array.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, OP2>(IProxy iproxy, Session session, ReliableMethodDelegateOut<R, P1, OP2> delegateMethod, P1 param1, out OP2 param2)
        {
            session.CheckDisposed();
            // Must be definitely assigned because it is read into the argument array below before
            // the call writes it.
            param2 = default(OP2);
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // The direct call writes param2 itself through the out argument.
                        if (count == 0)
                            return delegateMethod(param1, out param2);
                        else
                        {
                            // Reflection writes out-parameter results back into the array it was
                            // given, so param2 only fills slot 1 here; the method overwrites that
                            // slot.
                            object[] param = { param1, param2 };
                            R ret = (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), param);
                            // Copies the value the method stored in slot 1 back into the caller's
                            // out parameter before returning the result.
                            param2 = (OP2)param[1];
                            return ret;
                        }
                    }
                }
                catch (Exception ce)
                {
                    // A failure leaves param2 with whatever value it last had: default(OP2) or a
                    // value written by an earlier attempt.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }

            Logger.DoLog("ExecuteDelegate<R, P1, OP2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        #endregion
        
        #region return methods without value

        /// <summary>
        /// Retries a one-argument call that returns a value. Both return paths leave the loop
        /// directly.
        /// </summary>
        internal static R ExecuteDelegate<R, P>(IProxy iproxy, Session session, ReliableMethodDelegate<R, P> delegateMethod, P param)
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // The reflective result comes back as object and is cast to R; for a
                        // value-type R this unboxes it.
                        if (count == 0)
                            return delegateMethod(param);
                        else
                            return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param });
                    }
                }
                catch (Exception ce)
                {
                    // Only communication and socket errors below the limit return from this
                    // handler and lead to another pass.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }

            Logger.DoLog("ExecuteDelegate<R, P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method 
                                        + ": Number of retries (" 
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        /// <summary>
        /// Parameterless value-returning variant; on a retry, null is passed as the argument array
        /// because the method takes no parameters.
        /// </summary>
        internal static R ExecuteDelegate<R>(IProxy iproxy, Session session, ReliableMethodDelegate<R> delegateMethod)
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // At count 0 the delegate's own target answers; after that the current
                        // proxy object does.
                        if (count == 0)
                            return delegateMethod();
                        else
                            return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), null);
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }

            Logger.DoLog("ExecuteDelegate<R>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }


        /// <summary>
        /// Two-argument value-returning variant of the same loop.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, P2>(IProxy iproxy, Session session, ReliableMethodDelegate<R, P1, P2> delegateMethod, P1 param1, P2 param2)
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        // The result of a reflective retry is cast back to R before returning.
                        if (count == 0)
                            return delegateMethod(param1, param2);
                        else
                            return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2 });
                    }
                }
                catch (Exception ce)
                {
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }

            Logger.DoLog("ExecuteDelegate<R, P1, P2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        /// <summary>
        /// Three-argument value-returning variant.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, P2, P3>(IProxy iproxy, Session session, ReliableMethodDelegate<R, P1, P2, P3> delegateMethod, P1 param1, P2 param2, P3 param3)
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                            return delegateMethod(param1, param2, param3);
                        else
                            return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] {param1, param2, param3 });
                    }
                }
                catch (Exception ce)
                {
                    // Faults thrown by the service arrive here unwrapped on a direct call and
                    // wrapped on a reflective one; both are classified the same.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }

            Logger.DoLog("ExecuteDelegate<R, P1, P2, P3>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        /// <summary>
        /// Four-argument value-returning variant; the control flow matches the other
        /// value-returning methods.
        /// </summary>
        internal static R ExecuteDelegate<R, P1, P2, P3, P4>(IProxy iproxy, Session session, ReliableMethodDelegate<R, P1, P2, P3, P4> delegateMethod, P1 param1, P2 param2, P3 param3, P4 param4)
        {
            session.CheckDisposed();
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive)
                    {
                        ForceCheckAlive(session, ref count);
                    }

                    if (session.IsServiceAlive)
                    {
                        if (count == 0)
                            return delegateMethod(param1, param2, param3, param4);
                        else
                            return (R)delegateMethod.Method.Invoke(iproxy.GetProxy(), new object[] { param1, param2, param3, param4 });
                    }
                }
                catch (Exception ce)
                {
                    // The wait between attempts happens inside this handler, not in the loop.
                    HandleCommunicationError(count, ce, delegateMethod.Method.Name, iproxy.GetProxy().GetType().Name, session);
                }

                count++;
            }

            Logger.DoLog("ExecuteDelegate<R, P1, P2, P3, P4>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.");
        }

        #endregion
        
        #region Initializing methods

        /// <summary>
        /// Runs a void call during initialisation, opening the proxy's client channel itself
        /// instead of relying on IsServiceAlive and ForceCheckAlive. It does not check the session
        /// for disposal. The session is the last parameter here, unlike in the Execute methods.
        /// </summary>
        internal static void ExecuteInitializingDelegateVoid(IProxy iproxy, ReliableMethodDelegate delegateMethod, Session session)
        {
            // Keeps the latest failure so the final exception can carry it as InnerException. It
            // stays null if every pass found no client channel.
            Exception ex = null;
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                // Fetched again on each pass, so a proxy replaced after a failure is picked up. A
                // proxy that is not an IClientChannel makes the pass do nothing but advance count.
                IClientChannel clientChannel = iproxy.GetProxy() as IClientChannel;

                if (clientChannel != null)
                {
                    try
                    {
                        // Only a channel in the Created state is opened here. An opened channel is
                        // used as it is, and a channel in any other state is called without
                        // opening, so the call itself reports the failure.
                        if (clientChannel.State == CommunicationState.Created)
                        {
                            try
                            {
                                // Opening synchronously here means a failure to connect is caught
                                // separately from a failure of the call that follows.
                                clientChannel.Open();
                            }
                            catch (Exception ex1)
                            {
                                // Open failures are not classified: each one is logged and
                                // retried, and HandleOpenError does not enforce the attempt limit,
                                // which is left to the loop condition.
                                HandleOpenError(count, ex1, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                                ex = ex1;
                                // continue skips the increment at the end of the loop, so a failed
                                // open uses exactly one count.
                                count++;
                                continue;
                            }
                        }

                        // Retries invoke on the channel object, which is the same object GetProxy
                        // returned, rather than on the delegate's original target.
                        if (count == 0)
                            delegateMethod();
                        else
                            delegateMethod.Method.Invoke(clientChannel, null);

                        return;
                    }
                    catch (Exception ce)
                    {
                        // Unlike open errors, call errors are classified here: faults and
                        // non-communication errors are rethrown, and reaching the attempt limit
                        // throws.
                        HandleCommunicationError(count, ce, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                        ex = ce;
                    }
                }

                // Also reached when GetProxy returned no IClientChannel, which uses up a pass with
                // no wait.
                count++;
            }


            Logger.DoLog("ExecuteInitializingDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            // The last recorded open or call error is attached as the inner exception.
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.", ex);
        }


        /// <summary>
        /// One-argument void variant of the initialising loop; the channel is opened here when
        /// needed before the call.
        /// </summary>
        internal static void ExecuteInitializingDelegateVoid<P>(IProxy iproxy, ReliableMethodDelegateVoid<P> delegateMethod, P param, Session session)
        {
            Exception ex = null;
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                // A fresh proxy is requested on each pass, as in the parameterless version.
                IClientChannel clientChannel = iproxy.GetProxy() as IClientChannel;

                if (clientChannel != null)
                {
                    try
                    {
                        if (clientChannel.State == CommunicationState.Created)
                        {
                            try
                            {
                                clientChannel.Open();
                            }
                            catch (Exception ex1)
                            {
                                // A failed open waits inside HandleOpenError, then the pass ends
                                // without attempting the call.
                                HandleOpenError(count, ex1, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                                ex = ex1;
                                count++;
                                continue;
                            }
                        }

                        // Retries pass the argument to the method invoked on the channel object.
                        if (count == 0)
                            delegateMethod(param);
                        else
                            delegateMethod.Method.Invoke(clientChannel, new object[] { param });

                        return;
                    }
                    catch (Exception ce)
                    {
                        // Reaching the attempt limit throws from here, so the final error below
                        // follows only from open failures or missing channels.
                        HandleCommunicationError(count, ce, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                        ex = ce;
                    }
                }

                count++;
            }


            Logger.DoLog("ExecuteInitializingDelegateVoid<P>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.", ex);
        }

        /// <summary>
        /// Two-argument void variant of the initialising loop.
        /// </summary>
        internal static void ExecuteInitializingDelegateVoid<P1, P2>(IProxy iproxy, ReliableMethodDelegateVoid<P1, P2> delegateMethod, P1 param1, P2 param2, Session session)
        {
            Exception ex = null;
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                IClientChannel clientChannel = iproxy.GetProxy() as IClientChannel;

                if (clientChannel != null)
                {
                    try
                    {
                        if (clientChannel.State == CommunicationState.Created)
                        {
                            try
                            {
                                // Open is attempted only while the channel is still in the Created
                                // state.
                                clientChannel.Open();
                            }
                            catch (Exception ex1)
                            {
                                HandleOpenError(count, ex1, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                                ex = ex1;
                                count++;
                                continue;
                            }
                        }

                        // The two arguments are passed in declared order on both paths.
                        if (count == 0)
                            delegateMethod(param1, param2);
                        else
                            delegateMethod.Method.Invoke(clientChannel, new object[] { param1, param2 });

                        return;
                    }
                    catch (Exception ce)
                    {
                        // The recorded error below is kept for the final exception if the loop
                        // runs out.
                        HandleCommunicationError(count, ce, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                        ex = ce;
                    }
                }

                count++;
            }


            Logger.DoLog("ExecuteInitializingDelegateVoid<P1, P2>: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.", ex);
        }

        /// <summary>
        /// Calls the delegate once and directly, with no retry, session check or channel handling;
        /// iproxy is not used.
        /// </summary>
        internal static R ExecuteReinitialize<R>(IProxy iproxy, ReliableMethodDelegate<R> delegateMethod)
        {
            return delegateMethod();
        }

        /// <summary>
        /// Value-returning initialising variant with no arguments. It follows the same
        /// open-then-call scheme as the void versions.
        /// </summary>
        internal static R ExecuteInitializingDelegate<R>(IProxy iproxy, ReliableMethodDelegate<R> delegateMethod, Session session)
        {
            Exception ex = null;
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                IClientChannel clientChannel = iproxy.GetProxy() as IClientChannel;

                if (clientChannel != null)
                {
                    try
                    {
                        if (clientChannel.State == CommunicationState.Created)
                        {
                            try
                            {
                                // When Open throws, the pass ends after HandleOpenError and the
                                // call is not attempted.
                                clientChannel.Open();
                            }
                            catch (Exception ex1)
                            {
                                HandleOpenError(count, ex1, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                                ex = ex1;
                                count++;
                                continue;
                            }
                        }

                        // The result is returned from inside the try, so a successful call leaves
                        // the loop without touching count.
                        if (count == 0)
                            return delegateMethod();
                        else
                            return (R)delegateMethod.Method.Invoke(clientChannel, null);
                    }
                    catch (Exception ce)
                    {
                        // After a communication error below the limit, the same channel object may
                        // be fetched again on the next pass, depending on what GetProxy returns.
                        HandleCommunicationError(count, ce, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                        ex = ce;
                    }
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.", ex);
        }

        /// <summary>
        /// One-argument value-returning initialising variant.
        /// </summary>
        internal static R ExecuteInitializingDelegate<R, P>(IProxy iproxy, ReliableMethodDelegate<R, P> delegateMethod, P param, Session session)
        {
            Exception ex = null;
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                IClientChannel clientChannel = iproxy.GetProxy() as IClientChannel;

                if (clientChannel != null)
                {
                    try
                    {
                        if (clientChannel.State == CommunicationState.Created)
                        {
                            try
                            {
                                clientChannel.Open();
                            }
                            catch (Exception ex1)
                            {
                                HandleOpenError(count, ex1, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                                
                                // Recording the open failure lets the final exception explain why
                                // the channel never opened.
                                ex = ex1;
                                count++;
                                continue;
                            }
                        }

                        // At count 0 the delegate is called directly; at later counts its method
                        // is invoked on the channel object.
                        if (count == 0)
                            return delegateMethod(param);
                        else
                            return (R)delegateMethod.Method.Invoke(clientChannel, new object[] { param });
                    }
                    catch (Exception ce)
                    {
                        HandleCommunicationError(count, ce, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                        
                        // Kept so that the exception thrown after the loop can carry it.
                        ex = ce;
                    }
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.", ex);
        }

        /// <summary>
        /// Two-argument value-returning initialising variant, the last in this group.
        /// </summary>
        internal static R ExecuteInitializingDelegate<R, P1, P2>(IProxy iproxy, ReliableMethodDelegate<R, P1, P2> delegateMethod, P1 param1, P2 param2, Session session)
        {
            Exception ex = null;
            int count = 0;
            while (count <= session.MaxNumberOfRetryAttempts)
            {
                IClientChannel clientChannel = iproxy.GetProxy() as IClientChannel;

                if (clientChannel != null)
                {
                    try
                    {
                        if (clientChannel.State == CommunicationState.Created)
                        {
                            try
                            {
                                clientChannel.Open();
                            }
                            catch (Exception ex1)
                            {
                                HandleOpenError(count, ex1, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                                
                                // The open failure replaces any earlier recorded error, so only
                                // the newest one is kept.
                                ex = ex1;
                                count++;
                                continue;
                            }
                        }

                        // A reflective retry's result is cast to R, which unboxes it for value
                        // types.
                        if (count == 0)
                            return delegateMethod(param1, param2);
                        else
                            return (R)delegateMethod.Method.Invoke(clientChannel, new object[] { param1, param2 });
                    }
                    catch (Exception ce)
                    {
                        HandleCommunicationError(count, ce, delegateMethod.Method.Name, clientChannel.GetType().Name, session);
                        
                        // If the handler returned instead of throwing, this error is recorded and
                        // the loop advances count.
                        ex = ce;
                    }
                }

                count++;
            }


            Logger.DoLog("ExecuteDelegateVoid: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
            throw new System.Exception(
                                        delegateMethod.Method
                                        + ": Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service.", ex);
        }

        #endregion

        #region Exceptions handling

        /// <summary>
        /// Overload that takes count by reference and advances it itself after the wait, so a
        /// caller using it must not increment again. It does not unwrap TargetInvocationException;
        /// such a wrapper is neither a CommunicationException nor a SocketException and would be
        /// rethrown as it is.
        /// </summary>
        internal static void HandleCommunicationError(ref int count, Exception ce, Session session)
        {
            // FaultException is tested first because in WCF it derives from
            // CommunicationException, so a service-side fault would otherwise be retried like a
            // transport failure. Any exception that is neither a CommunicationException nor a
            // SocketException also goes straight back to the caller.
            if (ce is FaultException || !((ce is CommunicationException) || (ce is System.Net.Sockets.SocketException)))
            {
                // A typed interface fault becomes SiplaceProInterfaceException carrying the fault
                // detail, with the fault as inner exception.
                FaultException<SiplaceProInterfaceFault> fe = ce as FaultException<SiplaceProInterfaceFault>;
                if (fe != null)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Re-throwing SiplaceProInterfaceFault: {0}", fe);
                    throw new SiplaceProInterfaceException(fe.Detail, ce); //JIRA 4762: wrap as error to the caller
                }
                Logger.DoLog(Logger.LogLevel.Error, "Throwing exception: {0}", ce);
                throw ce;
            }

            // The first failure logs the retry settings, and later ones log only the retry number.
            if (count == 0)
                Logger.DoLog(Logger.LogLevel.Warn, "HandleCommunicationError: " +
                "There was a communication error with the service on computer '{0}'. " +
                "Please verify that the SIPLACE Pro SPI Adapter service is running. " +
                "The proxy will retry the call as configured in the Session(MaxNumberOfRetryAttempts: {1} , RetryFrequency: {2} .  " +
                "When all retries have failed an error will be thrown. " +
                "Exception Details: {3}", session.AdapterHostName, session.MaxNumberOfRetryAttempts, session.RetryFrequency, ce);
            else
                Logger.DoLog(Logger.LogLevel.Warn, "HandleCommunicationError: " +
                  "There was a communication error with the service on computer '{0}'. " +
                  "Please verify that the SIPLACE Pro SPI Adapter service is running. " +
                  "This is retry #{1}. " +
                  "Exception Details: {2}", session.AdapterHostName, count, ce);

            // Removes the channels registered for this session's endpoint before the next attempt.
            SessionManager.RemoveEndpointChannels(session.EndpointAddress);

            // Only the change from alive to not alive fires the unreachable event, so repeated
            // failures during one outage raise it once.
            if (session.IsServiceAlive)
            {
                session.IsServiceAlive = false;

                session.FireServiceUnreachableEvent(ce.ToString());
            }

            // Example with MaxNumberOfRetryAttempts 3: failures at count 0, 1 and 2 wait and
            // continue, and a failure at count 3 throws. Here the error text is embedded in the
            // message rather than attached as the inner exception.
            if (count >= session.MaxNumberOfRetryAttempts)
            {
                Logger.DoLog("HandleCommunicationError: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
                throw new System.Exception(
                                        "Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service: "
                                        + ce);
            }

            // The increment comes before the wait, so when this returns the caller sees the count
            // for its next attempt.
            count++;
            Thread.Sleep(session.RetryFrequencyInt);
        }

        // when the proxy call is made there could only be one thread waiting for the service to establish a proxy
        // the rest of the threads should wait until the service is established and then continue
        //   calling force check multiple times is OK, but is unnecessary
        // if a session operation changes state, or raises an event during the check it could be troublesome
        internal static void ForceCheckAlive(Session session, ref int count)
        {
            // Only the first probe of a call logs at Warn with a captured stack trace; later
            // probes log a short line with the retry number.
            if (count == 0)
            {
                string callstack = "Unknown stack trace";

                try
                {
                    // Stack capture is guarded so that a failure there leaves the placeholder text
                    // and does not stop the reconnect.
                    var st = new System.Diagnostics.StackTrace(true);
                    callstack = st.ToString();
                }
                catch { }

                Logger.DoLog(Logger.LogLevel.Warn, "SessionInstance.IsServiceAlive is false, now we will try to re-establish connection (Session.ForceCheckAlive).  Please verify that the SIPLACE Pro SPI Adapter service is running.  The proxy will retry the call as configured: MaxNumberOfRetryAttempts: {0}, RetryFrequency: {1}. When all retries have failed an error will be thrown. Stack trace:\n{2}",
                    session.MaxNumberOfRetryAttempts,
                    session.RetryFrequency,
                    callstack);
            }
            else
                Logger.DoLog("SessionInstance.IsServiceAlive is false, now we will try to re-establish connection (Session.ForceCheckAlive).  Please verify that the SIPLACE Pro SPI Adapter service is running.  This is retry #" + count + ".", Logger.LogLevel.Warn);

            // Success leaves count unchanged, so the caller's attempt that follows uses the same
            // count; at count 0 that means the direct delegate call.
            bool success = session.ForceCheckAlive(false, true);
            if (!success)
            {
                // A failed probe costs one count and one wait, in addition to the caller's own
                // increment at the end of its pass.
                count++;
                Thread.Sleep(session.RetryFrequencyInt);
            }
        }

        /// <summary>
        /// Classifies a failed attempt and either rethrows it or prepares the next one. It never
        /// changes count, which its callers advance. It returns normally only for a communication
        /// or socket error below the attempt limit, after waiting RetryFrequencyInt.
        /// </summary>
        internal static void HandleCommunicationError(int count, Exception ex, string strMethodName, string strInterfaceName, Session session)
        {
            Exception ex2 = ex;
            // Reflective retries deliver the service error wrapped in TargetInvocationException,
            // and unwrapping it lets that error be classified as on a direct call. A wrapper with
            // no inner exception is thrown unchanged.
            if (ex2 is System.Reflection.TargetInvocationException)
            {
                ex2 = ex.InnerException;
                if (ex2 == null)
                    throw ex;
            }

            // Faults count as answers from the service and are passed back to the caller.
            // Exceptions that are neither communication nor socket errors are passed back too, so
            // only transport failures lead to a retry.
            if (ex2 is FaultException ||
                !((ex2 is CommunicationException) || (ex2 is System.Net.Sockets.SocketException)))
            {
                // Typed interface faults are rethrown as SiplaceProInterfaceException built from
                // the fault detail, with the unwrapped fault as inner exception.
                FaultException<SiplaceProInterfaceFault> fe = ex2 as FaultException<SiplaceProInterfaceFault>;
                if (fe != null)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Re-throwing SiplaceProInterfaceFault: {0}", fe);
                    throw new SiplaceProInterfaceException(fe.Detail, ex2); //JIRA 4762: wrap as error to the caller
                }
                Logger.DoLog(Logger.LogLevel.Error, "Throwing exception: {0}", ex2);
                throw ex2;
            }

            // At count 0 the log includes the retry settings and the current call stack; retries
            // log the method, interface, host and retry number.
            if (count == 0)
            {
                string callstack = "Unknown stack trace";

                try
                {
                    // A failed stack capture is swallowed so that logging cannot end the retry
                    // sequence.
                    var st = new System.Diagnostics.StackTrace(true);
                    callstack = st.ToString();
                }
                catch { }

                Logger.DoLog(Logger.LogLevel.Warn,
                    "HandleCommunicationError: {1}.{0}: There was a communication error with the service on computer '{2}'. " +
                    "Please verify that the SIPLACE Pro SPI Adapter service is running. " +
                    "The proxy will retry the call as configured: MaxNumberOfRetryAttempts: {3}, RetryFrequency: {4}. " +
                    "When all retries have failed an error will be thrown.\n" +
                    "Call stack: {5}\n" +
                    "Exception Details: {6}",
                    strMethodName, strInterfaceName, session.AdapterHostName, session.MaxNumberOfRetryAttempts, session.RetryFrequency,
                    callstack, ex2);
            }
            else
                Logger.DoLog(Logger.LogLevel.Warn, "HandleCommunicationError: {1}.{0}: There was a communication error with the service on computer '{2}'. " +
                  "Please verify that the SIPLACE Pro SPI Adapter service is running. " +
                  "This is retry #{3}.\n" +
                  "Exception Details: {4}", strMethodName, strInterfaceName, session.AdapterHostName, count, ex2);

            // Removes the channels registered for this session's endpoint before the next attempt.
            SessionManager.RemoveEndpointChannels(session.EndpointAddress);

            // The flag is cleared here so that the caller's next pass probes the session through
            // ForceCheckAlive before calling again.
            if (session.IsServiceAlive)
            {
                session.IsServiceAlive = false;

                // The event text comes from the original exception, so after a reflective retry it
                // includes the TargetInvocationException wrapper, while the log and the limit
                // exception use the unwrapped error.
                session.FireServiceUnreachableEvent(ex.ToString());
            }

            // Example with MaxNumberOfRetryAttempts 2: failures at count 0 and 1 wait and return,
            // and a failure at count 2 throws with the unwrapped error as inner exception.
            if (count >= session.MaxNumberOfRetryAttempts)
            {
                Logger.DoLog("HandleCommunicationError: All attempts to reconnect to the service have failed.  Please check the SIPLACE Pro SPI Adapter service status.", Logger.LogLevel.Error);
                throw new System.Exception(
                                        "Number of retries ("
                                        + session.MaxNumberOfRetryAttempts
                                        + ") exceeded to reconnect to the SIPLACE Pro Service. "
                                        , ex2);
            }

            // Waits on the calling thread before the caller's next pass; no attempt is made during
            // the wait.
            Thread.Sleep(session.RetryFrequencyInt);
        }

        /// <summary>
        /// Handles a failed channel Open. Every failure here is treated as a connection problem,
        /// with no fault classification and no attempt limit, so the method returns after the wait
        /// unless a call inside it throws; ex2 is only another name for ex.
        /// </summary>
        internal static void HandleOpenError(int count, Exception ex, string strMethodName, string strInterfaceName, Session session)
        {
            Exception ex2 = ex;

            // The first failed open logs the retry settings and the call stack; later ones log
            // only the retry number.
            if (count == 0)
            {
                string callstack = "Unknown stack trace";

                try
                {
                    var st = new System.Diagnostics.StackTrace(true);
                    callstack = st.ToString();
                }
                catch { }

                Logger.DoLog(Logger.LogLevel.Warn,
                    "HandleOpenError: {1}.{0}: There was a communication error with the service on computer '{2}'. " +
                    "Please verify that the SIPLACE Pro SPI Adapter service is running. " +
                    "The proxy will retry the call as configured: MaxNumberOfRetryAttempts: {3}, RetryFrequency: {4}. " +
                    "When all retries have failed an error will be thrown.\n" +
                    "Call stack: {5}\n" +
                    "Exception Details: {6}",
                    strMethodName, strInterfaceName, session.AdapterHostName, session.MaxNumberOfRetryAttempts, session.RetryFrequency, callstack, ex2);
            }
            else
                Logger.DoLog(Logger.LogLevel.Warn, "HandleOpenError: {1}.{0}: There was a communication error with the service on computer '{2}'. " +
                  "Please verify that the SIPLACE Pro SPI Adapter service is running. " +
                  "This is retry #{3}.\n" +
                  "Exception Details: {4}", strMethodName, strInterfaceName, session.AdapterHostName, count, ex2);

            // As after a failed call, the endpoint's channels are removed before the next attempt.
            SessionManager.RemoveEndpointChannels(session.EndpointAddress);

            // Fires the unreachable event only when this failure changes the session from alive to
            // not alive.
            if (session.IsServiceAlive)
            {
                session.IsServiceAlive = false;

                session.FireServiceUnreachableEvent(ex.ToString());
            }

            // The wait before the caller's next pass; the caller advances count itself and skips
            // to the next loop iteration.
            Thread.Sleep(session.RetryFrequencyInt);
        }

        #endregion
    }
}
