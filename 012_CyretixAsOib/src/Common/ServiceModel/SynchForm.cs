/*
 * Runs a hidden form on the worker's STA thread so that queued work items execute on that one
 * thread while Windows messages keep being pumped. When the form loads or is activated, the
 * message loop signals the waiting WorkerThread constructor that the thread is ready. It then
 * repeatedly drains the worker's queue, calling each item's CallBack here. When the queue is empty
 * it sleeps on the worker's item-added event. The loop ends once the worker's StopLoop is set.
 */
#region Using Directives

using System;
using System.Threading;
using System.Windows.Forms;

using Cyretix.As.Oib.Common.Proxy.Logging;

#endregion Using Directives

namespace Cyretix.As.Oib.Common.ServiceModel
{
    /// <summary>Class that is used to Hold START the message thread and synchronize the
    /// message threat with the.</summary>
    public class SynchForm : Form
    {
        #region Fields (3)

        private readonly WorkerThread _workerThread;
        private readonly ManualResetEvent _manualResetEvent;
        /// <summary>
        /// Set once the loop is running and never cleared, so an Activated event raised during
        /// DoEvents returns at once instead of starting a nested loop.
        /// </summary>
        private volatile bool _isProcessingAlready;

        #endregion Fields

        #region Constructor (1)

        /// <summary>Initializes a new instance of the <see cref="SynchForm"/> class.</summary>
        /// <param name="workerThread">The worker thread.</param>
        /// <param name="manualResetEvent">The synchronization event.</param>
        internal SynchForm(WorkerThread workerThread, ManualResetEvent manualResetEvent)
        {
            _workerThread = workerThread;
            _manualResetEvent = manualResetEvent;
            Activated += new EventHandler(SynchForm_Activated);
        }

        #endregion Constructor

        #region Methods (4)

        // Public Methods (1)

        /// <summary>Processes the messagepump.</summary>
        public void ProcessMessages()
        {
            try
            {
                Logger.DoLog("SynchForm starting to process messages");
                if (_isProcessingAlready)
                {
                    Logger.DoLog("ProcessMessages(): Is Already in process. " + Environment.StackTrace);
                    return;
                }

                // Releases the WorkerThread constructor, which waits on this event and then closes
                // it; if it is already closed, Set throws and the call ends without looping.
                try { _manualResetEvent.Set(); } catch (Exception) { return; };

                Logger.DoLog("SynchForm started processing messages");

                while (!_workerThread.StopLoop)
                {
                    _isProcessingAlready = true;
                    while (!_workerThread.QueueEmpty)
                    {
                        // Pumps pending window messages before each item; the StopLoop check after
                        // it lets Kill end the loop between items.
                        Application.DoEvents();
                        if (_workerThread.StopLoop)
                        {
                            Logger.DoLog("SynchForm STOPPED processing messages");
                            return;
                        }

                        _workerThread.GetNext().CallBack();
                    }

                    Application.DoEvents();
                    // Wakes when an item is queued, when the one-second timer fires, or when Kill
                    // sets the event, then rechecks StopLoop.
                    _workerThread._itemAdded.WaitOne();
                }

                Logger.DoLog("SynchForm STOPPED processing messages");
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "SynchForm got exception: " + ex);
                Logger.DoLog("SynchForm STOPPED processing messages");
            }
        }

        // Protected Methods (1)

        /// <summary>Raises the <see cref="E:System.Windows.Forms.Form.Load"></see> event.</summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            Logger.DoLog("OnLoad");
            base.OnLoad(e);
            // Runs the loop inside OnLoad, so it keeps this thread busy until the worker is
            // stopped.
            ProcessMessages();
        }

        // Private Methods (1)

        private void SynchForm_Activated(object sender, EventArgs e)
        {
            Logger.DoLog("SynchForm_Activated");
            ProcessMessages();
        }

        #endregion Methods
    }
}
