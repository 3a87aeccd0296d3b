using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Configuration;
using System.Globalization;

namespace Cyretix.As.Oib.Common.ServiceModel
{
    /// <summary>
    /// A queued call that also serves as the IAsyncResult handed back by BeginInvoke. It runs
    /// either a SendOrPostCallback with a state object or a Delegate with an argument array, and it
    /// records the result or exception for EndInvoke to collect.
    /// </summary>
    [Serializable]
    internal class WorkItem : IAsyncResult, IDisposable
    {
        internal WorkItem(SendOrPostCallback method, Object state)
        {
            this._method = method;
            this._state = state;
            this._asyncWaitHandle = null;
        }

        /// <summary>
        /// Used by BeginInvoke, which always passes null for AsyncState, so AsyncState stays null
        /// for items queued through ISynchronizeInvoke.
        /// </summary>
        internal WorkItem(Object AsyncState,Delegate method, Object[] args)
        {
            this._state = AsyncState;
            this._delegate = method;
            this._args = args;
            this._asyncWaitHandle = null;
            this._completed = false;
        }

        ~WorkItem()
        {
            try
            {
                this.Dispose(false);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Gets the asynchronous wait handle.
        /// </summary>
        /// <value>The asynchronous wait handle.</value>
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                // The event is created lazily, because most posted items are never waited on.
                // CompareExchange lets two racing readers agree on a single event, and the loser
                // closes its own copy.
                if (this._asyncWaitHandle == null)
                {
                    Boolean done = this.IsCompleted;
                    ManualResetEvent mre = new ManualResetEvent(done);
                    if (Interlocked.CompareExchange(ref this._asyncWaitHandle,
                          mre, null) != null)
                    {
                        // Another thread created this object's event; dispose
                        // the event we just created
                        mre.Close();
                    }
                    else
                    {
                        // This closes a race with CallBack: if the item completed after
                        // IsCompleted was read but before the event was published, CallBack saw a
                        // null handle and never set it, so the event is set here instead.
                        if (!done && this.IsCompleted)
                        {
                            // If the operation wasn't done when we created
                            // the event but now it is done, set the event
                            this._asyncWaitHandle.Set();
                        }
                    }
                }
                return this._asyncWaitHandle;
            }
        }


        /// <summary>
        /// Gets the exception caught.
        /// </summary>
        public Exception Exception
        {
            get
            {
                lock (SyncObject)
                {
                    return this._exception;
                }
            }
        }


        /// <summary>
        /// Gets a value indicating whether this instance is in callback.
        /// </summary>
        /// <value><c>true</c> if this instance is in callback; otherwise, <c>false</c>.</value>
        public bool InCallback
        {
            get
            {
                lock (SyncObject)
                {
                    return this._inCallback;
                }
            }
        }


        /// <summary>
        /// Gets a user-defined object that contains information about the asynchronous operation.
        /// </summary>
        /// <value></value>
        /// <returns>A user-defined object that contains information about the asynchronous operation.
        /// </returns>
        public object AsyncState
        {
            get
            {
                lock (SyncObject)
                {
                    return this._state;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the asynchronous operation completed synchronously.
        /// </summary>
        /// <value></value>
        /// <returns><c>false</c>.
        /// </returns>
        // Always returns false. There is no such concept with our implementation.
        public bool CompletedSynchronously
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is completed.
        /// </summary>
        /// <value><c>true</c> if this instance is completed; otherwise, <c>false</c>.</value>
        public bool IsCompleted
        {
            get
            {
                lock (SyncObject)
                {
                    return this._completed;
                }
            }
        }

        /// <summary>
        /// Gets or sets the method that returned value.
        /// </summary>
        /// <value>The method that returned value.</value>
        internal Object MethodReturnedValue
        {
            get
            {
                // Locks on the instance rather than SyncObject, so this value is not guarded by
                // the same lock as the other completion state.
                lock (this)
                {
                    return this._methodReturnedValue;
                }
            }
            set
            {
                lock (this)
                {
                    this._methodReturnedValue = value;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calls the asynchronous callback.
        /// </summary>
        internal void CallBack()
        {
            // The whole call runs under SyncObject, so Exception, IsCompleted and InCallback block
            // on other threads until the callback returns. A completed item is never run a second
            // time.
            lock (SyncObject)
            {
                // was already processed or method/delegate is null
                if (this._completed)
                    return;
                if ((this._method == null) && (this._delegate==null))
                    return;

                //try to make the call, store/whatever and exception if we have one
                try
                {
                    if(_method!=null)
                    {
                        _inCallback = true;
                        this._method(this._state);
                    }
                    else
                    {
                        _inCallback = true;
                        // DynamicInvoke wraps an exception thrown by the target in a
                        // TargetInvocationException, so Exception then holds that wrapper rather
                        // than the original exception.
                        _methodReturnedValue = this._delegate.DynamicInvoke(this._args);
                    }
                }
                catch (Exception exc)
                {
                    this._exception = exc;
                    Logger.DoLog("AffinitySynchronizer.Callback got exception", Logger.LogLevel.Warn, exc);
                }
                finally
                {
                    // The handle is set before _completed becomes true. A waiter released here
                    // cannot read the completion state until the lock is released, and by then
                    // both values are final.
                    if (_asyncWaitHandle != null)
                    {
                        _asyncWaitHandle.Set();
                    }
                    this._completed = true;
                    _inCallback = false;
                }
            }
        }

        #region Private Fields

        private readonly Object SyncObject = new Object();

        private readonly Object _state;
        private readonly SendOrPostCallback _method;
        private readonly Delegate _delegate;
        private ManualResetEvent _asyncWaitHandle;
        private readonly Object[] _args;

        private bool _completed;
        private Object _methodReturnedValue;

        private Exception _exception;

        /// <summary>
        /// If true, that means AffinitySynchronizer itself is being
        /// called
        /// </summary>
        private bool _inCallback;
        #endregion Private Fields

        #region Dispose
        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="WorkItem"/> is reclaimed by garbage collection.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Disposal runs from the finalizer as well as from EndInvoke. Both paths only close
            // the lazily created event, and any failure is swallowed so the finalizer cannot
            // throw.
            try
            {
                if (this._asyncWaitHandle != null)
                {
                    this._asyncWaitHandle.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                this._asyncWaitHandle = null;
            }
        }
        #endregion Dispose
    }


    /// <summary>
    /// Thread that actually makes the invoke happen
    /// </summary>
    internal class WorkerThread
    {
        #region Private Fields

        /// <summary>
        /// Shared with the pump thread, and every access to it locks the queue itself.
        /// </summary>
        private readonly Queue<WorkItem> _workItems;
        private readonly SynchronizationContext _synchronizationContext;

        /// <summary>
        /// The pump loop waits on this auto-reset event. QueueWorkItem, the one-second timer and
        /// Kill each set it to wake the loop.
        /// </summary>
        internal AutoResetEvent _itemAdded;
        public Thread _threadObj;
        private bool _stopLoop;

        #endregion Private Fields

        #region Constructor and relevant
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkerThread"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="synchronizationContext">The syncronization context.</param>
        internal WorkerThread(string name, SynchronizationContext synchronizationContext)
        {
            // Signalled from inside the pump once it is ready, so the constructor returns only
            // after a queued item can be processed.
            ManualResetEvent startedEvent = null;
            try
            {

                this._synchronizationContext = synchronizationContext;
                _stopLoop = false;
                _threadObj = null;
                _itemAdded = new AutoResetEvent(false);
                _workItems = new Queue<WorkItem>();

                //start the thread
                _threadObj = new Thread(this.Run);
                _threadObj.IsBackground = true;
                _threadObj.Name = name;
                // An STA thread is required for the Windows Forms message pump run on it. The
                // apartment state has to be set before Start.
                _threadObj.SetApartmentState(ApartmentState.STA);

                //set thread culture
                CultureInfo culture = null;
                try
                {
                    string cultureString = SIPLACEProConfigurationSection.GetSection().
                        CurrentCultureString;
                    // The configured culture is applied only when it begins with one of these
                    // language prefixes. Any other value, or a failure reading the configuration,
                    // leaves the thread on the machine default culture.
                    if (cultureString.StartsWith("de") || cultureString.StartsWith("en")
                        || cultureString.StartsWith("zh")
                        || cultureString.StartsWith("cs") || cultureString.StartsWith("fr")
                        || cultureString.StartsWith("hu")
                        || cultureString.StartsWith("it") || cultureString.StartsWith("ja")
                        || cultureString.StartsWith( "ko")
                        || cultureString.StartsWith("pl") || cultureString.StartsWith("pt")
                        || cultureString.StartsWith("ru")
                        || cultureString.StartsWith("es")
                        )
                    { 
                        culture = new CultureInfo(cultureString);
                    }

                }
                catch { 
                    //do nothing, the thread will have a thread the
                    //client machine default locale
                    
                }

                if(culture!=null)
                {
                    _threadObj.CurrentCulture = culture;
                    _threadObj.CurrentUICulture = culture;
                }



                startedEvent = new ManualResetEvent(false);
                _threadObj.Start(startedEvent);
                // Blocks until the form's message loop signals. If the thread dies before it
                // signals, this wait never returns.
                startedEvent.WaitOne(); // wait untill workerthread starts spinning
                Logger.DoLog("AffinitySynchronizer: Created WorkerThread Thread with Managed Thread ID:"+_threadObj.ManagedThreadId.ToString());
            }

            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "AffinitySynchronizer: got exception: " + exc);
                throw;
            }
            finally
            {
                // Closing the event is safe only because the wait above has returned, so the pump
                // has already set it.
                if (startedEvent!=null)
                    startedEvent.Close();
            }
        }
        #endregion Constructor and relevant

        #region Properties

        /// <summary>
        /// Get thread Managed Id
        /// </summary>
        public int ManagedThreadId
        {
            get
            {
                return _threadObj.ManagedThreadId;
            }
        }

        /// <summary>
        /// Gets or sets the exit on next.
        /// </summary>
        /// <value>The exit on next.</value>
        internal bool StopLoop
        {
            get
            {
                lock (this)
                {
                    return this._stopLoop;
                }
            }
            set
            {
                lock (this)
                {
                    this._stopLoop = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [queue empty].
        /// </summary>
        /// <value><c>true</c> if [queue empty]; otherwise, <c>false</c>.</value>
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

        #region Private Stuff
        /// <summary>
        /// Kill this instance.
        /// </summary>
        public void Kill()
        {
            // The timer is stopped first so its Elapsed handler cannot set _itemAdded after that
            // event is closed below.
            if (m_Timer != null)
            {
                m_Timer.Enabled = false;
                m_Timer.Elapsed -= new System.Timers.ElapsedEventHandler(m_Timer_Elapsed);
                m_Timer.Dispose();
                m_Timer = null;
            }

            //leave if not running
            if (!_threadObj.IsAlive)
                return;

            //cause thread to shutdown
            this.StopLoop = true;
            // Wakes the pump from its wait so it can observe StopLoop and leave the loop.
            _itemAdded.Set();

            //wait until thread exits
            _threadObj.Join();

            //clean up
            if (_itemAdded != null)
                _itemAdded.Close();
        }

        /// <summary>
        /// Queues the called method
        /// </summary>
        /// <param name="workItem">The work item.</param>
        internal void QueueWorkItem(WorkItem workItem)
        {
            lock (_workItems)
            {
                _workItems.Enqueue(workItem);
                _itemAdded.Set();
            }
        }

        /// <summary>
        /// Gets the next work item to process
        /// </summary>
        /// <returns></returns>
        internal WorkItem GetNext()
        {
            // The empty check and the Dequeue take the lock separately. This holds only because
            // the pump thread is the single consumer.
            if (QueueEmpty)
                return null;

            lock (_workItems)
            {
                return _workItems.Dequeue();
            }
        }
        #endregion Private Stuff

        #region Event Handlers
        /// <summary>
        /// Handles the Elapsed event of the m_Timer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        void m_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A periodic nudge, so the loop still pumps window messages once a second even when
            // nothing is queued.
            _itemAdded.Set();
        }
        #endregion Event Handlers


        #region Thread actual stuff
        private System.Timers.Timer m_Timer;

        /// <summary>
        /// The thread starts here!
        /// </summary>
        /// <param name="startedEvent"></param>
        private void Run(object startedEvent)
        {
            //set wait handle
            ManualResetEvent eventWorkerThreadStarted = (ManualResetEvent)startedEvent;

            //set teh sync context
            SynchronizationContext.SetSynchronizationContext(_synchronizationContext);

            //start processing messages
            Logger.DoLog("WorkerThread: Run() starting");
            // The form's OnLoad and Activated handlers run the work loop, so the queue is only
            // drained from inside Application.Run.
            SynchForm form = new SynchForm(this, eventWorkerThreadStarted);
            form.ShowInTaskbar = false;
            form.WindowState = FormWindowState.Minimized;
            form.Visible = false;

            // A System.Timers.Timer fires on thread-pool threads, so this handler only sets the
            // wake event and never touches the form.
            m_Timer = new System.Timers.Timer(1000);
            m_Timer.AutoReset = true;
            m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(m_Timer_Elapsed);
            m_Timer.Enabled = true;

            try
            {
                Logger.DoLog("WorkerThread: Run() starting SyncForm");
                Application.Run(form);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Application.Run(form) got exception: "+ exc, Logger.LogLevel.Error);
                throw;
            }
        }
        #endregion Thread actual stuff
    }


    /// <summary>
    /// Allows WCF Proxie to make calls to demand single thread affinity.
    /// </summary>
    /// <remarks>
    /// Using this class it is quite easy to execute WCF proxy calls synchronously on 
    /// a single thread. However, it is crucial that message inspector handles calls 
    /// from multiple threads, since client process won't share the same instance 
    /// between multiple worker processes (In fact they don't know of each others existance. 
    /// Read the remarks in MessageHandler.cs). 
    /// </remarks>
    [SecurityPermission(SecurityAction.Demand, ControlThread = true)]
    public class AffinitySynchronizer : SynchronizationContext, ISynchronizeInvoke, IDisposable
    {
        private WorkerThread _workerThread;
        private static AffinitySynchronizer _instance;

        /// <summary>
        /// Initializes a new instance of the <see cref="AffinitySynchronizer"/> class.
        /// </summary>
        public AffinitySynchronizer()
            : this("AffinitySynchronizer Worker Thread")
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="AffinitySynchronizer"/> class.
        /// </summary>
        /// <param name="threadName">Name of the thread.</param>
        public AffinitySynchronizer(string threadName)
        {
            // The new instance is passed in as the thread's SynchronizationContext, so code
            // running on the worker sees Current == this.
            _workerThread = new WorkerThread(threadName, this);
            // The most recently constructed synchronizer replaces any earlier one as
            // CurrentInstance.
            _instance = this;
        }

        #region Public Methods

        public static AffinitySynchronizer CurrentInstance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the caller must call an invoke method when calling an
        ///                     object that implements this interface.
        /// </summary>
        /// <value></value>
        /// <returns>true if the caller must call Invoke; otherwise, false.</returns>
        public bool InvokeRequired
        {
            get
            {
                //return true if we are on another thread
                if (System.Threading.Thread.CurrentThread.ManagedThreadId ==
                    _workerThread.ManagedThreadId)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            if (_workerThread != null)
            {
                _workerThread.Kill();
                Trace.WriteLine("AffinitySynchronizer disposed.");
                _workerThread = null;
            }
        }

        #region SychronizationContext Stuff
        /// <summary>
        /// Creates a new <see cref="T:System.Threading.SynchronizationContext"></see> object.
        /// </summary>
        /// <returns>
        /// A new <see cref="T:System.Threading.SynchronizationContext"></see> object.
        /// </returns>
        public override SynchronizationContext CreateCopy()
        {
            // Returns the same instance instead of a copy, so every copy posts to the same worker
            // thread.
            return this;
        }


        /// <summary>
        /// When overridden in a derived class, dispatches an asynchronous message to a synchronization context.
        /// </summary>
        /// <param name="method">The <see cref="T:System.Threading.SendOrPostCallback"></see> delegate to call.</param>
        /// <param name="state">The object passed to the delegate.</param>
        public override void Post(SendOrPostCallback method, object state)
        {
            // For each Post we need to AddWorkItem.
            WorkItem workItem = new WorkItem(method, state);
            _workerThread.QueueWorkItem(workItem);
        }

        public override void Send(SendOrPostCallback method, object state)
        {
            // Checked on the worker itself: a call there runs inline, because queueing and waiting
            // on that thread would never finish.
            if (Current == this)
            {
                method(state);
                return;
            }

            WorkItem workItem = new WorkItem(method, state);
            _workerThread.QueueWorkItem(workItem);

            // Wait till it is done.
            workItem.AsyncWaitHandle.WaitOne();

            if (workItem.Exception != null)
                throw workItem.Exception;
        }
        #endregion SychronizationContext Stuff

        #region ISynchronizeInvoke Stuff
        /// <summary>
        /// Asynchronously executes the delegate on the thread that created this object.
        /// </summary>
        /// <param name="method">A delegate to a method that takes parameters of the same number and type that are contained in the AsynchronousMessage dictionary.</param>
        /// <param name="args">The AsynchronousMessage dictionary, or a null reference if method does not have parameters.</param>
        /// <returns>
        /// An <see cref="T:System.IAsyncResult"></see> interface that represents the asynchronous operation started by calling this method.
        /// </returns>
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            WorkItem workItem = new WorkItem(null,method,args);
            _workerThread.QueueWorkItem(workItem);
            return workItem;
        }

        /// <summary>
        /// Waits until the process started by calling <see cref="M:System.ComponentModel.ISynchronizeInvoke.BeginInvoke(System.Delegate,System.Object[])"></see> completes, and then returns the value it generated.
        /// </summary>
        /// <param name="result">The <see cref="T:System.IAsyncResult"></see> interface returned by a call to <see cref="M:System.ComponentModel.ISynchronizeInvoke.BeginInvoke(System.Delegate,System.Object[])"></see>.</param>
        /// <returns>
        /// An <see cref="T:System.Object"></see> that represents the return value generated by the asynchronous operation.
        /// </returns>
        public object EndInvoke(IAsyncResult result)
        {
            WorkItem workItem = (WorkItem)result;
            bool completedOnCallingThread = false;
            // Off the worker, the call waits for the pump to complete the item. On the worker,
            // waiting would block the only thread that can run it, so the item is run directly
            // instead.
            if (InvokeRequired)
            {
                // wait till is ready
                result.AsyncWaitHandle.WaitOne();
            }
            else
            {
                // If this item is the one currently running, its own callback has reentered
                // EndInvoke. It is not run again, and null is returned instead of a value.
                completedOnCallingThread = workItem.InCallback;
                if (!completedOnCallingThread)
                    workItem.CallBack();
            }


            if (workItem.Exception != null)
                throw workItem.Exception;

            // release
            if (!completedOnCallingThread)
            {
                // The return value is read after Dispose. That works because Dispose releases only
                // the wait handle.
                workItem.Dispose();
                return workItem.MethodReturnedValue;
            }
            else
                return null;
        }

        /// <summary>
        /// Executes the delegate on the thread that created this object.
        /// </summary>
        /// <param name="method">A delegate to a method that takes parameters of the same number and type that are contained in the AsynchronousMessage dictionary.</param>
        /// <param name="args">The AsynchronousMessage dictionary, or a null reference (Nothing in Visual Basic) if method does not take any parameters.</param>
        /// <returns>
        /// An <see cref="T:System.Object"></see> that represents the return value from the delegate being invoked, or null if the delegate has no return value.
        /// </returns>
        public object Invoke(Delegate method, object[] args)
        {
            IAsyncResult result = BeginInvoke(method, args);
            return EndInvoke(result);
        }

        #endregion ISynchronizeInvoke Stuff

        #endregion Public Methods
    }
}
