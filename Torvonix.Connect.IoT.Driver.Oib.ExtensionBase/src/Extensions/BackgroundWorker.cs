using System;
using System.Threading;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions
{
    /// <summary>
    /// Periodic execution
    /// </summary>
    public class BackgroundWorker
    {
        /// <summary>
        /// Background worker for periodic execution.
        /// </summary>
        /// <param name="token">Token to cancel periodic execution</param>
        /// <param name="interval">Interval in seconds to execute the provided code</param>
        /// <param name="code">Code to be executed</param>
        /// <param name="onException">Action invoked when the code throws an exception</param>
        /// <param name="runNow">Flag to execute the code immediately instead of waiting for the first interval</param>
        public static void PeriodicRun(CancellationTokenSource token, double interval, Action code, Action<Exception> onException = null, bool runNow = true)
        {
            // LongRunning gives the loop its own thread, because it only ever leaves through
            // cancellation and would otherwise hold a pool thread.
            Task.Factory.StartNew(state =>
            {
                DateTime runTime = DateTime.UtcNow.AddSeconds(interval);
                if (runNow)
                    runTime = DateTime.UtcNow.AddHours(-1);
                while (true)
                {
                    try
                    {
                        // Cancellation is checked only between runs, so a long run of the code is
                        // never interrupted.
                        if (token.IsCancellationRequested)
                            break;

                        if (DateTime.UtcNow > runTime)
                        {
                            code?.Invoke();
                            // The next run is timed from when the code finishes, so runs drift by
                            // their own duration. With 10 s of interval and 3 s of work, runs
                            // start about 13 s apart.
                            runTime = DateTime.UtcNow.AddSeconds(interval);
                        }
                        else
                        {
                            // Polling every 250 ms means cancellation and due runs are seen within
                            // about a quarter second. It also means an interval below that
                            // granularity still waits up to 250 ms.
                            Thread.Sleep(250);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception never ends the loop. It is reported, and the next try waits
                        // a full interval.
                        onException?.Invoke(ex);
                        //Waits N seconds in case of an error
                        runTime = DateTime.UtcNow.AddSeconds(interval);
                    }
                }
            }, token.Token, TaskCreationOptions.LongRunning);
        }
    }
}
