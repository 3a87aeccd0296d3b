using System;
using System.Threading;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.Common.ServiceModel
{
    /// <summary>
    /// Form that drains the WorkerThread queue on its own UI thread. The loop starts from OnLoad
    /// and is tried again on each activation, with a guard against running twice.
    /// </summary>
    public class SynchForm : Form
    {
        private readonly WorkerThread _workerThread;
        private readonly ManualResetEvent _manualResetEvent;
        /// <summary>
        /// This flag is set on the first pass of the outer loop and never cleared. After that,
        /// every later call returns at once, including one re-entered through DoEvents and
        /// Activated.
        /// </summary>
        private volatile bool _isProcessingAlready = false;

        internal SynchForm(WorkerThread workerThread, ManualResetEvent manualResetEvent)
        {
            _workerThread = workerThread;
            _manualResetEvent = manualResetEvent;
            Activated += SynchForm_Activated;
        }

        public void ProcessMessages()
        {
            try
            {
                Logger.DoLog("SynchForm starting to process messages");
                if (_isProcessingAlready) //processing already, return
                {
                    Logger.DoLog("ProcessMessages(): Is Already in process. " + Environment.StackTrace);
                    return;
                }

                //Signal that the processing will start. 
                try
                {
                    // Setting the event tells the waiting side that processing is about to start.
                    // If setting it throws, this is treated as shutdown and nothing is processed.
                    _manualResetEvent.Set();
                }
                catch (Exception)
                {
                    return; //shutting down, wait event residue from the previous send response
                }

                Logger.DoLog("SynchForm started processing messages");

                while (!_workerThread.StopLoop)
                {
                    //Process whole queue while there are no application events
                    _isProcessingAlready = true;
                    while (!_workerThread.QueueEmpty)
                    {
                        // Pumping messages before each item can raise Activated, which re-enters
                        // here and is stopped by the flag.
                        Application.DoEvents(); //process native messages
                        // StopLoop is checked again after DoEvents because the pumped messages may
                        // have asked for a stop.
                        if (_workerThread.StopLoop)
                        {
                            Logger.DoLog("SynchForm STOPPED processing messages");
                            return; //this is to quickly respond to the reset
                        }
                        var workItem = _workerThread.GetNext();
                        workItem.CallBack();
                    }

                    //Process I/O events
                    Application.DoEvents(); //process native messages

                    //Pause the thread at the event - will wake up if the event is changed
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

        protected override void OnLoad(EventArgs e)
        {
            Logger.DoLog("OnLoad");
            base.OnLoad(e);
            // The loop runs inside OnLoad, so OnLoad does not return until the loop stops.
            ProcessMessages();
        }
        
        private void SynchForm_Activated(object sender, EventArgs e)
        {
            Logger.DoLog("SynchForm_Activated");
            ProcessMessages();
        }
    }
}
