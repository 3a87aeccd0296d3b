namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using System.Threading;

    /// <summary>
    /// Provides notifications that a client needs to update due to changes on the server. All events are optional to handle.
    /// Events are only raised after the service has been started; if the session requires it, handlers are invoked
    /// through the session's callback mechanism.
    /// </summary>
    public class ClientUpdateService : IProxy, IDisposable
    {
        private readonly Session _session;

        /// <summary>
        /// Volatile because Start and Stop may run on a different thread from the Fire methods.
        /// Without it, a firing thread could keep reading a stale value and raise events after Stop
        /// or skip them after Start.
        /// </summary>
        private volatile bool _started;

        #region Constructor

        /// <summary>
        /// Constructor; assigns the session.
        /// </summary>
        internal ClientUpdateService(Session session)
        {
            // The session may be null. Every Fire method then invokes handlers directly on the
            // calling thread instead of going through the session.
            this._session = session;
        }

        #endregion Constructor

        #region Desctructor

        /// <summary>
        /// Dispose the object
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region Implement IProxy
        /// <summary>
        /// Whether the proxy has been started; events are only raised while started.
        /// </summary>
        internal bool Started
        {
            get
            {
                // Every Fire method reads this once per event. Events raised while it is false are
                // dropped, not queued, so nothing is replayed after a later Start.
                return this._started;
            }
            private set
            {
                this._started = value;
            }
        }

        /// <summary>
        /// The start up function for the proxy
        /// </summary>
        public void Start()
        {
            try
            {
                // The flag is set before logging. If logging throws, the exception is rethrown but
                // the service stays started.
                this.Started = true;

                Logger.DoLog("ClientUpdateService:Start() called.", Logger.LogLevel.Debug);
            }
            catch (Exception ex1)
            {
                Logger.DoLog("ClientUpdateService:Start() got exception: " + ex1, Logger.LogLevel.Error);
                // A bare throw keeps the original stack trace for the caller after the failure is
                // logged.
                throw;
            }
        }

        /// <summary>
        /// The stop function for the proxy
        /// </summary>
        public void Stop()
        {
            // This only gates events that have not yet passed the Started check. A callback
            // already handed to the session is not recalled by clearing the flag.
            this.Started = false;
        }

        /// <summary>
        /// The implementation of IProxy
        /// </summary>
        /// <returns>null</returns>
        object IProxy.GetProxy()
        {
            // Callers of IProxy.GetProxy on this service always get null and must not rely on a
            // proxy object.
            return null;
        }
        #endregion Implement IProxy

        #region Define Event

        /// <summary>
        /// This is fired whenever a folder has been created.
        /// </summary>
        public event FolderCreatedEvent FolderCreated;

        /// <summary>
        /// This is fired whenever a folder has been deleted.
        /// </summary>
        public event FolderDeletedEvent FolderDeleted;

        /// <summary>
        /// This is fired whenever a folder has been updated.
        /// </summary>
        public event FolderUpdateEvent FolderUpdated;

        /// <summary>
        /// This is fired whenever the security of a folder has been updated.
        /// </summary>
        public event FolderSecurityUpdatedEvent FolderSecurityUpdated;

        /// <summary>
        /// This is fired whenever an object has been created.
        /// </summary>
        public event ObjectCreatedEvent ObjectCreated;

        /// <summary>
        /// This is fired whenever an object has been deleted.
        /// </summary>
        public event ObjectDeletedEvent ObjectDeleted;

        /// <summary>
        /// This is fired whenever an object has been updated.
        /// </summary>
        public event ObjectUpdatedEvent ObjectUpdated;

        /// <summary>
        /// Fired when security is invalid.
        /// </summary>
        public event InvalidSecurityEvent InvalidSecurity;

        /// <summary>
        /// Fired when multiple objects are updated at once.
        /// </summary>
        public event ObjectBatchUpdatedEvent ObjectBatchUpdated;

        /// <summary>
        /// Fired if the Siplace Pro server has user text updated.
        /// </summary>
        public event UserTextChangedEvent UserTextChanged;

        /// <summary>
        /// Fired when identities are updated.
        /// </summary>
        public event IdentityUpdatedEvent IdentityUpdated;

        /// <summary>
        /// Fired when an alias is deleted.
        /// </summary>
        public event AliasDeletedEvent AliasDeleted;

        /// <summary>
        /// Fired when an alias is renamed.
        /// </summary>
        public event AliasRenamedEvent AliasRenamed;

        /// <summary>
        /// Fired when an alias is moved.
        /// </summary>
        public event AliasMovedEvent AliasMoved;

        /// <summary>
        /// Fired when an object has been updated (fast update).
        /// </summary>
        public event ObjectUpdatedFastEvent ObjectUpdatedFast;

        /// <summary>
        /// Fired when a remote folder is created.
        /// </summary>
        public event RemoteFolderCreatedEvent RemoteFolderCreated;

        /// <summary>
        /// Fired when a remote folder is updated.
        /// </summary>
        public event RemoteFolderUpdateEvent RemoteFolderUpdated;

        /// <summary>
        /// Fired when a remote folder is deleted.
        /// </summary>
        public event RemoteFolderDeletedEvent RemoteFolderDeleted;

        /// <summary>
        /// Fired when a remote object is created.
        /// </summary>
        public event RemoteObjectCreatedEvent RemoteObjectCreated;

        /// <summary>
        /// Fired when a remote object is deleted.
        /// </summary>
        public event RemoteObjectDeletedEvent RemoteObjectDeleted;

        /// <summary>
        /// Fired when a remote object is updated.
        /// </summary>
        public event RemoteObjectUpdatedEvent RemoteObjectUpdated;

        /// <summary>
        /// Fired when a remote batch is updated.
        /// </summary>
        public event RemoteObjectBatchUpdatedEvent RemoteObjectBatchUpdated;

        /// <summary>
        /// Fired when the client's user text is updated remotely.
        /// </summary>
        public event RemoteUserTextChangedEvent RemoteUserTextChanged;

        /// <summary>
        /// This is fired whenever an object requires a full reload.
        /// </summary>
        public event ObjectRequiresReloadEvent ObjectRequiresReload;
        
        /// <summary>
        /// Fired when remote security is invalid.
        /// </summary>
        public event RemoteInvalidSecurityEvent RemoteInvalidSecurity;

        /// <summary>
        /// This is fired whenever objects require a full reload.
        /// </summary> 
        public event ObjectsRequireReloadEvent ObjectsRequireReload; 

        /// <summary>
        /// Fired whenever an object has its name changed.
        /// </summary>
        public event NameChangedEvent NameChanged;

        /// <summary>
        /// Fired when a remote name change is received.
        /// </summary>
        public event RemoteNameChangedEvent RemoteNameChanged; 
    
        /// <summary>
        /// Fired when a remote alias is deleted.
        /// </summary>
        public event RemoteAliasDeletedEvent RemoteAliasDeleted;

        /// <summary>
        /// Fired when a remote alias is renamed.
        /// </summary>
        public event RemoteAliasRenamedEvent RemoteAliasRenamed;

        /// <summary>
        /// Fired when a remote alias is moved.
        /// </summary>
        public event RemoteAliasMovedEvent RemoteAliasMoved;

        /// <summary>
        /// This is fired whenever a reload of objects finishes.
        /// </summary>
        public event ObjectsReloadedEvent ObjectsReloaded;

        #endregion Define Event

        #region Implement event

        /// <summary>
        /// The event for folder creation
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireFolderCreated(FolderCreatedArgs args)
        {
            try
            {
                // Both conditions are required. Before Start, or with no subscribers, the args are
                // discarded silently and nothing is logged.
                if (this.Started && this.FolderCreated != null)
                {
                    // The session decides whether handlers must run through its callback
                    // mechanism. With no session, or when it does not need it, handlers run
                    // synchronously on the thread that raised the event.
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        // The delegate captures this and args. Its object parameter is ignored, so
                        // the session may pass any state.
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            // The event field is read again when the callback runs, not when it
                            // was queued. Handlers subscribed or removed in between are the ones
                            // that count.
                            this.FolderCreated(this, args);
                        };
                        // When and on which thread the callback runs is up to the session. An
                        // exception thrown inside it is caught by the catch below only if
                        // SendCallback runs it before returning.
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        // This is a multicast delegate call. Handlers run in subscription order,
                        // and if one throws, the remaining handlers in the list are not called for
                        // this event.
                        this.FolderCreated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                // The exception is logged and swallowed, so a failing handler never propagates
                // back into the code that raised the notification. The same applies if dispatching
                // to the session fails.
                Logger.DoLog("FolderCreated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for folder deletion
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireFolderDeleted(FolderDeletedArgs args)
        {
            try
            {
                // The following Fire methods all repeat the pattern of FireFolderCreated:
                // started-and-subscribed check, optional dispatch through the session, and
                // log-and-swallow on failure. Only the event and the log text differ.
                if (this.Started && this.FolderDeleted != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.FolderDeleted(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.FolderDeleted(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("FolderDeleted callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for folder update
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireUpdateFolder(FolderUpdatedArgs args)
        {
            try
            {
                if (this.Started && this.FolderUpdated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.FolderUpdated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.FolderUpdated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("FolderUpdated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for folder security update
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireUpdateFolderSecurity(FolderSecurityUpdatedArgs args)
        {
            try
            {
                if (this.Started && this.FolderSecurityUpdated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.FolderSecurityUpdated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.FolderSecurityUpdated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("FolderSecurityUpdated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for object creation
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireObjectCreated(ObjectCreatedArgs args)
        {
            try
            {
                if (this.Started && this.ObjectCreated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.ObjectCreated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.ObjectCreated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("ObjectCreated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for object deletion
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireObjectDeleted(ObjectDeletedArgs args)
        {
            try
            {
                if (this.Started && this.ObjectDeleted != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.ObjectDeleted(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.ObjectDeleted(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("ObjectDeleted callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for object update
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireObjectUpdated(ObjectUpdatedArgs args)
        {
            try
            {
                if (this.Started && this.ObjectUpdated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.ObjectUpdated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.ObjectUpdated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("ObjectUpdated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for invalid security
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireInvalidSecurity(InvalidSecurityArgs args)
        {
            try
            {
                if (this.Started && this.InvalidSecurity != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.InvalidSecurity(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.InvalidSecurity(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("InvalidSecurity callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for batch object update
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireBatchObjectUpdate(ObjectBatchUpdatedArgs args)
        {
            try
            {
                // A batch update raises this single event, not one ObjectUpdated per object.
                // Subscribers interested in every change must handle both.
                if (this.Started && this.ObjectBatchUpdated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.ObjectBatchUpdated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.ObjectBatchUpdated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("ObjectBatchUpdated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for the Siplace Pro server having user text updated
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireUserTextChanged(UserTextChangedArgs args)
        {
            try
            {
                if (this.Started && this.UserTextChanged != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.UserTextChanged(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.UserTextChanged(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("UserTextChanged callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for identity update
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireIdentityUpdated(IdentityUpdatedArgs args)
        {
            try
            {
                if (this.Started && this.IdentityUpdated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.IdentityUpdated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.IdentityUpdated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("IdentityUpdated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event fired after an alias has been deleted
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireAliasDeleted(AliasDeletedArgs args)
        {
            try
            {
                if (this.Started && this.AliasDeleted != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.AliasDeleted(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.AliasDeleted(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("AliasDeleted callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event fired after an alias has been renamed
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireAliasRenamed(AliasRenamedArgs args)
        {
            try
            {
                if (this.Started && this.AliasRenamed != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.AliasRenamed(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.AliasRenamed(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("AliasRenamed callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event fired after an alias has been moved
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireAliasMoved(AliasMovedArgs args)
        {
            try
            {
                if (this.Started && this.AliasMoved != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.AliasMoved(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.AliasMoved(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("AliasMoved callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for fast object update
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireObjectUpdatedFast(ObjectUpdatedFastArgs args)
        {
            try
            {
                // This is a separate event from ObjectUpdated. A handler attached only to
                // ObjectUpdated does not receive fast updates.
                if (this.Started && this.ObjectUpdatedFast != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.ObjectUpdatedFast(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.ObjectUpdatedFast(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("ObjectUpdatedFast callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for remote folder creation
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteNewFolder(RemoteFolderCreatedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteFolderCreated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteFolderCreated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteFolderCreated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteFolderCreated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for remote folder updating
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteUpdateFolder(RemoteFolderUpdatedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteFolderUpdated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteFolderUpdated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteFolderUpdated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteFolderUpdated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for remote removal of a folder
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteDeleteFolder(RemoteFolderDeletedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteFolderDeleted != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteFolderDeleted(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteFolderDeleted(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteFolderDeleted callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for remote object creation
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteNewObject(RemoteObjectCreated args)
        {
            try
            {
                if (this.Started && this.RemoteObjectCreated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteObjectCreated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteObjectCreated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteObjectCreated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for remote object deletion
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteObjectDeleted(RemoteObjectDeletedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteObjectDeleted != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteObjectDeleted(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteObjectDeleted(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteObjectDeleted callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for remote object update
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteUpdateObject(RemoteObjectUpdatedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteObjectUpdated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteObjectUpdated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteObjectUpdated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteObjectUpdated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for remote invalid security
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteInvalidSecurity(RemoteInvalidSecurityArgs args)
        {
            try
            {
                if (this.Started && this.RemoteInvalidSecurity != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteInvalidSecurity(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteInvalidSecurity(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteInvalidSecurity callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for remote batch object update
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteBatchObjectUpdate(RemoteObjectBatchUpdatedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteObjectBatchUpdated != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteObjectBatchUpdated(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteObjectBatchUpdated(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteObjectBatchUpdated callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for remotely changed user text
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteUserTextChanged(RemoteUserTextChangedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteUserTextChanged != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteUserTextChanged(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteUserTextChanged(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteUserTextChanged callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for an object needing a reload
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireObjectRequiresReload(ObjectRequiresReloadArgs args)
        {
            try
            {
                if (this.Started && this.ObjectRequiresReload != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.ObjectRequiresReload(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.ObjectRequiresReload(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("ObjectRequiresReload callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for objects needing a reload
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireObjectsRequireReload(ObjectsRequireReloadArgs args)
        {
            try
            {
                // This is the multi-object counterpart of ObjectRequiresReload, raised through its
                // own event. Handling one does not cover the other.
                if (this.Started && this.ObjectsRequireReload != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.ObjectsRequireReload(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.ObjectsRequireReload(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("ObjectsRequireReload callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event for a name change
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireNameChange(NameChangedArgs args)
        {
            try
            {
                if (this.Started && this.NameChanged != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.NameChanged(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.NameChanged(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("NameChanged callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The event fired after receiving a remote name change.
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteNameChange(RemoteNameChangedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteNameChanged != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteNameChanged(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteNameChanged(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteNameChanged callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// This is fired whenever an objects alias is deleted via a remote command.
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteAliasDeleted(RemoteAliasDeletedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteAliasDeleted != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteAliasDeleted(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteAliasDeleted(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteAliasDeleted callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// This is fired whenever an objects alias is renamed via a remote command.
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteAliasRenamed(RemoteAliasRenamedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteAliasRenamed != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteAliasRenamed(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteAliasRenamed(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteAliasRenamed callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// This is fired whenever an objects alias is moved via a remote command.
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireRemoteAliasMoved(RemoteAliasMovedArgs args)
        {
            try
            {
                if (this.Started && this.RemoteAliasMoved != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.RemoteAliasMoved(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.RemoteAliasMoved(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("RemoteAliasMoved callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// This is fired whenever a reload of objects finishes.
        /// </summary>
        /// <param name="args">The arguments for the event</param>
        internal void FireObjectsReloaded(ObjectsReloadedArgs args)
        {
            try
            {
                // This is raised separately from ObjectsRequireReload and through the same started
                // check. If the service is stopped between the two, a subscriber can see the
                // request without the completion, or the reverse.
                if (this.Started && this.ObjectsReloaded != null)
                {
                    if (this._session != null && this._session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate(object o)
                        {
                            this.ObjectsReloaded(this, args);
                        };
                        this._session?.SendCallback(sendOrPostCallback);
                    }
                    else
                    {
                        this.ObjectsReloaded(this, args);
                    }
                }
            }
            catch (Exception ex1)
            {
                Logger.DoLog("ObjectsReloaded callback got exception: " + ex1, Logger.LogLevel.Error);
            }
        }

        #endregion Implement event
    }
}
