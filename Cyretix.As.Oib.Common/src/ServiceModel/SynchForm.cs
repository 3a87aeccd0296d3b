/*
 * Runs queued work on the worker thread through a hidden form. WorkerThread.Run shows this form
 * with Application.Run, and OnLoad then enters ProcessMessages. That method first sets the start
 * event the WorkerThread constructor is waiting on. It then loops: it drains the queue by calling
 * each WorkItem's CallBack, pumps window messages, and blocks on the item-added event until
 * StopLoop is set.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.ServiceModel
{
    /// <summary>
    /// A simple form running alive on the thread affinity spinning thread
    /// to process messages.
    /// </summary>
    public class SynchForm : Form
    {
        private readonly WorkerThread _workerThread;
        private readonly ManualResetEvent _manualResetEvent;

        internal SynchForm(WorkerThread workerThread, ManualResetEvent manualResetEvent)
        {
            _workerThread = workerThread;
            _manualResetEvent = manualResetEvent;
            this.Activated += new EventHandler(SynchForm_Activated);
        }


        /// <summary>
        /// Processes the message pump for the "worker thread"
        /// </summary>
        public void ProcessMessages()
        {
            //pump the messages until we really want to leave this thing...
            try
            {
                Logger.DoLog("SynchForm starting to process messages");
                // Activated can fire during DoEvents while the loop is already running, and this
                // guard stops a nested loop from starting.
                if (_isProcessingAlready)
                {
                    Logger.DoLog("ProcessMessages(): Is Already in process. " + Environment.StackTrace);
                    return;
                }
                try
                {
                    // The WorkerThread constructor closes this event in its finally block after
                    // waking, so a Set on a later entry can throw, and returning then keeps a
                    // second loop from starting.
                    _manualResetEvent.Set();
                }
                catch (Exception)
                {
                    return;
                }

                Logger.DoLog("SynchForm started processing messages");
                while (!_workerThread.StopLoop)
                {
                    _isProcessingAlready = true;

                    while (!_workerThread.QueueEmpty)
                    {
                        Application.DoEvents();
                        // StopLoop is checked again after pumping so that Kill stops the loop
                        // before the next item runs; items still queued are left uncompleted.
                        if (_workerThread.StopLoop)
                        {
                            Logger.DoLog("SynchForm STOPPED processing messages");
                            return;
                        }

                        // get work item....
                        WorkItem workItem = _workerThread.GetNext();
                        // CallBack stores any exception and sets the item's wait handle, which
                        // unblocks callers waiting in Send or EndInvoke.
                        workItem.CallBack();
                    }


                    Application.DoEvents();


                    // The auto-reset event is set by QueueWorkItem, by Kill, and by the one-second
                    // timer, so the loop wakes at least about once a second to pump messages.
                    _workerThread._itemAdded.WaitOne();
                }

                Logger.DoLog("SynchForm STOPPED processing messages");
            }
            catch (Exception exc)
            {
                // Any exception here ends the loop, so no further queued items are run by this
                // call.
                Logger.DoLog(Logger.LogLevel.Error, "SynchForm got exception: "+ exc);
                Logger.DoLog("SynchForm STOPPED processing messages");
            }
        }


        volatile bool _isProcessingAlready;

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            Logger.DoLog("OnLoad");
            base.OnLoad(e);


            // MANDATORY
            this.ProcessMessages();
        }

        void SynchForm_Activated(object sender, EventArgs e)
        {
            Logger.DoLog("SynchForm_Activated");
            this.ProcessMessages();
        }
    }
}
