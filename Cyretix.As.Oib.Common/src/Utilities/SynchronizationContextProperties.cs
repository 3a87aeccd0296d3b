using System;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Specifies the properties of a SynchronizationContext.
    /// </summary>
    [Flags]
    public enum SynchronizationContextProperties
    {
        /// <summary>
        /// Specifies no special properties.
        /// </summary>
        None = 0x00000000,

        /// <summary>
        /// Specifies that pumping only occur when the thread is currently within a
        /// SynchronizationSyncContext.Wait method.
        /// </summary>
        NonReentrantPost = 0x00000001,

        /// <summary>
        /// Specifies that pumping only occur when the thread is currently within a
        /// SynchronizationSyncContext.Wait method.
        /// </summary>
        NonReentrantSend = 0x00000002,

        /// <summary>
        /// Specifies that SynchronizationSyncContext Send, Post, Wait, or WaitAll can run at any
        /// time on any thread.
        /// </summary>
        Synchronized = 0x00000004,

        /// <summary>
        /// Specifies that SynchronizationSyncContext Send, Post, Wait, or WaitAll can run at any
        /// time on any thread.
        /// </summary>
        Sequential = 0x00000008,

        /// <summary>
        /// Specifies that only one thread can dispatch methods.
        /// </summary>
        SpecificAssociatedThread = 0x00000010,

        /// <summary>
        /// Specifies the combination of all properties.
        /// </summary>
        Standard = (NonReentrantPost | NonReentrantSend | Synchronized | Sequential | SpecificAssociatedThread)
    }
}
