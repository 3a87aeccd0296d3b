/*
 * Wraps a SynchronizationContext so that code written against ISynchronizeInvoke runs its
 * delegates on that context. Invoke runs the delegate inline when the caller is already under the
 * context; otherwise it sends the delegate and waits. BeginInvoke posts the delegate and returns a
 * BridgeAsyncResult, which the posted callback fills in and signals; EndInvoke waits for that
 * signal. Exceptions thrown by the delegate are caught on the context's thread and rethrown to the
 * caller.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Presents a <see cref="SynchronizationContext"/> as an <see cref="ISynchronizeInvoke"/>, so that
    /// timers and event raisers that expect a synchronizing object (a form, for instance) marshal their
    /// calls onto the thread of that context. Invoke sends (and waits), BeginInvoke posts.
    /// </summary>
    public class SynchronizeInvokeBridge : ISynchronizeInvoke
    {
        private readonly SynchronizationContext _context;

        public SynchronizeInvokeBridge(SynchronizationContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            _context = context;
        }

        /// <summary>
        /// True unless the caller already runs under the bridged context.
        /// </summary>
        public bool InvokeRequired
        {
            // This is a reference comparison, so a caller running under a different context object
            // gets true, even on the same thread.
            get { return SynchronizationContext.Current != _context; }
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            var result = new BridgeAsyncResult();
            // Post returns at once, so completion is known only through the returned result.
            _context.Post(state =>
            {
                try
                {
                    result.ReturnValue = method.DynamicInvoke(args);
                }
                catch (Exception ex)
                {
                    result.Error = ex;
                }
                // Complete runs only after ReturnValue or Error is stored, so a thread released by
                // the wait handle sees the outcome.
                result.Complete();
            }, null);
            return result;
        }

        public object EndInvoke(IAsyncResult asyncResult)
        {
            var result = (BridgeAsyncResult)asyncResult;
            // Blocks until the posted callback has run; the manual-reset event stays set, so a
            // later call returns at once.
            result.AsyncWaitHandle.WaitOne();
            // Exceptions from the target method arrive wrapped in TargetInvocationException,
            // because DynamicInvoke raises them that way.
            if (result.Error != null)
                throw result.Error;
            return result.ReturnValue;
        }

        public object Invoke(Delegate method, object[] args)
        {
            // Running inline skips the round trip through Send when the caller is already under
            // the context.
            if (!InvokeRequired)
                return method.DynamicInvoke(args);
            object returnValue = null;
            Exception error = null;
            // Send returns only after the callback has run, so the captured returnValue and error
            // are final here.
            _context.Send(state =>
            {
                try
                {
                    returnValue = method.DynamicInvoke(args);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }, null);
            if (error != null)
                throw error;
            return returnValue;
        }

        private class BridgeAsyncResult : IAsyncResult
        {
            private readonly ManualResetEvent _done = new ManualResetEvent(false);
            /// <summary>
            /// Volatile, so IsCompleted polled from another thread reads the latest write.
            /// </summary>
            private volatile bool _isCompleted;

            internal object ReturnValue { get; set; }
            internal Exception Error { get; set; }

            public object AsyncState { get { return null; } }
            public WaitHandle AsyncWaitHandle { get { return _done; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get { return _isCompleted; } }

            internal void Complete()
            {
                _isCompleted = true;
                _done.Set();
            }
        }
    }
}
