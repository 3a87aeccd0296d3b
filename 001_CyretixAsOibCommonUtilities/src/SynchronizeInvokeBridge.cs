using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Presents a <see cref="SynchronizationContext"/> as an <see cref="ISynchronizeInvoke"/>, so that
    /// timers and events can be marshalled into the thread that created a session: Invoke sends the
    /// call to the context and waits for it, BeginInvoke posts it.
    /// </summary>
    public class SynchronizeInvokeBridge : ISynchronizeInvoke
    {
        #region members

        private readonly SynchronizationContext m_Context;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizeInvokeBridge"/> class.
        /// </summary>
        /// <param name="context">The context the calls are marshalled to.</param>
        public SynchronizeInvokeBridge(SynchronizationContext context)
        {
            m_Context = context;
        }

        /// <summary>
        /// True unless the calling thread runs in the bridged context.
        /// </summary>
        public bool InvokeRequired
        {
            get { return SynchronizationContext.Current != m_Context; }
        }

        /// <summary>
        /// Posts the call to the context; the result is taken with <see cref="EndInvoke"/>.
        /// </summary>
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            var completion = new TaskCompletionSource<object>();
            m_Context.Post(state =>
            {
                try
                {
                    completion.SetResult(method.DynamicInvoke(args));
                }
                catch (TargetInvocationException ex)
                {
                    completion.SetException(ex.InnerException);
                }
                catch (Exception ex)
                {
                    completion.SetException(ex);
                }
            }, null);
            return completion.Task;
        }

        /// <summary>
        /// Waits for a call posted by <see cref="BeginInvoke"/> and returns its result, or throws
        /// the exception the call threw.
        /// </summary>
        public object EndInvoke(IAsyncResult result)
        {
            var task = (Task<object>)result;
            try
            {
                return task.Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Sends the call to the context, waits for it and returns its result.
        /// </summary>
        public object Invoke(Delegate method, object[] args)
        {
            object result = null;
            Exception exception = null;
            m_Context.Send(state =>
            {
                try
                {
                    result = method.DynamicInvoke(args);
                }
                catch (TargetInvocationException ex)
                {
                    exception = ex.InnerException;
                }
            }, null);
            if (exception != null)
            {
                throw exception;
            }
            return result;
        }
    }
}
