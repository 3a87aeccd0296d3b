/*
 * Runs timer callbacks so they cannot overlap. Each helper tries the timer's monitor without
 * waiting, stops the timer, runs the action, and then re-enables the timer unconditionally or
 * according to a ref flag. If another thread holds the monitor, the action is skipped and a
 * warning with the current stack is logged. Any exception from the action is caught and logged at
 * Error level. The re-enable step is then skipped, so the timer stays disabled. A null timer does
 * nothing.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    public static class InternalExtensionMethods
    {
        public static void ExecuteTimerMethodSafe(this System.Timers.Timer timer, Action action)
        {
            try
            {
                if (timer != null)
                {
                    // TryEnter returns at once. The monitor is reentrant, so a nested call on the
                    // same thread from inside action still runs.
                    if (Monitor.TryEnter(timer))
                    {
                        try
                        {
                            // Disabling first stops further Elapsed events from being raised while
                            // the action runs.
                            timer.Enabled = false;

                            action();

                            try
                            {
                                // The action may have disposed the timer, and setting Enabled on a
                                // disposed timer throws ObjectDisposedException, which is ignored.
                                timer.Enabled = true;
                            }
                            catch (ObjectDisposedException)
                            {
                                // Do nothing ...
                            }
                        }
                        finally
                        {
                            // The monitor is released in finally even when the action throws.
                            Monitor.Exit(timer);
                        }
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Warn,
                                     "ExecuteTimerMethodSafe(): Could not enter monitor, so the timer method was not executed. Enabled is {0}. Call Stack: {1}",
                                     timer.Enabled, CallStack());
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "ExecuteTimerMethodSafe(timer, action) got exception: " + exception);
            }
        }

        /// <summary>
        /// enableTimer is read only after the action returns. If the caller passed a field by ref
        /// and the action changes that field, the new value decides whether the timer restarts.
        /// </summary>
        public static void ExecuteTimerMethodSafeEnable(this System.Timers.Timer timer, Action action,
                                                        ref bool enableTimer)
        {
            try
            {
                if (timer != null)
                {
                    if (Monitor.TryEnter(timer))
                    {
                        try
                        {
                            timer.Enabled = false;

                            action();

                            // When the flag is false the timer stays stopped until other code
                            // enables it again.
                            if (enableTimer)
                            {
                                try
                                {
                                    timer.Enabled = true;
                                }
                                catch (ObjectDisposedException)
                                {
                                    // Do nothing ...
                                }
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Info,
                                             "ExecuteTimerMethodSafeEnable(): Leaving timer timer disabled.");
                            }
                        }
                        finally
                        {
                            Monitor.Exit(timer);
                        }
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Warn,
                                     "ExecuteTimerMethodSafeEnable(): Could not enter monitor, so the timer method was not executed. Enabled is {0}. Call Stack: {1}",
                                     timer.Enabled, CallStack());
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error,
                             "ExecuteTimerMethodSafeEnable(timer, action, ref enableTimer) got exception: " + exception);
            }
        }

        /// <summary>
        /// This is the inverse of ExecuteTimerMethodSafeEnable: true in disableTimer, read after
        /// the action, keeps the timer stopped.
        /// </summary>
        public static void ExecuteTimerMethodSafeDisable(this System.Timers.Timer timer, Action action,
                                                         ref bool disableTimer)
        {
            try
            {
                if (timer != null)
                {
                    if (Monitor.TryEnter(timer))
                    {
                        try
                        {
                            timer.Enabled = false;

                            action();

                            if (!disableTimer)
                            {
                                try
                                {
                                    timer.Enabled = true;
                                }
                                catch (ObjectDisposedException)
                                {
                                    // Do nothing ...
                                }
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Info,
                                             "ExecuteTimerMethodSafeDisable(): Leaving timer timer disabled.");
                            }
                        }
                        finally
                        {
                            Monitor.Exit(timer);
                        }
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Warn,
                                     "ExecuteTimerMethodSafeDisable(): Could not enter monitor, so the timer method was not executed. Enabled is {0}. Call Stack: {1}",
                                     timer.Enabled, CallStack());
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error,
                             "ExecuteTimerMethodSafeDisable(timer, action, ref enableTimer) got exception: " +
                             exception);
            }
        }

        /// <summary>
        /// Builds the current stack trace with file and line information where available. It
        /// returns an empty string if building the trace fails.
        /// </summary>
        public static string CallStack()
        {
            string callStack = string.Empty;

            try
            {
                callStack = (new StackTrace(true)).ToString();
            }
                // ReSharper disable EmptyGeneralCatchClause
            catch
                // ReSharper restore EmptyGeneralCatchClause
            {
            }

            return callStack;
        }
    }
}
