/*
 * Keeps the session's notification subscriptions and turns incoming create, delete, move, swap and
 * property-update notifications into event arguments for the subscribers that match. Callers
 * register interest through the Subscribe and Unsubscribe methods, which only edit in-memory lists
 * and all-type flags. Internal callers then invoke one Process method per notification. That
 * method asks a Get...IfSubscribed builder for the matching arguments, appends each one to the
 * caller's list, and raises the general event followed by its Local or Remote twin. Every raise
 * goes through a Fire helper, which marshals through the session's SendCallback when the session
 * asks for it and logs handler exceptions instead of propagating them.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// All subscription state lives in plain List&lt;T&gt; fields with no locking, so the caller
    /// must keep subscription changes and the Process methods from running concurrently.
    /// </summary>
    public class SubscriptionService : IDisposable, IProxy
    {
        #region Fields

        /// <summary>
        /// Set by subscribing to moves with ObjectType.All. While it is true, every move
        /// notification and each of its remodeled sub-objects yields MoveUpdateArgs, whatever the
        /// association subscriptions are.
        /// </summary>
        private bool _bSubscribeToMoveUpdateAll;
        /// <summary>
        /// When true, the object update builders match every object type, so the per-type list in
        /// _setObjectUpdateSubscriptions has no effect until the flag is cleared with
        /// ObjectType.All.
        /// </summary>
        private bool _bSubscribeToObjectUpdateAll;
        /// <summary>
        /// Swap counterpart of the move flag: when true, every swap and every remodeled swap
        /// sub-object produces SwapUpdateArgs.
        /// </summary>
        private bool _bSubscribeToSwapUpdateAll;
        /// <summary>
        /// Association ids whose deletions are wanted. Together with the association update list,
        /// it decides which delete notifications produce AssociationDeleteArgs. The Contains check
        /// on subscribe keeps duplicates out.
        /// </summary>
        private readonly List<AssociationId>          _listAssociationDeleteSubscriptions  = new List<AssociationId>();
        /// <summary>
        /// Holds ObjectServerType ids registered through the ObjectServerType overloads of
        /// SubscribeToAssociationDelete and UnsubscribeToAssociationDelete. The Contains check on
        /// subscribe keeps it free of duplicates.
        /// </summary>
        private readonly List<ObjectServerType>       _setAssociationDeleteSubscriptions = new List<ObjectServerType>();
        /// <summary>
        /// Association ids subscribed for updates. Creation matching uses this list, and so do the
        /// delete, move and swap builders, so an association update subscriber also receives those
        /// events.
        /// </summary>
        private readonly List<AssociationId>          _setAssociationUpdateSubscriptions = new List<AssociationId>();
        /// <summary>
        /// Object types subscribed one by one. Entries are added without a duplicate check.
        /// Subscribing the same type twice stores it twice, and a single unsubscribe then removes
        /// only one copy, so the type still matches.
        /// </summary>
        private readonly List<ObjectType>             _setObjectUpdateSubscriptions = new List<ObjectType>();
        /// <summary>
        /// Property ids whose value changes produce PropertyUpdateArgs. The list is kept free of
        /// duplicates on subscribe.
        /// </summary>
        private readonly List<PropertyId>             _setPropertyUpdateSubscriptions = new List<PropertyId>();
        /// <summary>
        /// Session used for callback marshalling, identity lookup and the object cache. Dispose
        /// sets it to null; after that, the Fire helpers that test it invoke handlers directly.
        /// </summary>
        private Session                          _session;

        #endregion

        #region Constructor

        /// <summary>
        /// Internal, so only code in this assembly creates the service. The given session is stored
        /// as is, without a null check.
        /// </summary>
        internal SubscriptionService(Session session)
        {
            _session = session;
        }

        #endregion Constructor

        #region IDisposable

        /// <summary>
        /// Empties every subscription list and releases the session. The all-type flags and the
        /// attached event handlers are left as they are.
        /// </summary>
        public void Dispose()
        {
            _setPropertyUpdateSubscriptions?.Clear();
            _setAssociationDeleteSubscriptions?.Clear();
            _setAssociationUpdateSubscriptions?.Clear();
            _setObjectUpdateSubscriptions?.Clear();
            _listAssociationDeleteSubscriptions?.Clear();
            _session = null;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true for every id; it consults neither the property subscription list nor the
        /// session.
        /// </summary>
        public bool IsValidPropertyUpdate(PropertyId id)
        {
            return true;
        }

        /// <summary>
        /// Registers an ObjectServerType for association deletes; adding an id that is already
        /// present does nothing. Any exception is logged at error level and rethrown so the caller
        /// still sees the failure. The same log-and-rethrow pattern wraps every Subscribe and
        /// Unsubscribe method.
        /// </summary>
        public void SubscribeToAssociationDelete(ObjectServerType id)
        {
            try
            {
                if (!_setAssociationDeleteSubscriptions.Contains(id))
                    _setAssociationDeleteSubscriptions.Add(id);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToAssociationDelete got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Registers one association id for delete notifications.
        /// GetAssociationDeleteArgsArgsIfSubscribed checks both the main association and each
        /// remodeled sub-object against this list.
        /// </summary>
        public void SubscribeToAssociationDelete(AssociationId associationId)
        {
            try
            {
                if (!_listAssociationDeleteSubscriptions.Contains(associationId))
                    _listAssociationDeleteSubscriptions.Add(associationId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToAssociationDelete got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Registers an association id for updates. The move, swap and delete builders also check
        /// this list, so this one call makes the association match those notifications as well.
        /// </summary>
        public void SubscribeToAssociationUpdate(AssociationId id)
        {
            try
            {
                if (!_setAssociationUpdateSubscriptions.Contains(id))
                    _setAssociationUpdateSubscriptions.Add(id);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToAssociationUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Only ObjectType.All has an effect, and it turns the move flag on. Any specific type is
        /// ignored without error, so move events can only be enabled globally or filtered by
        /// association id.
        /// </summary>
        public void SubscribeToMoveUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                    _bSubscribeToMoveUpdateAll = true;
                // For now, we are not going to support move subscribing by specific ObjectType.
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToMoveUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// ObjectType.All sets the global object flag and leaves the per-type list alone; any other
        /// value is appended even if it is already present. The flag and the list are independent,
        /// so clearing the flag later still leaves earlier per-type entries active.
        /// </summary>
        public void SubscribeToObjectUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                    _bSubscribeToObjectUpdateAll = true;
                else
                {
                    _setObjectUpdateSubscriptions.Add(id);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToObjectUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Adds a property id once. GetPropertyUpdateArgsIfSubscribed checks both the packet's main
        /// property and each remodeled packet's property against this list.
        /// </summary>
        public void SubscribeToPropertyUpdate(PropertyId id)
        {
            try
            {
                if (!_setPropertyUpdateSubscriptions.Contains(id))
                    _setPropertyUpdateSubscriptions.Add(id);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToPropertyUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// As with moves, only ObjectType.All is acted on; a specific type neither subscribes nor
        /// fails.
        /// </summary>
        public void SubscribeToSwapUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                    _bSubscribeToSwapUpdateAll = true;
                // For now, we are not going to support swap subscribing by specific ObjectType.
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToSwapUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Removes the ObjectServerType if it is present. List.Remove returns false for an absent
        /// id, so unsubscribing something never subscribed is a no-op.
        /// </summary>
        public void UnsubscribeToAssociationDelete(ObjectServerType id)
        {
            try
            {
                _setAssociationDeleteSubscriptions.Remove(id);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToAssociationDelete got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// The Contains check before Remove gives the same result as a plain Remove, which already
        /// does nothing for a missing id.
        /// </summary>
        public void UnsubscribeToAssociationDelete(AssociationId associationId)
        {
            try
            {
                if (_listAssociationDeleteSubscriptions.Contains(associationId))
                    _listAssociationDeleteSubscriptions.Remove(associationId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToAssociationDelete got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Stops association update matching for this id. This also stops the move, swap and delete
        /// matches that rely on the update list.
        /// </summary>
        public void UnsubscribeToAssociationUpdate(AssociationId id)
        {
            try
            {
                _setAssociationUpdateSubscriptions.Remove(id);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToAssociationUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Only ObjectType.All clears the move flag. Afterwards, moves still match associations
        /// that remain in the association update list.
        /// </summary>
        public void UnsubscribeToMoveUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                    _bSubscribeToMoveUpdateAll = false;
                // For now, we are not going to support move subscribing by specific ObjectType.
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToMoveUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// ObjectType.All clears only the global flag; a specific type removes one stored
        /// occurrence of itself from the per-type list.
        /// </summary>
        public void UnsubscribeToObjectUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                    _bSubscribeToObjectUpdateAll = false;
                else
                {
                    _setObjectUpdateSubscriptions.Remove(id);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToObjectUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Removes the property id; a missing id is a no-op.
        /// </summary>
        public void UnsubscribeToPropertyUpdate(PropertyId id)
        {
            try
            {
                _setPropertyUpdateSubscriptions.Remove(id);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToPropertyUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Only ObjectType.All clears the swap flag. Swaps on associations that remain in the
        /// update list keep matching.
        /// </summary>
        public void UnsubscribeToSwapUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                    _bSubscribeToSwapUpdateAll = false;
                // For now, we are not going to support swap subscribing by specific ObjectType.
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToSwapUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Raises one move event; a null event is skipped. When the session reports
        /// NeedSendOrPostCallback, the handler call is wrapped in a SendOrPostCallback and passed
        /// to SendCallback; otherwise it runs on the current thread. Exceptions raised during this
        /// call are logged with the event and not rethrown, so one failing handler does not stop
        /// the caller's loop over the remaining arguments.
        /// </summary>
        internal void FireSubscribedMoveUpdate(MoveUpdateArgs args, SubscribedMoveUpdateEvent eventToFire)
        {
            try
            {
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        // The state argument is ignored. The closure captures eventToFire and
                        // args, so the handlers invoked are the ones attached when this method was
                        // called.
                        SendOrPostCallback fireEvent = delegate (object state)
                        {
                            eventToFire(this, args);
                        };
                        _session?.SendCallback(fireEvent);
                    }
                    else
                    {
                        eventToFire(this, args);
                    }
                }

            }
            catch (Exception ex)
            {
                // Only exceptions thrown while this method runs are caught. If SendCallback defers
                // the handler, exceptions the handler throws later do not pass through this block.
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Object update counterpart of FireSubscribedMoveUpdate, with the same marshalling choice
        /// and the same logging of handler exceptions.
        /// </summary>
        internal void FireSubscribedObjectUpdate(ObjectUpdateArgs args, SubscribedObjectUpdateEvent eventToFire)
        {
            try
            {
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback fireEvent = delegate (object state)
                        {
                            eventToFire(this, args);
                        };
                        _session?.SendCallback(fireEvent);
                    }
                    else
                    {
                        eventToFire(this, args);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Same pattern for property updates, except that the argument is first appended to
        /// listOfArgs when a list is given. The Process methods pass null here because they add the
        /// argument to their own list before firing, so it is not recorded twice.
        /// </summary>
        internal void FireSubscribedPropertyUpdate(PropertyUpdateArgs updateArgs, SubscribedPropertyUpdateEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                listOfArgs?.Add(updateArgs);
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback fireEvent = delegate (object state)
                        {
                            eventToFire(this, updateArgs);
                        };
                        _session?.SendCallback(fireEvent);
                    }
                    else
                    {
                        eventToFire(this, updateArgs);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Swap counterpart, with the same marshalling choice; handler exceptions are logged and
        /// swallowed.
        /// </summary>
        internal void FireSubscribedSwapUpdate(SwapUpdateArgs args, SubscribedSwapUpdateEvent eventToFire)
        {
            try
            {
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback fireEvent = delegate (object state)
                        {
                            eventToFire(this, args);
                        };
                        _session?.SendCallback(fireEvent);
                    }
                    else
                    {
                        eventToFire(this, args);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Signals the end of a transaction and passes along the collected update arguments; bLocal
        /// picks the Local or Remote event. There is no general transaction event, so subscribers
        /// must attach to one variant or both.
        /// </summary>
        internal void FireTransactionCommit(bool bLocal, List<UpdateEventArgs> args)
        {
            try
            {
                if (bLocal)
                {
                    if (TransactionCompletedLocal != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            // The closure reads the event field when the callback runs, not when
                            // it is queued.
                            SendOrPostCallback fireEvent = delegate (object state)
                            {
                                TransactionCompletedLocal(this, args);
                            };
                            _session?.SendCallback(fireEvent);
                        }
                        else
                        {
                            TransactionCompletedLocal(this, args);
                        }
                    }
                }
                else
                {
                    if (TransactionCompletedRemote != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback fireEvent = delegate (object state)
                            {
                                TransactionCompletedRemote(this, args);
                            };
                            _session?.SendCallback(fireEvent);
                        }
                        else
                        {
                            TransactionCompletedRemote(this, args);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A handler exception is logged and swallowed, so the code that reported the
                // transaction completion carries on.
                Logger.DoLog("TransactionCompleted callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Signals the start of a transaction and picks the Local or Remote event by bLocal. The
        /// handlers receive only the sender, with no arguments list.
        /// </summary>
        internal void FireTransactionStart(bool bLocal)
        {
            try
            {
                if (bLocal)
                {
                    if (TransactionStartedLocal != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback fireEvent = delegate (object state)
                            {
                                TransactionStartedLocal(this);
                            };
                            _session?.SendCallback(fireEvent);
                        }
                        else
                        {
                            TransactionStartedLocal(this);
                        }
                    }
                }
                else
                {
                    if (TransactionStartedRemote != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback fireEvent = delegate (object state)
                            {
                                TransactionStartedRemote(this);
                            };
                            _session?.SendCallback(fireEvent);
                        }
                        else
                        {
                            TransactionStartedRemote(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("TransactionStarted callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Handles a sub-object creation. Association update arguments are built and raised first,
        /// then object update arguments, so association handlers see a creation before object
        /// handlers do for the same notification. Each argument is appended to listOfArgs, which
        /// must be non-null, before its two events fire.
        /// </summary>
        internal void ProcessCreateSubObjectSubscriptions(NotificationCreateSubObject notificationCreate, bool bLocal, List<UpdateEventArgs> listOfArgs, int transactionNumber)
        {
            // The main association id and object type arrive as raw integers; the builder casts
            // them.
            List<AssociationUpdateArgs> associationUpdateArgsList = GetAssociationUpdateArgsIfSubscribed(
                notificationCreate.AID_Int,
                notificationCreate.RemodeledNotificationCreateSubObjects,
                notificationCreate.ServerId,
                notificationCreate.OID,
                notificationCreate.ObjectType_Int,
                @bLocal,
                transactionNumber);
            foreach (AssociationUpdateArgs associationUpdateArgs in associationUpdateArgsList)
            {
                Logger.DoLog("ProcessCreateSubObjecSubscriptions() firing AssociationUpdate events for {0}", associationUpdateArgs);
                listOfArgs.Add(associationUpdateArgs);
                // Each argument goes to the general event and then to the Local or Remote event,
                // so a handler attached to both receives it twice. Null is passed for the list
                // because the argument was already added above.
                FireSubscribedAssociationUpdate(associationUpdateArgs, SubscribedAssociationUpdate, null);
                FireSubscribedAssociationUpdate(associationUpdateArgs, @bLocal ? SubscribedAssociationUpdateLocal : SubscribedAssociationUpdateRemote, null);
            }
            // ObjectType_Int is cast directly. An integer outside the enum still converts; it
            // matches no specific type subscription and is only picked up when the global object
            // flag is set.
            ObjectType ot = (ObjectType)notificationCreate.ObjectType_Int;
            List<ObjectUpdateArgs> objectUpdateArgsList = GetObjectUpdateArgsIfSubscribed(
                ot,
                notificationCreate.RemodeledNotificationCreateSubObjects,
                notificationCreate.ServerId,
                @bLocal,
                transactionNumber);
            foreach (ObjectUpdateArgs objectUpdateArgs in objectUpdateArgsList)
            {
                listOfArgs.Add(objectUpdateArgs);
                Logger.DoLog("ProcessCreateSubObjecSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArgs);
                FireSubscribedObjectUpdate(objectUpdateArgs, SubscribedObjectUpdate);
                FireSubscribedObjectUpdate(objectUpdateArgs, @bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
            }
        }

        /// <summary>
        /// Handles a deletion. Delete arguments for the association and its remodeled sub-objects
        /// are raised first, then object update arguments. nSubObjectId becomes the OID of the main
        /// delete argument.
        /// </summary>
        internal void ProcessDeleteSubscriptions(int nServerObjId, int nSubObjectId, AssociationId aid, ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs, List<RemodeledNotificationDeleteSubObject> remodeledExtensions, int transactionNumber)
        {
            List<AssociationDeleteArgs> associationDeleteArgsList = GetAssociationDeleteArgsArgsIfSubscribed(aid, remodeledExtensions, nServerObjId, nSubObjectId, objectType, @bLocal, transactionNumber);
            foreach (AssociationDeleteArgs associationDeleteArgs in associationDeleteArgsList)
            {
                listOfArgs.Add(associationDeleteArgs);
                Logger.DoLog("ProcessDeleteSubscriptions() firing AssociationDelete events for {0}", associationDeleteArgs);
                FireSubscribedAssociationDelete(associationDeleteArgs, SubscribedAssociationDelete, null);
                FireSubscribedAssociationDelete(associationDeleteArgs, @bLocal ? SubscribedAssociationDeleteLocal : SubscribedAssociationDeleteRemote, null);
            }
            // Object updates are matched against the deleted object's type and the remodeled
            // sub-object types, whether or not any delete argument was produced.
            List<ObjectUpdateArgs> objectUpdateArgsList = GetObjectUpdateArgsIfSubscribed(
                objectType,
                remodeledExtensions,
                nServerObjId,
                bLocal,
                transactionNumber);
            foreach (ObjectUpdateArgs objectUpdateArgs in objectUpdateArgsList)
            {
                listOfArgs.Add(objectUpdateArgs);
                Logger.DoLog("ProcessDeleteSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArgs);
                FireSubscribedObjectUpdate(objectUpdateArgs, SubscribedObjectUpdate);
                FireSubscribedObjectUpdate(objectUpdateArgs, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
            }
        }

        /// <summary>
        /// Handles a move, resolving the server object's identity first. If GetIdentityNoRetry
        /// returns null, no move or object update events are raised and nothing is added to
        /// listOfArgs. move.KeyTo becomes the target key of the main MoveUpdateArgs.
        /// </summary>
        internal void ProcessMoveSubscriptions(NotificationMoveSubObject move, AssociationId nAid, ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs, List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects, int transactionNumber)
        {
            Identity id = _session.GetIdentityNoRetry(move.ServerId);
            if (id != null)
            {
                List<MoveUpdateArgs> moveUpdateArgsList = GetMoveUpdateArgsIfSubscribed(nAid, remodeledNotificationMoveSubObjects, move.ServerId, move.OID, objectType, bLocal, move.KeyTo, transactionNumber);
                foreach (MoveUpdateArgs moveUpdateArgs in moveUpdateArgsList)
                {
                    Logger.DoLog("ProcessMoveSubscriptions() firing MoveUpdate events for {0}", moveUpdateArgs);
                    listOfArgs.Add(moveUpdateArgs);
                    FireSubscribedMoveUpdate(moveUpdateArgs, SubscribedMoveUpdate);
                    FireSubscribedMoveUpdate(moveUpdateArgs, @bLocal ? SubscribedMoveUpdateLocal : SubscribedMoveUpdateRemote);
                }
                // Object update matching does not depend on the move subscription. With the move
                // flag off, object subscribers still get an argument for a moved object of a
                // subscribed type.
                List<ObjectUpdateArgs> objectUpdateArgsList = GetObjectUpdateArgsIfSubscribed(
                    objectType,
                    remodeledNotificationMoveSubObjects,
                    move.ServerId,
                    @bLocal,
                    transactionNumber);
                foreach (ObjectUpdateArgs objectUpdateArgs in objectUpdateArgsList)
                {
                    listOfArgs.Add(objectUpdateArgs);
                    Logger.DoLog("ProcessMoveSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArgs);
                    FireSubscribedObjectUpdate(objectUpdateArgs, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(objectUpdateArgs, @bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Swap counterpart of the move handler: an unresolved identity suppresses every event for
        /// the notification. swap.OID2 is passed in the position where the builder expects its
        /// key-to value.
        /// </summary>
        internal void ProcessSwapSubscriptions(NotificationSwapSubObject swap, AssociationId nAid, ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs, List<RemodeledNotificationSwapSubObject> remodeledExtensions, int transactionNumber)
        {
            Identity id = _session.GetIdentityNoRetry(swap.ServerId);
            if (id != null)
            {
                List<SwapUpdateArgs> swapUpdateArgsList = GetSwapUpdateArgsIfSubscribed(nAid, remodeledExtensions, swap.ServerId, swap.OID, objectType, bLocal, swap.OID2, transactionNumber);
                foreach (SwapUpdateArgs swapUpdateArgs in swapUpdateArgsList)
                {
                    listOfArgs.Add(swapUpdateArgs);
                    Logger.DoLog("ProcessSwapSubscriptions() firing SwapUpdate events for {0}", swapUpdateArgs);
                    FireSubscribedSwapUpdate(swapUpdateArgs, SubscribedSwapUpdate);
                    FireSubscribedSwapUpdate(swapUpdateArgs, @bLocal ? SubscribedSwapUpdateLocal : SubscribedSwapUpdateRemote);
                }
                List<ObjectUpdateArgs> objectUpdateArgsList = GetObjectUpdateArgsIfSubscribed(
                    objectType,
                    remodeledExtensions,
                    swap.ServerId,
                    bLocal,
                    transactionNumber);
                foreach (ObjectUpdateArgs objectUpdateArgs in objectUpdateArgsList)
                {
                    listOfArgs.Add(objectUpdateArgs);
                    Logger.DoLog("ProcessSwapSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArgs);
                    FireSubscribedObjectUpdate(objectUpdateArgs, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(objectUpdateArgs, @bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Entry point for property update notifications. It seeds a per-call cache with the server
        /// object found by ServerId and tells the packet loop to apply version numbers as well as
        /// fire events. If the object cache has no server object, versions are skipped but events
        /// still fire.
        /// </summary>
        internal void ProcessUpdateSubscriptions(NotificationUpdate notificationUpdate, bool bLocal, List<UpdateEventArgs> listOfArgs, int transactionNumber)
        {
            Dictionary<int, ObjectBase> dictObjectCache = new Dictionary<int, ObjectBase>();
            int serverIdModified = notificationUpdate.ServerId;
            NamedObjectBase serverObjectUpdated = _session.ObjectCache.GetServerObject(serverIdModified);
            if (serverObjectUpdated != null)
            {
                dictObjectCache.Add(serverIdModified, serverObjectUpdated);
            }

            ProcessUpdateSubscriptionsPackets(notificationUpdate, bLocal, listOfArgs, transactionNumber, true,
                dictObjectCache, serverObjectUpdated);
        }

        /// <summary>
        /// Walks the packets in order. For each packet, the version is applied first when
        /// requested, then property update arguments are raised, then object update arguments, so
        /// handlers see the version already updated. Called with its default arguments, it touches
        /// no versions.
        /// </summary>
        internal void ProcessUpdateSubscriptionsPackets(NotificationUpdate notificationUpdate, bool bLocal, List<UpdateEventArgs> listOfArgs, int transactionNumber, bool bProcessVersionNumbers = false, Dictionary<int, ObjectBase> dictObjectCache = null, NamedObjectBase namedObjectBase = null)
        {
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // Versions are applied only when they are requested and a server object is
                // present; dictObjectCache must then be non-null.
                if (bProcessVersionNumbers)
                {
                    if (namedObjectBase != null)
                    {
                        ProcessVersionNumberUpdates(dictObjectCache, namedObjectBase, notificationUpdatePacket);
                    }
                }

                // The object type comes from the notification, not the packet, so every packet of
                // one notification shares the main object type. Only remodeled packets carry their
                // own types.
                PropertyId propertyId = (PropertyId)notificationUpdatePacket.PropertyId_Int;
                ObjectType ot = (ObjectType)notificationUpdate.ObjectType_Int;
                List<PropertyUpdateArgs> propertyUpdateArgsList = GetPropertyUpdateArgsIfSubscribed(
                    propertyId,
                    notificationUpdatePacket.NewValue,
                    notificationUpdatePacket.RemodeledNotificationUpdatePackets,
                    notificationUpdate.ServerId,
                    notificationUpdate.OID,
                    ot,
                    @bLocal,
                    transactionNumber);
                foreach (PropertyUpdateArgs propertyUpdateArgs in propertyUpdateArgsList)
                {
                    listOfArgs.Add(propertyUpdateArgs);
                    Logger.DoLog("ProcessUpdateSubscriptions() firing events for {0}", propertyUpdateArgs);
                    FireSubscribedPropertyUpdate(propertyUpdateArgs, SubscribedPropertyUpdate, null);
                    FireSubscribedPropertyUpdate(propertyUpdateArgs, @bLocal ? SubscribedPropertyUpdateLocal : SubscribedPropertyUpdateRemote, null);
                }
                // Object update matching here uses the packet's remodeled list, so the
                // ObjectUpdateArgs carry those packets' property ids rather than association ids.
                List<ObjectUpdateArgs> objectUpdateArgsList = GetObjectUpdateArgsIfSubscribed(
                    ot,
                    notificationUpdatePacket.RemodeledNotificationUpdatePackets,
                                                                                                                    notificationUpdate.ServerId,
                    @bLocal,
                    transactionNumber);
                foreach (ObjectUpdateArgs objectUpdateArgs in objectUpdateArgsList)
                {
                    listOfArgs.Add(objectUpdateArgs);
                    Logger.DoLog("ProcessUpdateSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArgs);
                    FireSubscribedObjectUpdate(objectUpdateArgs, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(objectUpdateArgs, @bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Applies the version number of every packet and raises no events. Nothing happens when
        /// the server object is not in the session's object cache.
        /// </summary>
        internal void ProcessVersionNumberUpdates(NotificationUpdate notificationUpdate, bool bLocal, List<UpdateEventArgs> listOfArgs)
        {
            Dictionary<int, ObjectBase> dictObjectCache = new Dictionary<int, ObjectBase>();
            int serverIdModified = notificationUpdate.ServerId;
            NamedObjectBase serverObjectUpdated = _session.ObjectCache.GetServerObject(serverIdModified);
            if (serverObjectUpdated != null)
            {
                dictObjectCache.Add(serverIdModified, serverObjectUpdated);
                foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
                {
                    ProcessVersionNumberUpdates(dictObjectCache, serverObjectUpdated, notificationUpdatePacket);
                }
            }
        }

        /// <summary>
        /// Finds the object a packet refers to and records the packet's version for its property.
        /// The dictionary is shared across the packets of one notification. Example with server id
        /// 3 seeded: packets for OIDs 7, 7 and 3 search the sub-objects once, for 7; the second 7
        /// hits the cache and 3 hits the seed. A result that is not an ObjectBase is not cached and
        /// is searched for again; an OID found nowhere is ignored.
        /// </summary>
        internal void ProcessVersionNumberUpdates(Dictionary<int, ObjectBase> dictObjectCache, NamedObjectBase serverObjectUpdated, NotificationUpdatePacket packet)
        {
            int oid = packet.OID;
            ObjectBase foundObjectBase = null;
            if (dictObjectCache.ContainsKey(oid))
            {
                foundObjectBase = dictObjectCache[oid];
            }
            else
            {
                IObject subObject = serverObjectUpdated.InternalFindSubObject(oid);
                if (subObject != null)
                {
                    foundObjectBase = subObject as ObjectBase;
                    if (foundObjectBase != null)
                    {
                        dictObjectCache.Add(oid, foundObjectBase);
                    }
                }
            }
            foundObjectBase?.UpdateVersion((PropertyId)packet.PropertyId_Int, packet.Version);
        }

        #endregion Private Methods

        /// <summary>
        /// Raises one delete event with the same marshalling and logging as the other Fire helpers,
        /// and records the argument in listOfArgs when a list is given. It reads _session directly,
        /// so it needs a session that has not been disposed.
        /// </summary>
        private void FireSubscribedAssociationDelete(AssociationDeleteArgs deleteArgs, SubscribedAssociationDeleteEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                listOfArgs?.Add(deleteArgs);
                if (eventToFire != null)
                {
                    if (_session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback fireEvent = delegate (object state)
                        {
                            eventToFire(this, deleteArgs);
                        };
                        _session.SendCallback(fireEvent);
                    }
                    else
                    {
                        eventToFire(this, deleteArgs);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Association update counterpart of FireSubscribedAssociationDelete; it also needs a
        /// non-null session.
        /// </summary>
        private void FireSubscribedAssociationUpdate(AssociationUpdateArgs updateArgs, SubscribedAssociationUpdateEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                listOfArgs?.Add(updateArgs);
                if (eventToFire != null)
                {
                    if (_session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback fireEvent = delegate (object state)
                        {
                            eventToFire(this, updateArgs);
                        };
                        _session.SendCallback(fireEvent);
                    }
                    else
                    {
                        eventToFire(this, updateArgs);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Builds delete arguments for the main association and for each remodeled sub-object whose
        /// association is in the delete list or the association update list. Each argument carries
        /// the other association ids involved. Example: aid A with remodeled B and C, where A and C
        /// are subscribed. A gets [B, C]; the list then becomes [B, C, A], and C gets a copy with C
        /// removed, [B, A]. A null identity drops that argument.
        /// </summary>
        private List<AssociationDeleteArgs> GetAssociationDeleteArgsArgsIfSubscribed(AssociationId aid,
            List<RemodeledNotificationDeleteSubObject> remodeledNotificationCreateSubObjects,
            int serverId,
            int OID,
            ObjectType ot,
            bool bLocal,
            int transactionNumber)
        {
            List<AssociationDeleteArgs> retValue = new List<AssociationDeleteArgs>();
            List<AssociationId> allAssociationIds = new List<AssociationId>();
            foreach (RemodeledNotificationDeleteSubObject remodeledNotificationDeleteSubObject in remodeledNotificationCreateSubObjects)
            {
                allAssociationIds.Add((AssociationId)remodeledNotificationDeleteSubObject.AID_Int);
            }
            if (_listAssociationDeleteSubscriptions.Contains(aid) || _setAssociationUpdateSubscriptions.Contains(aid))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new AssociationDeleteArgs(aid, OID, ot, _session, allAssociationIds, bLocal, idTo, transactionNumber));
            }
            // Appending the main id only after the main argument is built keeps it out of the main
            // argument's list but puts it in every sub-object's list.
            allAssociationIds.Add(aid);
            foreach (RemodeledNotificationDeleteSubObject remodeledNotificationDeleteSubObject in remodeledNotificationCreateSubObjects)
            {
                if (_listAssociationDeleteSubscriptions.Contains((AssociationId)remodeledNotificationDeleteSubObject.AID_Int) || _setAssociationUpdateSubscriptions.Contains((AssociationId)remodeledNotificationDeleteSubObject.AID_Int))
                {
                    // Each sub-object gets its own copy, so removing its own id leaves the shared
                    // list unchanged. List.Remove drops only the first occurrence, so a duplicate
                    // id stays in.
                    List<AssociationId> thisOneAssociationIds = new List<AssociationId>(allAssociationIds);
                    thisOneAssociationIds.Remove((AssociationId)remodeledNotificationDeleteSubObject.AID_Int);
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                        retValue.Add(new AssociationDeleteArgs((AssociationId)remodeledNotificationDeleteSubObject.AID_Int,
                            remodeledNotificationDeleteSubObject.OID,
                            (ObjectType)remodeledNotificationDeleteSubObject.ObjectType_Int,
                            _session,
                            thisOneAssociationIds,
                            bLocal,
                            idTo,
                            transactionNumber));
                }
            }
            return retValue;
        }

        /// <summary>
        /// Builds association update arguments for a creation, matched only against the association
        /// update list. The main argument lists the sub-object associations. The main id is then
        /// added to the shared list unless a sub-object already uses it, and each subscribed
        /// sub-object gets a copy without its own id.
        /// </summary>
        private List<AssociationUpdateArgs> GetAssociationUpdateArgsIfSubscribed(int originalAid,
            List<RemodeledNotificationCreateSubObject> remodeledNotificationCreateSubObjects,
            int serverId,
            int OID,
            int ot,
            bool bLocal,
            int transactionNumber)
        {
            List<AssociationUpdateArgs> retValue = new List<AssociationUpdateArgs>();
            AssociationId originalAssociationId = (AssociationId)originalAid;

            // All encompassing AssociationId has to be the same
            List<AssociationId> allAssociationIds = new List<AssociationId>();
            // all of the sub objects, and their association Ids 
            foreach (RemodeledNotificationCreateSubObject remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                allAssociationIds.Add((AssociationId)remodeledNotificationCreateSubObject.AID_Int);
            }
            if (_setAssociationUpdateSubscriptions.Contains(originalAssociationId))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new AssociationUpdateArgs(originalAssociationId, OID, (ObjectType)ot, _session, allAssociationIds, bLocal, idTo, transactionNumber));
            }
            // Example: main A with sub-objects A and B gives [A, B] before this check, so A is not
            // appended again, and a subscribed B then gets [A].
            if (!allAssociationIds.Contains(originalAssociationId))
            {
                allAssociationIds.Add(originalAssociationId);
            }
            foreach (RemodeledNotificationCreateSubObject remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                if (_setAssociationUpdateSubscriptions.Contains((AssociationId)remodeledNotificationCreateSubObject.AID_Int))
                {
                    // smaller one that is being fired.  It contains as well, the encompassing Association Id
                    List<AssociationId> thisOneAssociationIds = new List<AssociationId>(allAssociationIds);
                    thisOneAssociationIds.Remove((AssociationId)remodeledNotificationCreateSubObject.AID_Int);
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                    {
                        AssociationUpdateArgs associationUpdateArgs = new AssociationUpdateArgs(
                            (AssociationId)remodeledNotificationCreateSubObject.AID_Int,
                            remodeledNotificationCreateSubObject.OID,
                            (ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int,
                            _session,
                            thisOneAssociationIds, bLocal, idTo, transactionNumber);
                        // Skips an argument equal to one already collected; this relies on how
                        // AssociationUpdateArgs defines equality.
                        if (!retValue.Contains(associationUpdateArgs))
                        {
                            retValue.Add(associationUpdateArgs);
                        }
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Builds move arguments. A match is either the global move flag or the association being
        /// in the update list. As in the delete builder, the main argument lists only the
        /// sub-object associations, and each sub-object's list is the full set minus its own id.
        /// Sub-object arguments use their own OID and KeyTo; the main one uses the values passed
        /// in.
        /// </summary>
        private List<MoveUpdateArgs> GetMoveUpdateArgsIfSubscribed(AssociationId aid,
            List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects,
            int serverId,
            int OID,
            ObjectType ot,
            bool bLocal,
            int nKeyTo,
            int transactionNumber)
        {
            List<MoveUpdateArgs> retValue = new List<MoveUpdateArgs>();

            // All encompassing AssociationId has to be the same
            List<AssociationId> allAssociationIds = new List<AssociationId>();
            // all of the sub objects, and their association Ids 
            foreach (RemodeledNotificationMoveSubObject remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                allAssociationIds.Add((AssociationId)remodeledNotificationMoveSubObject.AID_Int);
            }
            if (_bSubscribeToMoveUpdateAll || _setAssociationUpdateSubscriptions.Contains(aid))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new MoveUpdateArgs(aid, OID, nKeyTo, ot, _session, allAssociationIds, bLocal, idTo, transactionNumber));
            }
            allAssociationIds.Add(aid);

            foreach (RemodeledNotificationMoveSubObject remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                if (_bSubscribeToMoveUpdateAll || _setAssociationUpdateSubscriptions.Contains((AssociationId)remodeledNotificationMoveSubObject.AID_Int))
                {
                    // smaller one that is being fired.  It contains as well, the encompassing Association Id
                    List<AssociationId> thisOneAssociationIds = new List<AssociationId>(allAssociationIds);
                    thisOneAssociationIds.Remove((AssociationId)remodeledNotificationMoveSubObject.AID_Int);
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                        retValue.Add(new MoveUpdateArgs((AssociationId)remodeledNotificationMoveSubObject.AID_Int,
                            remodeledNotificationMoveSubObject.OID,
                            remodeledNotificationMoveSubObject.KeyTo,
                            (ObjectType)remodeledNotificationMoveSubObject.ObjectType_Int,
                            _session,
                            thisOneAssociationIds,
                            bLocal,
                            idTo,
                            transactionNumber));
                }
            }
            return retValue;
        }

        /// <summary>
        /// Create variant of object update matching. With the global flag set, it yields one
        /// argument for the original type plus one per sub-object, so a creation with two
        /// sub-objects gives three arguments even when types repeat; no duplicate filtering is
        /// done. The same list of sub-object association ids is passed to every argument built
        /// here.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationCreateSubObject> remodeledNotificationCreateSubObjects,
            int serverId,
            bool bLocal,
            int transactionNumber)
        {
            List<ObjectUpdateArgs> retValue = new List<ObjectUpdateArgs>();

            // All encompassing AssociationId has to be the same
            List<AssociationId> allAssociationIds = new List<AssociationId>();
            // all of the sub objects, and their association Ids 
            foreach (RemodeledNotificationCreateSubObject remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                allAssociationIds.Add((AssociationId)remodeledNotificationCreateSubObject.AID_Int);
            }
            if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains(originalOt))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new ObjectUpdateArgs(originalOt, _session, allAssociationIds, bLocal, idTo, transactionNumber));
            }
            foreach (RemodeledNotificationCreateSubObject remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int))
                {
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                        retValue.Add(new ObjectUpdateArgs((ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int, _session, allAssociationIds, bLocal, idTo, transactionNumber));
                }
            }
            return retValue;
        }

        /// <summary>
        /// Delete variant; the rules are those of the create variant, with types and association
        /// ids read from the deleted sub-objects.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationDeleteSubObject> remodeledNotificationDeleteSubObjects,
            int serverId,
            bool bLocal,
            int transactionNumber)
        {
            List<ObjectUpdateArgs> retValue = new List<ObjectUpdateArgs>();

            // All encompassing AssociationId has to be the same
            List<AssociationId> allAssociationIds = new List<AssociationId>();
            // all of the sub objects, and their association Ids 
            foreach (RemodeledNotificationDeleteSubObject remodeledNotificationDeleteSubObject in remodeledNotificationDeleteSubObjects)
            {
                allAssociationIds.Add((AssociationId)remodeledNotificationDeleteSubObject.AID_Int);
            }
            if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains(originalOt))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new ObjectUpdateArgs(originalOt, _session, allAssociationIds, bLocal, idTo, transactionNumber));
            }
            foreach (RemodeledNotificationDeleteSubObject remodeledNotificationDeleteSubObject in remodeledNotificationDeleteSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationDeleteSubObject.ObjectType_Int))
                {
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                        retValue.Add(new ObjectUpdateArgs((ObjectType)remodeledNotificationDeleteSubObject.ObjectType_Int, _session, allAssociationIds, bLocal, idTo, transactionNumber));
                }
            }
            return retValue;
        }

        /// <summary>
        /// Move variant with the same matching: the global flag or a per-type subscription, one
        /// argument per match.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects,
            int serverId,
            bool bLocal,
            int transactionNumber)
        {
            List<ObjectUpdateArgs> retValue = new List<ObjectUpdateArgs>();

            // All encompassing AssociationId has to be the same
            List<AssociationId> allAssociationIds = new List<AssociationId>();
            // all of the sub objects, and their association Ids 
            foreach (RemodeledNotificationMoveSubObject remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                allAssociationIds.Add((AssociationId)remodeledNotificationMoveSubObject.AID_Int);
            }
            if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains(originalOt))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new ObjectUpdateArgs(originalOt, _session, allAssociationIds, bLocal, idTo, transactionNumber));
            }
            foreach (RemodeledNotificationMoveSubObject remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationMoveSubObject.ObjectType_Int))
                {
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                        retValue.Add(new ObjectUpdateArgs((ObjectType)remodeledNotificationMoveSubObject.ObjectType_Int, _session, allAssociationIds, bLocal, idTo, transactionNumber));
                }
            }
            return retValue;
        }

        /// <summary>
        /// Swap variant, following the same matching rules as the other object update builders.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationSwapSubObject> remodeledNotificationSwapSubObjects,
            int serverId,
            bool bLocal,
            int transactionNumber)
        {
            List<ObjectUpdateArgs> retValue = new List<ObjectUpdateArgs>();

            // All encompassing AssociationId has to be the same
            List<AssociationId> allAssociationIds = new List<AssociationId>();
            // all of the sub objects, and their association Ids 
            foreach (RemodeledNotificationSwapSubObject remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                allAssociationIds.Add((AssociationId)remodeledNotificationSwapSubObject.AID_Int);
            }
            if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains(originalOt))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new ObjectUpdateArgs(originalOt, _session, allAssociationIds, bLocal, idTo, transactionNumber));
            }
            foreach (RemodeledNotificationSwapSubObject remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationSwapSubObject.ObjectType_Int))
                {
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                        retValue.Add(new ObjectUpdateArgs((ObjectType)remodeledNotificationSwapSubObject.ObjectType_Int, _session, allAssociationIds, bLocal, idTo, transactionNumber));
                }
            }
            return retValue;
        }

        /// <summary>
        /// Property packet variant. The shared list holds the property ids of the remodeled packets
        /// instead of association ids, and types come from each remodeled packet. The packet's own
        /// property id is not in that list.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationUpdatePacket> remodeledNotificationUpdatePackets,
            int serverId,
            bool bLocal,
            int transactionNumber)
        {
            List<ObjectUpdateArgs> retValue = new List<ObjectUpdateArgs>();

            List<PropertyId> allPropertyIds = new List<PropertyId>();
            foreach (RemodeledNotificationUpdatePacket remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                allPropertyIds.Add((PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int);
            }
            if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains(originalOt))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new ObjectUpdateArgs(originalOt, _session, allPropertyIds, bLocal, idTo, transactionNumber));
            }
            foreach (RemodeledNotificationUpdatePacket remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                if (_bSubscribeToObjectUpdateAll || _setObjectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationUpdatePacket.ObjectType_Int))
                {
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                        retValue.Add(new ObjectUpdateArgs((ObjectType)remodeledNotificationUpdatePacket.ObjectType_Int, _session, allPropertyIds, bLocal, idTo, transactionNumber));
                }
            }
            return retValue;
        }

        /// <summary>
        /// Builds property arguments for one packet. Example: main property P with remodeled
        /// packets for A and B, where P and B are subscribed. P's argument gets [A, B] and the new
        /// value passed in. P is then appended, and B's argument gets [A, P] along with B's own
        /// object type, OID and new value.
        /// </summary>
        private List<PropertyUpdateArgs> GetPropertyUpdateArgsIfSubscribed(PropertyId propertyId,
            object objValue,
            List<RemodeledNotificationUpdatePacket> remodeledNotificationUpdatePackets,
            int serverId,
            int OID,
            ObjectType ot,
            bool bLocal,
            int transactionNumber)
        {
            List<PropertyUpdateArgs> retValue = new List<PropertyUpdateArgs>();
            List<PropertyId> allPropertyIds = new List<PropertyId>();
            foreach (RemodeledNotificationUpdatePacket remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                allPropertyIds.Add((PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int);
            }
            if (_setPropertyUpdateSubscriptions.Contains(propertyId))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new PropertyUpdateArgs(ot, propertyId, objValue, OID, _session, allPropertyIds, bLocal, idTo, transactionNumber));
            }
            allPropertyIds.Add(propertyId);
            foreach (RemodeledNotificationUpdatePacket remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                if (_setPropertyUpdateSubscriptions.Contains((PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int))
                {
                    List<PropertyId> justOnePropertyId = new List<PropertyId>(allPropertyIds);
                    justOnePropertyId.Remove((PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int);
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                        retValue.Add(new PropertyUpdateArgs((ObjectType)remodeledNotificationUpdatePacket.ObjectType_Int, (PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int, remodeledNotificationUpdatePacket.NewValue, remodeledNotificationUpdatePacket.OID, _session, justOnePropertyId, bLocal, idTo, transactionNumber));
                }
            }
            return retValue;
        }

        /// <summary>
        /// Explicit IProxy member; it returns null on every call.
        /// </summary>
        object IProxy.GetProxy()
        {
            return null;
        }

        /// <summary>
        /// Builds swap arguments. A match is the global swap flag or the association being in the
        /// update list. The main argument receives the nKeyTo value passed in, while each
        /// sub-object argument receives that sub-object's OID2 in the same position. The id lists
        /// follow the same rule as for moves.
        /// </summary>
        private List<SwapUpdateArgs> GetSwapUpdateArgsIfSubscribed(AssociationId aid,
            List<RemodeledNotificationSwapSubObject> remodeledNotificationSwapSubObjects,
            int serverId,
            int OID,
            ObjectType ot,
            bool bLocal,
            int nKeyTo,
            int transactionNumber)
        {
            List<SwapUpdateArgs> retValue = new List<SwapUpdateArgs>();

            // All encompassing AssociationId has to be the same
            List<AssociationId> allAssociationIds = new List<AssociationId>();
            // all of the sub objects, and their association Ids 
            foreach (RemodeledNotificationSwapSubObject remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                allAssociationIds.Add((AssociationId)remodeledNotificationSwapSubObject.AID_Int);
            }
            if (_bSubscribeToSwapUpdateAll || _setAssociationUpdateSubscriptions.Contains(aid))
            {
                Identity idTo = _session.GetIdentityNoRetry(serverId);
                if (idTo != null)
                    retValue.Add(new SwapUpdateArgs(aid, OID, nKeyTo, ot, _session, allAssociationIds, bLocal, idTo, transactionNumber));
            }
            allAssociationIds.Add(aid);

            foreach (RemodeledNotificationSwapSubObject remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                if (_bSubscribeToSwapUpdateAll || _setAssociationUpdateSubscriptions.Contains((AssociationId)remodeledNotificationSwapSubObject.AID_Int))
                {
                    // smaller one that is being fired.  It contains as well, the encompassing Association Id
                    List<AssociationId> thisOneAssociationIds = new List<AssociationId>(allAssociationIds);
                    thisOneAssociationIds.Remove((AssociationId)remodeledNotificationSwapSubObject.AID_Int);
                    Identity idTo = _session.GetIdentityNoRetry(serverId);
                    if (idTo != null)
                        retValue.Add(new SwapUpdateArgs((AssociationId)remodeledNotificationSwapSubObject.AID_Int,
                            remodeledNotificationSwapSubObject.OID,
                            remodeledNotificationSwapSubObject.OID2,
                            (ObjectType)remodeledNotificationSwapSubObject.ObjectType_Int,
                            _session,
                            thisOneAssociationIds,
                            bLocal,
                            idTo,
                            transactionNumber));
                }
            }
            return retValue;
        }

        /// <summary>
        /// General events, raised for every matching argument, local or remote, before the matching
        /// Local or Remote event.
        /// </summary>
        public event SubscribedAssociationDeleteEvent SubscribedAssociationDelete;
        public event SubscribedAssociationUpdateEvent SubscribedAssociationUpdate;
        public event SubscribedObjectUpdateEvent SubscribedObjectUpdate;
        public event SubscribedPropertyUpdateEvent SubscribedPropertyUpdate;
        public event SubscribedSwapUpdateEvent SubscribedSwapUpdate;
        public event SubscribedMoveUpdateEvent SubscribedMoveUpdate;
        /// <summary>
        /// Remote variants, raised after the general event when bLocal is false. Transaction start
        /// and completion exist only in the Local and Remote forms.
        /// </summary>
        public event SubscribedAssociationDeleteEvent SubscribedAssociationDeleteRemote;
        public event SubscribedAssociationUpdateEvent SubscribedAssociationUpdateRemote;
        public event SubscribedPropertyUpdateEvent SubscribedPropertyUpdateRemote;
        public event SubscribedSwapUpdateEvent SubscribedSwapUpdateRemote;
        public event SubscribedMoveUpdateEvent SubscribedMoveUpdateRemote;
        public event SubscribedObjectUpdateEvent SubscribedObjectUpdateRemote;
        public event TransactionCompleteEvent TransactionCompletedRemote;
        public event TransactionStartedEvent TransactionStartedRemote;

        /// <summary>
        /// Local variants, raised after the general event when bLocal is true.
        /// </summary>
        public event SubscribedAssociationDeleteEvent SubscribedAssociationDeleteLocal;
        public event SubscribedAssociationUpdateEvent SubscribedAssociationUpdateLocal;
        public event SubscribedPropertyUpdateEvent SubscribedPropertyUpdateLocal;
        public event SubscribedSwapUpdateEvent SubscribedSwapUpdateLocal;
        public event SubscribedMoveUpdateEvent SubscribedMoveUpdateLocal;
        public event SubscribedObjectUpdateEvent SubscribedObjectUpdateLocal;
        public event TransactionCompleteEvent TransactionCompletedLocal;
        public event TransactionStartedEvent TransactionStartedLocal;
    }
}
