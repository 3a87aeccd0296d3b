#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using System.Threading;

#endregion Using Directives

namespace Cyretix.As.Oib.Common.ServiceModel
{
    /// <summary>A SyncronizationContext with an Invoke that will do its work in another thread.</summary>
    [SecurityPermissionAttribute(SecurityAction.Demand, ControlThread = true)]
    public class AffinitySynchronizer : SynchronizationContext, ISynchronizeInvoke, IDisposable
    {
        #region Fields (2)

        private WorkerThread _workerThread;
        private static AffinitySynchronizer _instance;

        #endregion Fields

        #region Constructor (2)

        /// <summary>Initializes a new instance of the <see cref="AffinitySynchronizer"/> class.</summary>
        public AffinitySynchronizer() : this("AffinitySynchronizer Worker Thread")
        {
        }

        /// <summary>Initializes a new instance of the <see cref="AffinitySynchronizer"/> class.</summary>
        /// <param name="threadName">Name of the thread.</param>
        public AffinitySynchronizer(string threadName)
        {
            _workerThread = new WorkerThread(threadName, this);
            // The most recently built instance replaces the static one; earlier instances still
            // work but are no longer reachable through CurrentInstance.
            _instance = this;
        }

        #endregion Constructor

        #region Properties (2)

        /// <summary>Gets or sets the current instance.</summary>
        /// <value>The current instance.</value>
        public static AffinitySynchronizer CurrentInstance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>Is invoke required.
        /// Wether we are in the same thread or need to delegate.</summary>
        /// <value>The invoke required.</value>
        public bool InvokeRequired
        {
            get
            {
                // Compares against the worker thread; after Dispose the worker is null and this
                // throws.
                return Thread.CurrentThread.ManagedThreadId != _workerThread.ManagedThreadId;
            }
        }

        #endregion Properties

        #region IDisposable Members

        /// <summary>Performs application-defined tasks associated with freeing, releasing,
        /// or resetting unmanaged resources.</summary>
        public void Dispose()
        {
            if (_workerThread != null)
            {
                _workerThread.Kill();
                Trace.WriteLine("AffinitySynchronizer disposed.");
                _workerThread = null;
            }
        }

        #endregion IDisposable Members

        #region Methods (3)

        // Public Methods (6)

        /// <summary>When overridden in a derived class, creates a copy of the synchronization context.</summary>
        /// <returns>A new <see cref="T:System.Threading.SynchronizationContext"></see> object.</returns>
        public override SynchronizationContext CreateCopy()
        {
            // Returns the same instance because all copies must dispatch to the single worker
            // thread.
            return this;
        }

        /// <summary>When overridden in a derived class, dispatches an asynchronous message to a synchronization context.</summary>
        /// <param name="state">The object passed to the delegate.</param>
        /// <param name="method">The <see cref="T:System.Threading.SendOrPostCallback"></see> delegate to call.</param>
        public override void Post(SendOrPostCallback method, object state)
        {
            WorkItem workItem = new WorkItem(method, state);
            _workerThread.QueueWorkItem(workItem);
        }
        /// <summary>When overridden in a derived class, dispatches a synchronous message to a synchronization context.</summary>
        /// <param name="state">The object passed to the delegate.</param>
        /// <param name="method">The <see cref="T:System.Threading.SendOrPostCallback"></see> delegate to call.</param>
        public override void Send(SendOrPostCallback method, object state)
        {
            // Running inline on the worker avoids queuing to itself and waiting forever.
            if (SynchronizationContext.Current == this)
            {
                method(state);
            }
            else
            {
                WorkItem workItem = new WorkItem(method, state);
                _workerThread.QueueWorkItem(workItem);
                // Blocks until the worker finishes the item; an exception stored on the item is
                // rethrown to the sender.
                workItem.AsyncWaitHandle.WaitOne();
                if (workItem.Exception != null)
                {
                    throw workItem.Exception;
                }
            }
        }
        /// <summary>Begins the invocation of the specified method with the specified arguments.</summary>
        /// <param name="method">The method.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            WorkItem workItem = new WorkItem(null, method, args);
            _workerThread.QueueWorkItem(workItem);
            return workItem;
        }
        /// <summary>Waits until the invocation of the specified <see cref="IAsyncResult"/> is completed.</summary>
        /// <param name="result">The <see cref="IAsyncResult"/> that contains information about the operation.</param>
        /// <returns>The result of the execution.</returns>
        public object EndInvoke(IAsyncResult result)
        {
            WorkItem workItem = (WorkItem)result;

            bool bIsInCallback = false;
            if (InvokeRequired)
            {
                // Off the worker thread, wait for the queue to run the item.
                result.AsyncWaitHandle.WaitOne();

            }
            else
            {
                // On the worker thread the item may still be queued behind the current one, so run
                // it inline; CallBack ignores it later once it is completed.
                bIsInCallback = workItem.InCallback;
                if (!bIsInCallback)
                {
                    // Ouch, we have to do it like this :(
                    // We have no other way to synchronize the calls to the other thread.
                    // so we will just have to live on the edge.
                    workItem.CallBack();
                }
            }
            // Rethrowing the stored exception replaces its original stack trace.
            if (workItem.Exception != null)
            {
                throw workItem.Exception;
            }
            // Re-entered from within the same item's callback, so the value is not ready yet and
            // null is returned.
            if (!bIsInCallback)
            {
                workItem.Dispose();
                // The return value is read after Dispose; Dispose only frees the wait handle.
                return workItem.MethodReturnedValue;
            }

            return null;
        }
        /// <summary>Invokes the specified method with the specified arguments.</summary>
        /// <param name="method">The method.</param>
        /// <param name="args">The args.</param>
        /// <returns>The object that was returned by the invoked method.</returns>
        public object Invoke(Delegate method, object[] args)
        {
            IAsyncResult iResult = BeginInvoke(method, args);
            return EndInvoke(iResult);
        }
        #endregion Methods
    }
}
