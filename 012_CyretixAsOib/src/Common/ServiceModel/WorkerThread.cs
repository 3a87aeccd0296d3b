#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Configuration;

#endregion Using Directives

namespace Cyretix.As.Oib.Common.ServiceModel
{
    /// <summary>A threat that has a messagepump to stay alive.</summary>
    internal class WorkerThread
    {
        #region Fields (8)

        private readonly SynchronizationContext _synchronizationContext;
        /// <summary>
        /// The thread must be STA because it hosts a Windows Forms message loop.
        /// </summary>
        public Thread _threadObj;
        private bool _stopLoop;
        internal AutoResetEvent _itemAdded;
        private readonly Queue<WorkItem> _workItems;
        private System.Timers.Timer _timer;

        #endregion Fields

        #region Constructor (1)

        /// <summary>Initializes a new instance of the <see cref="WorkerThread"/> class.</summary>
        /// <param name="name">The name.</param>
        /// <param name="synchronizationContext">SynchronizationClass.</param>
        internal WorkerThread(string name, SynchronizationContext synchronizationContext)
        {
            // Signalled by SynchForm once its loop starts, so the constructor returns only when
            // queued items can be processed.
            ManualResetEvent started = null;
            try
            {
                _synchronizationContext = synchronizationContext;

                _stopLoop = false;
                _threadObj = null;
                _itemAdded = new AutoResetEvent(false);
                _workItems = new Queue<WorkItem>();

                _threadObj = new Thread(Run);
                // Background thread, so a worker that was never killed does not keep the process
                // alive.
                _threadObj.IsBackground = true;
                _threadObj.Name = name;
                _threadObj.SetApartmentState(ApartmentState.STA);

                CultureInfo threadCulture = null;
                try
                {
                    // Any failure reading the configured culture, including a null string, is
                    // ignored and the thread keeps the default culture.
                    string CurrentCulture =
                            SIPLACEProConfigurationSection.GetSection().CurrentCultureString;
                    // Only these language prefixes are accepted; any other configured culture
                    // leaves the thread culture unchanged.
                    if (CurrentCulture.StartsWith("de") ||
                       CurrentCulture.StartsWith("en") ||
                       CurrentCulture.StartsWith("zh") ||
                       CurrentCulture.StartsWith("cs") ||
                       CurrentCulture.StartsWith("fr") ||
                       CurrentCulture.StartsWith("hu") ||
                       CurrentCulture.StartsWith("it") ||
                       CurrentCulture.StartsWith("ja") ||
                       CurrentCulture.StartsWith("ko") ||
                       CurrentCulture.StartsWith("pl") ||
                       CurrentCulture.StartsWith("pt") ||
                       CurrentCulture.StartsWith("ru") ||
                       CurrentCulture.StartsWith("es"))
                    {
                        threadCulture = new CultureInfo(CurrentCulture);
                    }
                }
                catch { }
                if (threadCulture != null)
                {
                    _threadObj.CurrentCulture = threadCulture;
                    _threadObj.CurrentUICulture = threadCulture;
                }

                started = new ManualResetEvent(false);
                _threadObj.Start(started);
                // Blocks until the form has loaded and set the event. If Run fails before that,
                // this wait never returns.
                started.WaitOne();

                Logger.DoLog("AffinitySynchronizer: Created WorkerThread Thread with Managed Thread ID:" + _threadObj.ManagedThreadId);
            }
            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "AffinitySynchronizer: got exception: " + exc);
                throw;
            }
            finally
            {
                if (started != null)
                {
                    // Closed only after WaitOne has returned, so the worker has already set it.
                    started.Close();
                }
            }
        }

        #endregion Constructor

        #region Properties (3)

        /// <summary>Gets the managed thread id.</summary>
        /// <value>The managed thread id.</value>
        public int ManagedThreadId
        {
            get { return _threadObj.ManagedThreadId; }
        }

        /// <summary>Gets or sets a value indicating whether [stop loop].</summary>
        /// <value><c>true</c> if [stop loop]; otherwise, <c>false</c>.</value>
        internal bool StopLoop
        {
            get
            {
                lock (this)
                {
                    return _stopLoop;
                }
            }
            set
            {
                lock (this)
                {
                    _stopLoop = value;
                }
            }
        }

        /// <summary>Gets a value indicating whether this instance is empty.</summary>
        /// <value>
        /// 	<c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        internal bool QueueEmpty
        {
            get
            {
                lock (_workItems)
                {
                    if (_workItems.Count > 0)
                        return false;
                    else
                        return true;
                }
            }
        }

        #endregion Properties

        #region Methods (6)

        // Public Methods (1)

        /// <summary>Kills this instance of the Workerthread.</summary>
        public void Kill()
        {
            // Stop the timer first so its Elapsed handler cannot set an event that is about to be
            // closed.
            if (_timer != null)
            {
                _timer.Enabled = false;
                _timer.Elapsed -= m_Timer_Elapsed;
                _timer.Dispose();
                _timer = null;
            }

            // A thread that has already ended needs no stop signal or join.
            if (!_threadObj.IsAlive)
                return;

            StopLoop = true;

            // Kick the event so it does not sit at the dispatcher
            _itemAdded.Set();
            // Calling Kill from the worker thread itself, for example from a queued item, would
            // make it wait for itself forever.
            _threadObj.Join();

            if (_itemAdded != null)
            {
                _itemAdded.Close();
            }
        }

        // Internal Methods (3)

        /// <summary>Queues the work item.</summary>
        /// <param name="workItem">The work item.</param>
        internal void QueueWorkItem(WorkItem workItem)
        {
            // Signalling inside the lock keeps enqueue and wake-up together for the consumer.
            lock (_workItems)
            {
                _workItems.Enqueue(workItem);
                _itemAdded.Set();
            }
        }

        /// <summary>Gets the next <see cref="WorkItem"/> from the queue of work Items.
        /// This returns null if no items remain.</summary>
        /// <returns></returns>
        internal WorkItem GetNext()
        {
            // The empty check and the dequeue take the lock separately; this is only sound while
            // the worker thread is the sole consumer.
            if (QueueEmpty)
                return null;

            lock (_workItems)
            {
                return _workItems.Dequeue();
            }
        }
        // Private Methods (2)

        /// <summary>Timer Elapsed  handler.  Polls for messages every second.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        private void m_Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Wakes the loop once a second even without new items, so pending window messages are
            // still pumped and StopLoop is rechecked.
            _itemAdded.Set();
        }

        /// <summary>Begin the processing of messages and start the messagepump by using the <see cref="SynchForm"/>.</summary>
        /// <param name="startedEvent">The started event that indicates we have started the perocess.</param>
        private void Run(object startedEvent)
        {
            // Install the context before creating the form so that code on this thread sees the
            // synchronizer as SynchronizationContext.Current.
            ManualResetEvent started = (ManualResetEvent)startedEvent;

            // Set the synchronizationcontext
            SynchronizationContext.SetSynchronizationContext(_synchronizationContext);

            // Start showing something.
            Logger.DoLog("WorkerThread: Run() starting");

            // Create the form.
            SynchForm form = new SynchForm(this, started);
            // The form is never shown; it exists only to drive a message loop on this thread.
            form.ShowInTaskbar = false;
            form.WindowState = FormWindowState.Minimized;
            form.Visible = false;

            //start the timer to poll!
            _timer = new System.Timers.Timer(1000);
            _timer.AutoReset = true;
            _timer.Elapsed += m_Timer_Elapsed;
            _timer.Enabled = true;
            try
            {
                Logger.DoLog("WorkerThread: Run() starting SyncForm");
                // Application.Run returns only when the form closes; the queue loop itself runs
                // inside OnLoad.
                Application.Run(form);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Application.Run(form) got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }
        #endregion Methods
    }
}
