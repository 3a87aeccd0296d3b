/*
 * Fans out folder, object, alias, name, security and reload notifications to subscribers through
 * 32 public events, and each event has its own internal Fire method. A Fire method does nothing
 * unless Start has run and Stop has not run since. It also does nothing when its event has no
 * subscribers. When the owning session is present and reports NeedSendOrPostCallback, the handlers
 * are wrapped in a SendOrPostCallback and passed to the session's SendCallback; otherwise they run
 * synchronously on the thread that called the Fire method. Exceptions caught inside a Fire method
 * are logged at error level and swallowed, so the caller never sees them.
 */
using System;
using System.Threading;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// The constructor is internal, so only code in this assembly can create this class or raise
    /// its events. Outside code can subscribe, call Start and Stop, and Dispose; GetProxy on the
    /// IProxy side returns null.
    /// </summary>
    public class ClientUpdateService : IDisposable, IProxy
    {
        /// <summary>
        /// Gate read by every Fire method through Started. It is false after construction and after
        /// Stop, and true only after Start, so events raised before Start are dropped rather than
        /// queued.
        /// </summary>
        bool _bStarted;
        /// <summary>
        /// Session that decides whether handlers are marshalled through SendCallback. The
        /// constructor sets it and Dispose clears it; once it is null, every Fire method falls back
        /// to direct invocation.
        /// </summary>
        Session _session;

        #region Events
        /// <summary>
        /// Subscribers attach here. Each event is raised only by the Fire method of the matching
        /// name below, with this instance as sender and the caller's args variable passed straight
        /// through.
        /// </summary>
        public event FolderCreatedEvent FolderCreated;
        public event FolderDeletedEvent FolderDeleted;
        public event FolderUpdateEvent FolderUpdated;
        public event FolderSecurityUpdatedEvent FolderSecurityUpdated;

        public event ObjectCreatedEvent ObjectCreated;
        public event ObjectDeletedEvent ObjectDeleted;
        public event ObjectUpdatedEvent ObjectUpdated;

        public event InvalidSecurityEvent InvalidSecurity;

        public event ObjectBatchUpdatedEvent ObjectBatchUpdated;

        public event UserTextChangedEvent UserTextChanged;
        public event IdentityUpdatedEvent IdentityUpdated;
        public event AliasDeletedEvent AliasDeleted;
        public event AliasRenamedEvent AliasRenamed;
        public event AliasMovedEvent AliasMoved;
        public event ObjectUpdatedFastEvent ObjectUpdatedFast;

        /// <summary>
        /// The Remote-prefixed events have their own Fire methods and argument types, but they go
        /// through the same Started, subscriber and session checks as the local ones.
        /// </summary>
        public event RemoteFolderCreatedEvent RemoteFolderCreated;
        public event RemoteFolderUpdateEvent RemoteFolderUpdated;
        public event RemoteFolderDeletedEvent RemoteFolderDeleted;

        public event RemoteObjectCreatedEvent RemoteObjectCreated;
        public event RemoteObjectDeletedEvent RemoteObjectDeleted;
        public event RemoteObjectUpdatedEvent RemoteObjectUpdated;

        public event RemoteObjectBatchUpdatedEvent RemoteObjectBatchUpdated;
        public event RemoteUserTextChangedEvent RemoteUserTextChanged;
        /// <summary>
        /// ObjectRequiresReload and ObjectsRequireReload are separate events with separate argument
        /// types; raising one does not raise the other.
        /// </summary>
        public event ObjectRequiresReloadEvent ObjectRequiresReload;
        public event RemoteInvalidSecurityEvent RemoteInvalidSecurity;

        public event ObjectsRequireReloadEvent ObjectsRequireReload;
        public event NameChangedEvent NameChanged;
        public event RemoteNameChangedEvent RemoteNameChanged;
        public event RemoteAliasDeletedEvent RemoteAliasDeleted;
        public event RemoteAliasRenamedEvent RemoteAliasRenamed;
        public event RemoteAliasMovedEvent RemoteAliasMoved;
        public event ObjectsReloadedEvent ObjectsReloaded;
        #endregion

        /// <summary>
        /// Internal read-only view of _bStarted. There is no setter, so Start and Stop are the only
        /// ways to change it.
        /// </summary>
        internal bool Started
        {
            get
            {
                return _bStarted;
            }
        }

        /// <summary>
        /// Does not start the service: _bStarted stays false until Start is called, so
        /// notifications fired between construction and Start are discarded. A null session is
        /// accepted, and it means handlers always run on the firing thread.
        /// </summary>
        internal ClientUpdateService(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Only sets the gate and logs at debug level; it does not replay anything dropped earlier.
        /// Calling it twice just sets the flag to true again. The catch logs and rethrows, so any
        /// exception raised inside the try still reaches the caller.
        /// </summary>
        public void Start()
        {
            try
            {
                _bStarted = true;

                Logger.DoLog("ClientUpdateService:Start() called.", Logger.LogLevel.Debug);
            }
            catch (Exception exc)
            {
                Logger.DoLog("ClientUpdateService:Start() got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Public entry that closes the gate, so Fire methods entered afterwards drop their
        /// notifications. A callback already handed to SendCallback before Stop does not check
        /// Started again and still invokes its handlers.
        /// </summary>
        public void Stop()
        {
            Stop(true);
        }

        /// <summary>
        /// The bCheckDisposed argument is not read. The method only clears the flag and leaves
        /// _session and the subscriber lists untouched, so a later Start reopens the gate with the
        /// same subscribers.
        /// </summary>
        private void Stop(bool bCheckDisposed)
        {
            _bStarted = false;
        }

        /// <summary>
        /// Raises FolderDeleted. Its body is the template repeated by every Fire method below,
        /// which differ only in the event, the args type and the log label.
        /// </summary>
        internal void FireFolderDeleted(FolderDeletedArgs args)
        {
            try
            {
                // Gate check comes first: when the service is not started the method returns
                // without touching subscribers or the session.
                if (this.Started)
                {
                    // A null event field means nobody is subscribed. Skipping here avoids a
                    // NullReferenceException on the direct call and avoids handing an empty
                    // callback to the session.
                    if (FolderDeleted != null)
                    {
                        // Marshalling is decided per call from the session's current
                        // NeedSendOrPostCallback value. If that value changes, the same service
                        // delivers on the caller's thread one moment and through SendCallback the
                        // next.
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            // The state parameter is ignored; this and args reach the handlers
                            // through the closure instead.
                            SendOrPostCallback cb = delegate(object state)
                            {
                                // The event field is read when the callback runs, not when it is
                                // created, so the handlers subscribed at that later moment are the
                                // ones invoked.
                                FolderDeleted(this, args);
                            };
                            // The null-conditional re-reads _session, so if Dispose cleared it
                            // after the check above, the call is skipped and this notification is
                            // not delivered. The surrounding catch covers only exceptions that
                            // surface during this call; it does not see handlers the session runs
                            // after SendCallback returns.
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            // Direct path: all handlers run synchronously in subscription order on
                            // the calling thread. If one throws, the remaining handlers in the
                            // chain are not invoked and the exception goes to the catch below.
                            FolderDeleted(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The full exception text is logged and the exception is swallowed, so the code
                // that fired the notification continues normally.
                Logger.DoLog("FolderDeleted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectDeleted. Example: after Start, with one subscriber and a session whose
        /// NeedSendOrPostCallback is false, the handler runs and finishes before this method
        /// returns.
        /// </summary>
        internal void FireObjectDeleted(ObjectDeletedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (ObjectDeleted != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                ObjectDeleted(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            ObjectDeleted(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ObjectDeleted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises FolderCreated. When Started is false, before Start or after Stop, the args are
        /// dropped even if subscribers exist, and nothing is logged.
        /// </summary>
        internal void FireFolderCreated(FolderCreatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (FolderCreated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                FolderCreated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            FolderCreated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FolderCreated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises NameChanged with NameChangedArgs. It is separate from FireRemoteNameChange, which
        /// raises RemoteNameChanged, so subscribers to one do not see notifications sent to the
        /// other.
        /// </summary>
        internal void FireNameChange(NameChangedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (NameChanged != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                NameChanged(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            NameChanged(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("NameChanged callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectCreated. If a session is present and NeedSendOrPostCallback is true, the
        /// notification goes to SendCallback, and this method may return before any handler has
        /// run.
        /// </summary>
        internal void FireObjectCreated(ObjectCreatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (ObjectCreated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                ObjectCreated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            ObjectCreated(this, args);
                        }
                    }
                }             
            }
            catch (Exception exc)
            {
                Logger.DoLog("ObjectCreated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises FolderUpdated with FolderUpdatedArgs. The sender handlers receive is always this
        /// service instance, not the session.
        /// </summary>
        internal void FireUpdateFolder(FolderUpdatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (FolderUpdated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                FolderUpdated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            FolderUpdated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FolderUpdated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises FolderSecurityUpdated, which is distinct from FolderUpdated; a caller that wants
        /// subscribers of both to hear about a change must call both Fire methods.
        /// </summary>
        internal void FireUpdateFolderSecurity(FolderSecurityUpdatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (FolderSecurityUpdated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                FolderSecurityUpdated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            FolderSecurityUpdated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FolderSecurityUpdated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises InvalidSecurity. If a handler throws on the direct path, the exception is logged
        /// under the InvalidSecurity label and the caller sees no exception.
        /// </summary>
        internal void FireInvalidSecurity(InvalidSecurityArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (InvalidSecurity != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                InvalidSecurity(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            InvalidSecurity(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("InvalidSecurity callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectBatchUpdated once per call with a single ObjectBatchUpdatedArgs value. This
        /// method does not split the batch into individual ObjectUpdated notifications.
        /// </summary>
        internal void FireBatchObjectUpdate(ObjectBatchUpdatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (ObjectBatchUpdated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                ObjectBatchUpdated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            ObjectBatchUpdated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ObjectBatchUpdated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises IdentityUpdated. After Dispose, while still started, the null _session fails the
        /// marshalling check, so handlers run directly on the calling thread.
        /// </summary>
        internal void FireIdentityUpdated(IdentityUpdatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (IdentityUpdated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                IdentityUpdated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            IdentityUpdated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("IdentityUpdated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectUpdatedFast, a separate event from ObjectUpdated that uses the same
        /// Started, subscriber and session checks and the same delivery paths as FireObjectUpdated.
        /// </summary>
        internal void FireObjectUpdatedFast(ObjectUpdatedFastArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (ObjectUpdatedFast != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                ObjectUpdatedFast(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            ObjectUpdatedFast(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ObjectUpdatedFast callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectUpdated. When the session marshals, args travel only through the closure;
        /// the SendOrPostCallback state argument stays unused.
        /// </summary>
        internal void FireObjectUpdated(ObjectUpdatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (ObjectUpdated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                ObjectUpdated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            ObjectUpdated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ObjectUpdated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises UserTextChanged. The RemoteUserTextChanged event has its own method,
        /// FireRemoteUserTextChanged, so subscribers here receive only what this method is called
        /// with.
        /// </summary>
        internal void FireUserTextChanged(UserTextChangedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (UserTextChanged != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                UserTextChanged(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            UserTextChanged(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserTextChanged callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises AliasDeleted with AliasDeletedArgs through the same gate, subscriber check and
        /// session choice as the methods above.
        /// </summary>
        internal void FireAliasDeleted(AliasDeletedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (AliasDeleted != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                // The event field is read again when the callback runs, and the
                                // null-conditional Invoke makes an empty subscriber list at that
                                // moment a no-op.
                                AliasDeleted?.Invoke(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            AliasDeleted(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("AliasDeleted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises AliasRenamed. Example: service started, two subscribers, session null; both
        /// handlers run in subscription order before this method returns.
        /// </summary>
        internal void FireAliasRenamed(AliasRenamedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (AliasRenamed != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                AliasRenamed(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            AliasRenamed(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("AliasRenamed callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises AliasMoved. An exception from SendCallback itself is also caught and logged under
        /// the AliasMoved label, because the call sits inside the same try.
        /// </summary>
        internal void FireAliasMoved(AliasMovedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (AliasMoved != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                AliasMoved(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            AliasMoved(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("AliasMoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteFolderCreated. The method is named FireRemoteNewFolder, while the event,
        /// the args type and the log label use RemoteFolderCreated.
        /// </summary>
        internal void FireRemoteNewFolder(RemoteFolderCreatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteFolderCreated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteFolderCreated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteFolderCreated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteFolderCreated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteFolderDeleted with RemoteFolderDeletedArgs. Local deletions go through
        /// FireFolderDeleted and the FolderDeleted event instead.
        /// </summary>
        internal void FireRemoteDeleteFolder(RemoteFolderDeletedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteFolderDeleted != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteFolderDeleted(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteFolderDeleted(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteFolderDeleted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteFolderUpdated. Together with the remote create and delete methods, it forms
        /// the three remote folder notifications; FolderSecurityUpdated has no remote counterpart
        /// in this class.
        /// </summary>
        internal void FireRemoteUpdateFolder(RemoteFolderUpdatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteFolderUpdated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteFolderUpdated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteFolderUpdated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteFolderUpdated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteNameChanged. The Started gate is read once at entry, so a Stop on another
        /// thread after that check does not cancel a delivery already under way.
        /// </summary>
        internal void FireRemoteNameChange(RemoteNameChangedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteNameChanged != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteNameChanged(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteNameChanged(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteNameChanged callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteInvalidSecurity with RemoteInvalidSecurityArgs. Nothing is returned to the
        /// caller, so a notification dropped for lack of subscribers looks the same to it as one
        /// that was delivered.
        /// </summary>
        internal void FireRemoteInvalidSecurity(RemoteInvalidSecurityArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteInvalidSecurity != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteInvalidSecurity(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteInvalidSecurity(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteInvalidSecurity callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteObjectBatchUpdated. Handlers of the local ObjectBatchUpdated event are not
        /// called for remote batches.
        /// </summary>
        internal void FireRemoteBatchObjectUpdate(RemoteObjectBatchUpdatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteObjectBatchUpdated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteObjectBatchUpdated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteObjectBatchUpdated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteObjectBatchUpdated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteObjectDeleted. On the marshalled path the notification is handed off once
        /// per call, and all subscribers run from that one callback.
        /// </summary>
        internal void FireRemoteObjectDeleted(RemoteObjectDeletedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteObjectDeleted != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteObjectDeleted(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteObjectDeleted(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteObjectDeleted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteObjectCreated. The parameter's type is also named RemoteObjectCreated, and
        /// the this. prefix in the body names the event member explicitly.
        /// </summary>
        internal void FireRemoteNewObject(RemoteObjectCreated args)
        {
            try
            {
                if (this.Started)
                {
                    if (this.RemoteObjectCreated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                this.RemoteObjectCreated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            this.RemoteObjectCreated(this, args);
                        }
                    }
                }                
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteObjectCreated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteObjectUpdated. Example: Stop was called and then a remote update arrives;
        /// Started is false, so the handlers are skipped and no log entry is written.
        /// </summary>
        internal void FireRemoteUpdateObject(RemoteObjectUpdatedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteObjectUpdated != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteObjectUpdated(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteObjectUpdated(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteObjectUpdated callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteUserTextChanged. Delivery follows the session's NeedSendOrPostCallback
        /// value at the time of this call, not at the time a handler subscribed.
        /// </summary>
        internal void FireRemoteUserTextChanged(RemoteUserTextChangedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteUserTextChanged != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteUserTextChanged(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteUserTextChanged(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteUserTextChanged callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectRequiresReload for a single ObjectRequiresReloadArgs value. This class only
        /// forwards the notification and performs no reload itself.
        /// </summary>
        internal void FireObjectRequiresReload(ObjectRequiresReloadArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (ObjectRequiresReload != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                ObjectRequiresReload(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            ObjectRequiresReload(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ObjectRequiresReload callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectsRequireReload, which has its own args type. Neither reload-request method
        /// raises ObjectsReloaded, which has its own Fire method.
        /// </summary>
        internal void FireObjectsRequireReload(ObjectsRequireReloadArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (ObjectsRequireReload != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                ObjectsRequireReload(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            ObjectsRequireReload(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ObjectsRequireReload callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises ObjectsReloaded. Nothing here links it to the reload-request methods, so the
        /// calling code decides when to fire it.
        /// </summary>
        internal void FireObjectsReloaded(ObjectsReloadedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (ObjectsReloaded != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                ObjectsReloaded(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            ObjectsReloaded(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ObjectsReloaded callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteAliasDeleted. Both its posted and its direct path invoke the event field
        /// without a null-conditional, relying on the check above.
        /// </summary>
        internal void FireRemoteAliasDeleted(RemoteAliasDeletedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteAliasDeleted != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteAliasDeleted(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteAliasDeleted(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteAliasDeleted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteAliasRenamed. Exceptions are logged under the RemoteAliasRenamed label,
        /// which is how a log entry maps back to this method.
        /// </summary>
        internal void FireRemoteAliasRenamed(RemoteAliasRenamedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteAliasRenamed != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteAliasRenamed(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteAliasRenamed(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteAliasRenamed callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises RemoteAliasMoved. Like the others it catches Exception broadly, so an exception
        /// of any type from a direct handler is logged and swallowed.
        /// </summary>
        internal void FireRemoteAliasMoved(RemoteAliasMovedArgs args)
        {
            try
            {
                if (this.Started)
                {
                    if (RemoteAliasMoved != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback cb = delegate(object state)
                            {
                                RemoteAliasMoved(this, args);
                            };
                            _session?.SendCallback(cb);
                        }
                        else
                        {
                            RemoteAliasMoved(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("RemoteAliasMoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Only drops the session reference; it neither stops the service nor clears subscribers.
        /// Fire methods still deliver afterwards if the service is started, and they now always run
        /// handlers on the calling thread. Calling it twice just assigns null again.
        /// </summary>
        public void Dispose()
        {
            _session = null;
        }

        #endregion

        #region IProxy Members

        /// <summary>
        /// Explicit IProxy implementation that can be reached only through an IProxy reference. It
        /// always returns null, so callers get no proxy object from it.
        /// </summary>
        object IProxy.GetProxy()
        {
            return null;
        }

        #endregion
    }



}
