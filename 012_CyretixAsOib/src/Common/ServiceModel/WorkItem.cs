#region Using Directives

using System;
using System.Runtime.Remoting.Messaging;
using System.Threading;

using Cyretix.As.Oib.Common.Proxy.Logging;

#endregion Using Directives

namespace Cyretix.As.Oib.Common.ServiceModel
{
    /// <summary>A Workitem that implements the <see cref="System.IAsyncResult"/> Interface.</summary>
    [Serializable]
    internal class WorkItem : IAsyncResult, IDisposable
    {
        #region Fields (8)

        /// <summary>
        /// State handed to the callback; returned as AsyncState. Only BeginInvoke passes null here,
        /// so that path never carries state.
        /// </summary>
        private readonly object _state;
        private readonly SendOrPostCallback _method;
        private readonly Delegate _delegate;
        private ManualResetEvent _asyncWaitHandle;
        private readonly object[] _args;
        private bool _completed;
        private object _methodReturnedValue;
        private Exception _exception;

        //flag to mark whether we are inside of a handler
        private bool _inCallback;

        #endregion Fields

        #region Constructor (3)

        /// <summary>Initializes a new instance of the <see cref="WorkItem"/> class.</summary>
        /// <param name="method">The method.</param>
        /// <param name="state">The state.</param>
        internal WorkItem(SendOrPostCallback method, object state)
        {
            // Post/Send path: the callback takes one state argument and returns nothing, so
            // MethodReturnedValue stays null.
            _method = method;
            _state = state;
            _asyncWaitHandle = null;
        }

        /// <summary>Initializes a new instance of the <see cref="WorkItem"/> class.</summary>
        /// <param name="AsyncState">State of the async.</param>
        /// <param name="method">The method.</param>
        /// <param name="args">The args.</param>
        internal WorkItem(object AsyncState, Delegate method, object[] args)
        {
            // Delegate path used by BeginInvoke; args are passed as they are to DynamicInvoke, so
            // their count and types must match the delegate or the call fails inside CallBack and
            // is stored as the exception.
            _state = AsyncState;
            _delegate = method;
            _args = args;
            _asyncWaitHandle = null;
            _completed = false;
        }

        #region Destructor (1)

        /// <summary>
        /// The finalizer only disposes the wait handle and swallows any error, since throwing from
        /// a finalizer would end the process.
        /// </summary>
        ~WorkItem()
        {
            try
            {
                Dispose(false);
            }
            catch { }
        }

        #endregion Destructor

        #endregion Constructor

        #region Properties (5)

        /// <summary>Gets the async wait handle.</summary>
        /// <value>The async wait handle.</value>
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                // The handle is created lazily, so items nobody waits on never allocate a kernel
                // event.
                if (_asyncWaitHandle == null)
                {
                    bool tmpIsCompleted = IsCompleted;
                    ManualResetEvent tmpHandle = new ManualResetEvent(tmpIsCompleted);
                    // Two threads may race here; only the first exchange wins and the loser closes
                    // its own event so no handle leaks.
                    if (Interlocked.CompareExchange(ref _asyncWaitHandle,
                        tmpHandle, null) != null)
                    {
                        tmpHandle.Close();
                    }
                    else
                    {
                        // Completion may have happened between reading IsCompleted and publishing
                        // the handle; CallBack only sets a handle it can already see, so set it
                        // here or a waiter would block forever.
                        if (!tmpIsCompleted && IsCompleted)
                        {
                            _asyncWaitHandle.Set();
                        }
                    }
                }
                return _asyncWaitHandle;
            }
        }

        /// <summary>Gets the exception.</summary>
        /// <value>The exception.</value>
        public Exception Exception
        {
            get
            {
                lock (SyncObject)
                {
                    return _exception;
                }
            }
        }

        /// <summary>Gets a value indicating whether this instance is in callback.</summary>
        /// <value>
        /// 	<c>true</c> if this instance is in callback; otherwise, <c>false</c>.</value>
        public bool InCallback
        {
            get
            {
                lock (SyncObject)
                {
                    return _inCallback;
                }
            }
        }

        /// <summary>Gets the state of the async.</summary>
        /// <value>The state of the async.</value>
        public object AsyncState
        {
            get
            {
                lock (SyncObject)
                {
                    return _state;
                }
            }
        }

        /// <summary>Gets a value indicating whether [completed synchronously].</summary>
        /// <value>
        /// 	<c>true</c> if [completed synchronously]; otherwise, <c>false</c>.</value>
        public bool CompletedSynchronously
        {
            // Work always runs on the worker thread queue, even when EndInvoke runs it inline.
            get { return false; }
        }

        /// <summary>Gets a value indicating whether this instance is completed.</summary>
        /// <value>
        /// 	<c>true</c> if this instance is completed; otherwise, <c>false</c>.</value>
        public bool IsCompleted
        {
            get
            {
                lock (SyncObject)
                {
                    return _completed;
                }
            }
        }

        /// <summary>Gets or sets the method returned value.</summary>
        /// <value>The method returned value.</value>
        internal object MethodReturnedValue
        {
            get
            {
                // Guarded by this rather than SyncObject, so it does not wait for a running
                // callback.
                lock (this)
                {
                    return _methodReturnedValue;
                }
            }
            set
            {
                lock (this)
                {
                    _methodReturnedValue = value;
                }
            }
        }

        #endregion Properties

        #region sync and context objects (1)

        private readonly object SyncObject = new object();

        #endregion sync and context objects

        #region Methods (3)

        // Public Methods (1)

        /// <summary>Performs application-defined tasks associated with freeing, releasing,
        /// or resetting unmanaged resources.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Internal Methods (1)

        /// <summary>Callbacks this instance.</summary>
        internal void CallBack()
        {
            lock (SyncObject)
            {
                // A second call after completion is ignored, so the work runs at most once whether
                // the worker loop or EndInvoke gets to it first.
                if (_completed)
                    return;

                // An item with neither callback nor delegate never becomes completed, so waiting
                // on its handle would never return.
                if (_method != null || _delegate != null)
                {
                    try
                    {
                        if (_method != null)
                        {
                            this._inCallback = true;
                            _method(_state);
                        }
                        else
                        {
                            this._inCallback = true;
                            // DynamicInvoke wraps exceptions thrown by the target in
                            // TargetInvocationException; that wrapper is what gets stored.
                            _methodReturnedValue = _delegate.DynamicInvoke(_args);
                        }
                    }
                    catch (Exception exc)
                    {
                        _exception = exc;
                        Logger.DoLog("AffinitySynchronizer.Callback got exception", Logger.LogLevel.Warn, exc);
                    }
                    finally
                    {
                        // Set the handle before marking complete; both happen under the lock, so
                        // IsCompleted readers see the final state as soon as they get the lock.
                        if (_asyncWaitHandle != null)
                        {
                            _asyncWaitHandle.Set();
                        }

                        _completed = true;
                        _inCallback = false;
                    }
                }
            }
        }

        // Protected Methods (1)

        /// <summary>Releases unmanaged and - optionally - managed resources</summary>
        /// <param name="disposing">
        /// 	<c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                // Disposing is not thread-safe against a concurrent AsyncWaitHandle getter; a
                // later getter call creates a fresh handle.
                if (_asyncWaitHandle != null)
                {
                    _asyncWaitHandle.Dispose();
                }
            }
            catch { }
            finally
            {
                _asyncWaitHandle = null;
            }
        }

        #endregion Methods
    }
}
