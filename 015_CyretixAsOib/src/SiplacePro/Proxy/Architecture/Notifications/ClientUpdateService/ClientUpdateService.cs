/*
 * Passes change notifications about folders, objects, aliases, identities, security and user text
 * on to subscribers of its public events, but only while the service is started. Every internal
 * Fire method follows one pattern. It checks the volatile started flag and that its own event has
 * subscribers. It then either raises the event directly on the calling thread, or wraps the raise
 * in a SendOrPostCallback and hands it to the owning session when the session reports that
 * callbacks must go through it. Before handing it over, the method captures the current log4net
 * context parameters so the handler runs under the same logging context. Start must be called
 * before any Fire call has an effect, Stop silences later calls, and exceptions raised while a
 * Fire method runs are logged and swallowed rather than returned to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Implements IDisposable and IProxy, but releases nothing and returns no proxy object; the
    /// real work is the event fan-out below. The Fire methods are internal, so only code in this
    /// assembly can raise events, while outside code can only subscribe.
    /// </summary>
    public class ClientUpdateService : IDisposable, IProxy
    {
        #region Private Members

        /// <summary>
        /// Owning session, set once in the constructor and possibly null. When it is null, or when
        /// its NeedSendOrPostCallback is false, every Fire method invokes handlers synchronously on
        /// the thread that called it.
        /// </summary>
        private readonly Session _session;
        /// <summary>
        /// Volatile so that a Start or Stop on one thread is seen by Fire methods on other threads
        /// without locking. It starts false, so every event is suppressed until Start runs.
        /// </summary>
        private volatile bool _started;

        #endregion

        #region Internal Properties

        /// <summary>
        /// The private setter leaves Start and Stop as the only writers; Fire methods read the flag
        /// through this getter, which performs the volatile read of the field.
        /// </summary>
        internal bool Started
        {
            get { return _started; }
            private set { _started = value; }
        }

        #endregion

        #region Constructors and Destructor Methods

        /// <summary>
        /// Internal, so instances are created only within the assembly. The session is stored as
        /// given with no null check; a null session simply forces the synchronous path in every
        /// Fire method.
        /// </summary>
        internal ClientUpdateService(Session session)
        {
            _session = session;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases nothing and leaves the started flag and all event subscriptions as they were,
        /// so a disposed instance that was started still raises events; Stop is what silences it.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only sets the flag and writes a debug log line; it does not contact the session or
        /// subscribe to anything, so repeated calls just leave the flag true.
        /// </summary>
        public void Start()
        {
            try
            {
                // Activate the callback service
                Started = true;
                Logger.DoLog("ClientUpdateService:Start() called.", Logger.LogLevel.Debug);
            }
            catch (Exception exception)
            {
                // Logs the full exception text, which includes the stack trace, and then rethrows
                // with a bare throw so the original stack is kept; unlike the Fire methods, Start
                // lets a failure reach its caller.
                Logger.DoLog("ClientUpdateService:Start() got exception: " + exception, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Clears the flag so that later Fire calls return without raising anything. Callbacks
        /// already handed to the session are not recalled, because the queued lambdas do not check
        /// the flag again when they run.
        /// </summary>
        public void Stop()
        {
            Started = false;
        }

        #endregion

        #region Internal Methods
        /// <summary>
        /// Template for every Fire method below. Example: after Start, with one AliasDeleted
        /// subscriber and NeedSendOrPostCallback true, a call captures the caller's log4net
        /// parameters, passes a callback to the session and returns; the handler later receives
        /// this and the same args. With NeedSendOrPostCallback false, the handler runs before this
        /// method returns. With Started false, nothing happens and nothing is logged.
        /// </summary>
        internal void FireAliasDeleted(AliasDeletedArgs args)
        {
            try
            {
                // Both tests are needed: the flag limits delivery to the window between Start and
                // Stop, and the null test avoids building a callback or invoking anything when
                // nobody has subscribed.
                if (Started && AliasDeleted != null)
                {
                    // The null test protects the property read. The session's flag alone decides
                    // whether handlers are handed to the session or run inline.
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        // Read on the firing thread before the callback is queued, because the
                        // thread that later runs the callback may carry a different logging
                        // context; the captured value travels with the closure.
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        // The callback's state argument is ignored. The closure captures this,
                        // args and parameters, and reads the AliasDeleted field only when it runs,
                        // so it uses the subscribers present at that moment, not the ones checked
                        // above.
                        SendOrPostCallback callback = a =>
                        {
                            // Applies the captured parameters for the length of the handler call;
                            // the using block disposes the scope when the handler returns or
                            // throws. The null-conditional Invoke skips the call if every handler
                            // was removed before the callback ran.
                            using (new Log4NetRuntimeContextScope(parameters))
                                AliasDeleted?.Invoke(this, args);
                        };
                        // The session decides how and on which thread the callback runs, and this
                        // method does not wait for it. An exception thrown later inside the
                        // handler falls outside this try block unless SendCallback runs the
                        // callback inline.
                        _session?.SendCallback(callback);
                    }
                    else
                        AliasDeleted(this, args);
                }
            }
            catch (Exception exception)
            {
                // Logs any exception raised while checking, queuing or invoking inline, so a
                // failing subscriber cannot break the code that reported the change. In a
                // multicast delegate, handlers after the one that threw are not called.
                Logger.DoLog("AliasDeleted callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same gate and dispatch as FireAliasDeleted, raising AliasMoved with this as sender. The
        /// args reference is passed on as is, so a handler that runs later through the session sees
        /// the instance the caller built.
        /// </summary>
        internal void FireAliasMoved(AliasMovedArgs args)
        {
            try
            {
                if (Started && AliasMoved != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                AliasMoved(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        AliasMoved(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("AliasMoved callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises AliasRenamed through the shared pattern. When the session needs marshalling, the
        /// call returns as soon as SendCallback does, so a caller must not assume the handler has
        /// already run.
        /// </summary>
        internal void FireAliasRenamed(AliasRenamedArgs args)
        {
            try
            {
                if (Started && AliasRenamed != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                AliasRenamed(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        AliasRenamed(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("AliasRenamed callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectBatchUpdated; the method name and the event name differ, so search for the
        /// event name when tracing subscribers. The started-flag and session rules are the same as
        /// for every other Fire method.
        /// </summary>
        internal void FireBatchObjectUpdate(ObjectBatchUpdatedArgs args)
        {
            try
            {
                if (Started && ObjectBatchUpdated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                ObjectBatchUpdated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        ObjectBatchUpdated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("ObjectBatchUpdated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises FolderCreated. The flag is read once per call, so if Stop runs on another thread
        /// between that check and the raise, the event is still delivered.
        /// </summary>
        internal void FireFolderCreated(FolderCreatedArgs args)
        {
            try
            {
                if (Started && FolderCreated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                FolderCreated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        FolderCreated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("FolderCreated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises FolderDeleted under the shared rules. The args are not checked here; a null value
        /// is passed to handlers as it is.
        /// </summary>
        internal void FireFolderDeleted(FolderDeletedArgs args)
        {
            try
            {
                if (Started && FolderDeleted != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                FolderDeleted(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        FolderDeleted(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("FolderDeleted callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises IdentityUpdated. When a handler fails in the inline path, the error-level log
        /// line begins with the event name, which identifies the failing notification in the logs.
        /// </summary>
        internal void FireIdentityUpdated(IdentityUpdatedArgs args)
        {
            try
            {
                if (Started && IdentityUpdated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                IdentityUpdated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        IdentityUpdated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("IdentityUpdated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises InvalidSecurity. Like every Fire method it returns void and reports nothing back,
        /// so the caller cannot tell whether a handler ran, was queued or failed.
        /// </summary>
        internal void FireInvalidSecurity(InvalidSecurityArgs args)
        {
            try
            {
                if (Started && InvalidSecurity != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                InvalidSecurity(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        InvalidSecurity(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("InvalidSecurity callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises NameChanged, although the method is named FireNameChange. Handlers receive this
        /// instance as sender, so one handler attached to several services can tell them apart.
        /// </summary>
        internal void FireNameChange(NameChangedArgs args)
        {
            try
            {
                if (Started && NameChanged != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                NameChanged(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        NameChanged(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("NameChanged callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectCreated. Trace: Started true, two subscribers, session null. The session
        /// test fails on its first operand, so both handlers run in subscription order on the
        /// calling thread before the method returns.
        /// </summary>
        internal void FireObjectCreated(ObjectCreatedArgs args)
        {
            try
            {
                if (Started && ObjectCreated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                ObjectCreated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        ObjectCreated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("ObjectCreated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectDeleted. When marshalling, the captured log4net parameters belong to the
        /// thread that reported the deletion, so log lines written by handlers carry that thread's
        /// context.
        /// </summary>
        internal void FireObjectDeleted(ObjectDeletedArgs args)
        {
            try
            {
                if (Started && ObjectDeleted != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                ObjectDeleted(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        ObjectDeleted(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("ObjectDeleted callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectRequiresReload. FireObjectsRequireReload below is a separate method with
        /// its own event and args type.
        /// </summary>
        internal void FireObjectRequiresReload(ObjectRequiresReloadArgs args)
        {
            try
            {
                if (Started && ObjectRequiresReload != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                ObjectRequiresReload(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        ObjectRequiresReload(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("ObjectRequiresReload callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectsReloaded. When the session queues callbacks, Fire calls made one after
        /// another reach SendCallback in that order, but SendCallback decides the order in which
        /// the handlers then run.
        /// </summary>
        internal void FireObjectsReloaded(ObjectsReloadedArgs args)
        {
            try
            {
                if (Started && ObjectsReloaded != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                ObjectsReloaded(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        ObjectsReloaded(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("ObjectsReloaded callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectsRequireReload. A subscriber attached only to ObjectRequiresReload does not
        /// receive these notifications, because each Fire method tests and raises only its own
        /// event.
        /// </summary>
        internal void FireObjectsRequireReload(ObjectsRequireReloadArgs args)
        {
            try
            {
                if (Started && ObjectsRequireReload != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                ObjectsRequireReload(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        ObjectsRequireReload(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("ObjectsRequireReload callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectUpdated. FireObjectUpdatedFast below raises a distinct event, so a
        /// subscriber that wants both kinds of update must attach to both.
        /// </summary>
        internal void FireObjectUpdated(ObjectUpdatedArgs args)
        {
            try
            {
                if (Started && ObjectUpdated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                ObjectUpdated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        ObjectUpdated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("ObjectUpdated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectUpdatedFast with no handling beyond FireObjectUpdated's: the same flag,
        /// session and logging-context rules apply.
        /// </summary>
        internal void FireObjectUpdatedFast(ObjectUpdatedFastArgs args)
        {
            try
            {
                if (Started && ObjectUpdatedFast != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                ObjectUpdatedFast(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        ObjectUpdatedFast(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("ObjectUpdatedFast callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// First of the Remote methods. Each raises its own Remote event and never the local one
        /// with the same base name, so local and remote subscribers stay separate even though the
        /// dispatch code is identical.
        /// </summary>
        internal void FireRemoteAliasDeleted(RemoteAliasDeletedArgs args)
        {
            try
            {
                if (Started && RemoteAliasDeleted != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteAliasDeleted(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteAliasDeleted(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteAliasDeleted callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteAliasMoved. If a handler throws while running inline, the exception is
        /// logged here and does not reach whoever reported the move.
        /// </summary>
        internal void FireRemoteAliasMoved(RemoteAliasMovedArgs args)
        {
            try
            {
                if (Started && RemoteAliasMoved != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteAliasMoved(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteAliasMoved(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteAliasMoved callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteAliasRenamed. The logging parameters are read and a lambda is allocated
        /// only when the event has subscribers and marshalling is needed; otherwise the call costs
        /// one flag read and one null test.
        /// </summary>
        internal void FireRemoteAliasRenamed(RemoteAliasRenamedArgs args)
        {
            try
            {
                if (Started && RemoteAliasRenamed != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteAliasRenamed(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteAliasRenamed(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteAliasRenamed callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteObjectBatchUpdated. It mirrors FireBatchObjectUpdate; only the event and
        /// args types differ.
        /// </summary>
        internal void FireRemoteBatchObjectUpdate(RemoteObjectBatchUpdatedArgs args)
        {
            try
            {
                if (Started && RemoteObjectBatchUpdated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteObjectBatchUpdated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteObjectBatchUpdated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteObjectBatchUpdated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteFolderDeleted. A null session falls back to inline invocation here too, so
        /// these notifications still reach handlers when no session was supplied.
        /// </summary>
        internal void FireRemoteDeleteFolder(RemoteFolderDeletedArgs args)
        {
            try
            {
                if (Started && RemoteFolderDeleted != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteFolderDeleted(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteFolderDeleted(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteFolderDeleted callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteInvalidSecurity. Because Started is checked first, notifications that
        /// arrive before Start are dropped, not buffered for later delivery.
        /// </summary>
        internal void FireRemoteInvalidSecurity(RemoteInvalidSecurityArgs args)
        {
            try
            {
                if (Started && RemoteInvalidSecurity != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteInvalidSecurity(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteInvalidSecurity(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteInvalidSecurity callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteNameChanged. Its error log text is built with string.Format instead of
        /// concatenation, which produces the same message.
        /// </summary>
        internal void FireRemoteNameChange(RemoteNameChangedArgs args)
        {
            try
            {
                if (Started && RemoteNameChanged != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteNameChanged(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteNameChanged(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog(string.Format("RemoteNameChanged callback got exception: {0}", exception), Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteFolderCreated. As in the other Fire methods, handlers see this service as
        /// sender, not the session that may run the callback.
        /// </summary>
        internal void FireRemoteNewFolder(RemoteFolderCreatedArgs args)
        {
            try
            {
                if (Started && RemoteFolderCreated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteFolderCreated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteFolderCreated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteFolderCreated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteObjectCreated. The parameter's type is RemoteObjectCreated rather than a
        /// type ending in Args as in the other Fire methods, and it is passed to handlers as is.
        /// </summary>
        internal void FireRemoteNewObject(RemoteObjectCreated args)
        {
            try
            {
                if (Started && RemoteObjectCreated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteObjectCreated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteObjectCreated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteObjectCreated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteObjectDeleted. Trace: Started true, no subscribers. The first condition
        /// passes and the second fails, so the method returns without touching the session or the
        /// logging context.
        /// </summary>
        internal void FireRemoteObjectDeleted(RemoteObjectDeletedArgs args)
        {
            try
            {
                if (Started && RemoteObjectDeleted != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteObjectDeleted(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteObjectDeleted(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteObjectDeleted callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteFolderUpdated. An exception thrown by the session's SendCallback itself is
        /// also caught and logged here, since that call sits inside the try block.
        /// </summary>
        internal void FireRemoteUpdateFolder(RemoteFolderUpdatedArgs args)
        {
            try
            {
                if (Started && RemoteFolderUpdated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteFolderUpdated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteFolderUpdated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteFolderUpdated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteObjectUpdated. Each call builds a fresh closure over its own args, so two
        /// rapid updates produce two independent callbacks that share no state.
        /// </summary>
        internal void FireRemoteUpdateObject(RemoteObjectUpdatedArgs args)
        {
            try
            {
                if (Started && RemoteObjectUpdated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteObjectUpdated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteObjectUpdated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteObjectUpdated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteUserTextChanged. It mirrors FireUserTextChanged at the end of this class;
        /// only the event and args types differ.
        /// </summary>
        internal void FireRemoteUserTextChanged(RemoteUserTextChangedArgs args)
        {
            try
            {
                if (Started && RemoteUserTextChanged != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                RemoteUserTextChanged(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        RemoteUserTextChanged(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("RemoteUserTextChanged callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises FolderUpdated. FireUpdateFolderSecurity below raises the separate
        /// FolderSecurityUpdated event.
        /// </summary>
        internal void FireUpdateFolder(FolderUpdatedArgs args)
        {
            try
            {
                if (Started && FolderUpdated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                FolderUpdated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        FolderUpdated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("FolderUpdated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises FolderSecurityUpdated. A handler subscribed only to FolderUpdated is not notified
        /// by this method.
        /// </summary>
        internal void FireUpdateFolderSecurity(FolderSecurityUpdatedArgs args)
        {
            try
            {
                if (Started && FolderSecurityUpdated != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                FolderSecurityUpdated(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        FolderSecurityUpdated(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("FolderSecurityUpdated callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises UserTextChanged under the same rules as every other Fire method: it is gated by
        /// Started and a subscriber check, goes through the session when the session asks for that,
        /// and logs exceptions at error level.
        /// </summary>
        internal void FireUserTextChanged(UserTextChangedArgs args)
        {
            try
            {
                if (Started && UserTextChanged != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        ContextParameters parameters = Log4NetRuntimeContextScope.CurrentParameters;
                        SendOrPostCallback callback = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                UserTextChanged(this, args);
                        };
                        _session?.SendCallback(callback);
                    }
                    else
                        UserTextChanged(this, args);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("UserTextChanged callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event that occurs when the folder is created
        /// </summary>
        public event FolderCreatedEvent FolderCreated;
        /// <summary>
        /// Event that occurs when the folder is deleted.
        /// </summary>
        public event FolderDeletedEvent FolderDeleted;
        /// <summary>
        /// Event that occurs when the folder has been updated
        /// </summary>
        public event FolderUpdateEvent FolderUpdated;
        /// <summary>
        /// Event that occurs when the folder security has been updated
        /// </summary>
        public event FolderSecurityUpdatedEvent FolderSecurityUpdated;
        /// <summary>
        /// Event that occurs when the object is created
        /// </summary>
        public event ObjectCreatedEvent ObjectCreated;
        /// <summary>
        /// Event that occurs when the object is deleted
        /// </summary>
        public event ObjectDeletedEvent ObjectDeleted;
        /// <summary>
        /// Event that occurs when the object is updated
        /// </summary>
        public event ObjectUpdatedEvent ObjectUpdated;
        /// <summary>
        /// Event that occurs when the identity security is updated
        /// </summary>
        public event InvalidSecurityEvent InvalidSecurity;
        /// <summary>
        /// Event triggered when there is a batch object update
        /// </summary>
        public event ObjectBatchUpdatedEvent ObjectBatchUpdated;
        /// <summary>
        /// Event triggered when the user text is changed
        /// </summary>
        public event UserTextChangedEvent UserTextChanged;
        /// <summary>
        /// Event triggered when the identity alias has updated
        /// </summary>
        public event IdentityUpdatedEvent IdentityUpdated;
        /// <summary>
        /// Event occurs when the alias has been deleted
        /// </summary>
        public event AliasDeletedEvent AliasDeleted;
        /// <summary>
        /// Event occurs when the alias has been renamed
        /// </summary>
        public event AliasRenamedEvent AliasRenamed;
        /// <summary>
        /// Event occurs when the alias has been moved to another folder
        /// </summary>
        public event AliasMovedEvent AliasMoved;
        /// <summary>
        /// Event triggered when an object has been updated in fast mode
        /// </summary>
        public event ObjectUpdatedFastEvent ObjectUpdatedFast;
        /// <summary>
        /// Event that occurs when the remote folder is created
        /// </summary>
        public event RemoteFolderCreatedEvent RemoteFolderCreated;
        /// <summary>
        /// Event that occurs when the remote folder has been updated
        /// </summary>
        public event RemoteFolderUpdateEvent RemoteFolderUpdated;
        /// <summary>
        /// Event that occurs when the remote folder is deleted.
        /// </summary>
        public event RemoteFolderDeletedEvent RemoteFolderDeleted;
        /// <summary>
        /// Event that occurs when the remote object is created
        /// </summary>
        public event RemoteObjectCreatedEvent RemoteObjectCreated;
        /// <summary>
        /// Event that occurs when the remote object is deleted
        /// </summary>
        public event RemoteObjectDeletedEvent RemoteObjectDeleted;
        /// <summary>
        /// Event that occurs when the remote object is updated
        /// </summary>
        public event RemoteObjectUpdatedEvent RemoteObjectUpdated;
        /// <summary>
        /// Event triggered when there is a remote batch object update
        /// </summary>
        public event RemoteObjectBatchUpdatedEvent RemoteObjectBatchUpdated;
        /// <summary>
        /// Event triggered when the remote user text is changed
        /// </summary>
        public event RemoteUserTextChangedEvent RemoteUserTextChanged;
        /// <summary>
        /// Event triggered when the object requires reload
        /// </summary>
        public event ObjectRequiresReloadEvent ObjectRequiresReload;
        /// <summary>
        /// Event that occurs when the remote identity security is updated
        /// </summary>
        public event RemoteInvalidSecurityEvent RemoteInvalidSecurity;
        /// <summary>
        /// Event triggered when multiple object require a reload
        /// </summary>
        public event ObjectsRequireReloadEvent ObjectsRequireReload;
        /// <summary>
        /// Event that occurs when the object name has changed
        /// </summary>
        public event NameChangedEvent NameChanged;
        /// <summary>
        /// Event that occurs when the remote object name has changed
        /// </summary>
        public event RemoteNameChangedEvent RemoteNameChanged;
        /// <summary>
        /// Event occurs when the remote alias has been deleted
        /// </summary>
        public event RemoteAliasDeletedEvent RemoteAliasDeleted;
        /// <summary>
        /// Event occurs when the remote alias has been renamed
        /// </summary>
        public event RemoteAliasRenamedEvent RemoteAliasRenamed;
        /// <summary>
        /// Event occurs when the remote alias has been moved to another folder
        /// </summary>
        public event RemoteAliasMovedEvent RemoteAliasMoved;
        /// <summary>
        /// Event triggered when objects have been reloaded (this event spans multiple objects)
        /// </summary>
        public event ObjectsReloadedEvent ObjectsReloaded;
        #endregion

        #region IProxy Members

        /// <summary>
        /// Explicit IProxy implementation that always returns null. Code that reaches this service
        /// through IProxy receives no proxy object and must handle a null result.
        /// </summary>
        object IProxy.GetProxy()
        {
            return null;
        }

        #endregion
    }
}
