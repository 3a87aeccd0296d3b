/*
 * Keeps a session's notification subscriptions and turns incoming create, delete, move, swap and
 * property-update notifications into event arguments for the events a client has subscribed to.
 * Subscribe and Unsubscribe calls fill lists of association, property and object-type ids and set
 * three all-flags. The internal Process methods read that state, build argument lists through the
 * GetXxxIfSubscribed helpers, append each argument to the caller's list and raise it through the
 * Fire helpers. Each Fire helper either calls the handler directly or wraps it in a
 * SendOrPostCallback for the session to deliver, depending on the session's
 * NeedSendOrPostCallback. Property updates first push version numbers into cached objects and only
 * then raise events.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services.ObjectCacheService;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services.SessionService;
using System.Threading;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService
{
    /// <summary>
    /// Implements IDisposable only to empty the four subscription lists, and implements IProxy with
    /// a GetProxy that returns null.
    /// </summary>
    public class SubscriptionService : IDisposable, IProxy
    {
        #region -- Members --

        // Members for update event subscriptions
        private readonly List<AssociationId> _associationDeleteSubscriptions = new List<AssociationId>();
        /// <summary>
        /// Association ids a client asked to watch for updates. Besides creation events, this list
        /// also gates delete events. It also gates move and swap events while the matching all-flag
        /// is off, so one entry here can produce association update, delete, move and swap
        /// arguments.
        /// </summary>
        private readonly List<AssociationId> _associationUpdateSubscriptions = new List<AssociationId>();
        /// <summary>
        /// Set only by SubscribeToMoveUpdate(ObjectType.All). While it is true, every move
        /// notification whose server identity resolves produces MoveUpdateArgs, whatever the
        /// association lists hold. Dispose does not reset it.
        /// </summary>
        private bool _bSubscribeToMoveUpdateAll;
        /// <summary>
        /// True after SubscribeToObjectUpdate(ObjectType.All). Every object type then matches, and
        /// _objectUpdateSubscriptions makes no difference to matching until the flag is cleared
        /// again.
        /// </summary>
        private bool _bSubscribeToObjectUpdateAll;
        /// <summary>
        /// Set only by SubscribeToSwapUpdate(ObjectType.All) and cleared only by
        /// UnsubscribeToSwapUpdate(ObjectType.All). While it is set, every remodeled swap element
        /// yields an argument.
        /// </summary>
        private bool _bSubscribeToSwapUpdateAll;
        /// <summary>
        /// Object types for object-update events. SubscribeToObjectUpdate appends here without a
        /// duplicate check, so a type subscribed twice is stored twice and needs two unsubscribe
        /// calls before it stops matching.
        /// </summary>
        private readonly List<ObjectType> _objectUpdateSubscriptions = new List<ObjectType>();
        /// <summary>
        /// Property ids that GetPropertyUpdateArgsIfSubscribed compares with each packet's own
        /// property and with the property of each remodeled packet.
        /// </summary>
        private readonly List<PropertyId> _setPropertyUpdateSubscriptions = new List<PropertyId>();
        /// <summary>
        /// Set once in the constructor. It supplies identity lookups, the object cache and the
        /// marshaling flag, and it is handed to every argument object built here. The Process
        /// methods dereference it without a null check, while the Fire helpers accept a null
        /// session and then call handlers directly.
        /// </summary>
        private readonly Session _session;

        #endregion -- Members --

        #region -- Events --

        /// <summary>
        /// General events. Each matching change is raised here whatever its origin, and then again
        /// on the Local or Remote twin that the notification's bLocal flag selects, so a handler
        /// attached to both receives the same argument twice.
        /// </summary>
        public event SubscribedAssociationDeleteEvent SubscribedAssociationDelete;
        public event SubscribedAssociationUpdateEvent SubscribedAssociationUpdate;
        public event SubscribedObjectUpdateEvent SubscribedObjectUpdate;
        public event SubscribedPropertyUpdateEvent SubscribedPropertyUpdate;
        public event SubscribedSwapUpdateEvent SubscribedSwapUpdate;
        public event SubscribedMoveUpdateEvent SubscribedMoveUpdate;

        /// <summary>
        /// Remote variants, selected when bLocal is false. Transactions have no general event and
        /// exist only as this Remote and Local pair.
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
        /// Local variants, selected when bLocal is true. They receive the same argument objects
        /// that the general events received just before.
        /// </summary>
        public event SubscribedAssociationDeleteEvent SubscribedAssociationDeleteLocal;
        public event SubscribedAssociationUpdateEvent SubscribedAssociationUpdateLocal;
        public event SubscribedPropertyUpdateEvent SubscribedPropertyUpdateLocal;
        public event SubscribedSwapUpdateEvent SubscribedSwapUpdateLocal;
        public event SubscribedMoveUpdateEvent SubscribedMoveUpdateLocal;
        public event SubscribedObjectUpdateEvent SubscribedObjectUpdateLocal;
        public event TransactionCompleteEvent TransactionCompletedLocal;
        public event TransactionStartedEvent TransactionStartedLocal;

        #endregion -- Events --

        #region -- Methods --

        /// <summary>
        /// Only code inside the assembly can create the service. A null session is tolerated by the
        /// Fire helpers, but any Process method that reads identities or the object cache would
        /// throw on it.
        /// </summary>
        internal SubscriptionService(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Empties the four id lists so no association, object-type or property id matches
        /// afterwards. The three all-flags and the attached handlers are left as they are, so an
        /// ObjectType.All subscription keeps matching after disposal.
        /// </summary>
        public void Dispose()
        {
            _setPropertyUpdateSubscriptions?.Clear();
            _associationUpdateSubscriptions?.Clear();
            _objectUpdateSubscriptions?.Clear();
            _associationDeleteSubscriptions?.Clear();
        }

        /// <summary>
        /// Returns true for every property id; the argument takes no part in the result.
        /// </summary>
        public bool IsValidPropertyUpdate(PropertyId id)
        {
            return true;
        }

        /// <summary>
        /// Overload taking ObjectServerType with an empty body. It records nothing; only the
        /// AssociationId overload below changes _associationDeleteSubscriptions.
        /// </summary>
        [Obsolete("This method makes no sense and has no effect.")]
        public void SubscribeToAssociationDelete(ObjectServerType id)
        {
        }

        /// <summary>
        ///     Subscribe to deletion of associations under a given ObjectServerType
        /// </summary>
        /// <param name="associationId"></param>
        public void SubscribeToAssociationDelete(AssociationId associationId)
        {
            // Adds the id only when it is absent, so repeated subscriptions stay a single entry
            // and one unsubscribe call clears it.
            try
            {
                if (!_associationDeleteSubscriptions.Contains(associationId))
                    _associationDeleteSubscriptions.Add(associationId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToAssociationDelete got exception: " + exc, Logger.LogLevel.Error);
                // The exception is logged at Error level and then rethrown with throw, which keeps
                // its original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Same add-once rule as for deletes. An id added here also counts when delete, move and
        /// swap notifications are matched.
        /// </summary>
        public void SubscribeToAssociationUpdate(AssociationId id)
        {
            try
            {
                // The Contains check keeps the list free of duplicates, so one
                // UnsubscribeToAssociationUpdate call is enough to clear the id.
                if (!_associationUpdateSubscriptions.Contains(id))
                    _associationUpdateSubscriptions.Add(id);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToAssociationUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Only ObjectType.All has an effect, and it sets the move all-flag. Any specific type is
        /// ignored, so per-association move events come only from ids in
        /// _associationUpdateSubscriptions.
        /// </summary>
        public void SubscribeToMoveUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                    _bSubscribeToMoveUpdateAll = true;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToMoveUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// ObjectType.All sets the all-flag and leaves the list alone. Any other type is appended,
        /// even if it is already present.
        /// </summary>
        public void SubscribeToObjectUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                    _bSubscribeToObjectUpdateAll = true;
                else
                    _objectUpdateSubscriptions.Add(id);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToObjectUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Same add-once rule as for associations, so each property id is stored at most once.
        /// </summary>
        public void SubscribeToPropertyUpdate(PropertyId id)
        {
            try
            {
                if (!_setPropertyUpdateSubscriptions.Contains(id))
                    _setPropertyUpdateSubscriptions.Add(id);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToPropertyUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Only ObjectType.All has an effect, and it sets the swap all-flag. Specific types are
        /// ignored here as well; per-association swap events depend on the association update list.
        /// </summary>
        public void SubscribeToSwapUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                    _bSubscribeToSwapUpdateAll = true;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToSwapUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Overload taking ObjectServerType with an empty body. Calling it changes no subscription.
        /// </summary>
        [Obsolete("This method makes no sense and has no effect.")]
        public void UnsubscribeToAssociationDelete(ObjectServerType id)
        {
        }

        /// <summary>
        ///     Unsubscribe to deletion of associations under a given ObjectServerType
        /// </summary>
        /// <param name="associationId"></param>
        public void UnsubscribeToAssociationDelete(AssociationId associationId)
        {
            try
            {
                // List.Remove on a missing id only returns false, so the Contains check changes no
                // outcome and an unknown id passes without error.
                if (_associationDeleteSubscriptions.Contains(associationId))
                    _associationDeleteSubscriptions.Remove(associationId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToAssociationDelete got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        public void UnsubscribeToAssociationUpdate(AssociationId id)
        {
            try
            {
                // Removes the first occurrence of the id. An id that was never subscribed is
                // ignored without error.
                _associationUpdateSubscriptions.Remove(id);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToAssociationUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        public void UnsubscribeToMoveUpdate(ObjectType id)
        {
            try
            {
                // Only ObjectType.All clears the flag; any other value leaves the subscription
                // state unchanged.
                if (id == ObjectType.All)
                    _bSubscribeToMoveUpdateAll = false;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToMoveUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        public void UnsubscribeToObjectUpdate(ObjectType id)
        {
            try
            {
                // Clearing the all-flag leaves the specific types in the list active. Removing a
                // specific type takes out only its first occurrence, and while the all-flag is
                // still set that type keeps matching anyway.
                if (id == ObjectType.All)
                    _bSubscribeToObjectUpdateAll = false;
                else
                    _objectUpdateSubscriptions.Remove(id);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToObjectUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        public void UnsubscribeToPropertyUpdate(PropertyId id)
        {
            try
            {
                // Removes the first occurrence of the id. A missing id only makes Remove return
                // false.
                _setPropertyUpdateSubscriptions.Remove(id);
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToPropertyUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        public void UnsubscribeToSwapUpdate(ObjectType id)
        {
            try
            {
                // Only ObjectType.All clears the swap flag; any other value is ignored.
                if (id == ObjectType.All)
                    _bSubscribeToSwapUpdateAll = false;
            }
            catch (Exception exc)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToSwapUpdate got exception: " + exc, Logger.LogLevel.Error);
                throw;
            }
        }

        // Send call back to the client appropriately. Either it is a shared session, or use SendOrPostCrossThread (session contains the SynchrolizationContext to do this)
        internal void FireSubscribedMoveUpdate(MoveUpdateArgs args, SubscribedMoveUpdateEvent eventToFire)
        {
            try
            {
                if (eventToFire != null)
                {
                    // When the session asks for marshaling, the handler call is wrapped in a
                    // SendOrPostCallback, which ignores its state argument, and handed to
                    // SendCallback. Otherwise the handler runs synchronously on the thread that
                    // processes the notification. A null eventToFire means nobody is attached, and
                    // nothing happens.
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var sendCallback = new SendOrPostCallback(a => eventToFire.Invoke(this, args));
                        _session?.SendCallback(sendCallback);
                    }
                    else
                    {
                        eventToFire.Invoke(this, args);
                    }
                }
            }
            catch (Exception exc)
            {
                // Handler exceptions are logged and not rethrown, so one failing subscriber does
                // not stop the remaining events of the same notification. Invoking a multicast
                // delegate stops at the first handler that throws, so later handlers on that same
                // event miss this argument. Only exceptions raised before this method returns are
                // caught here.
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, exc);
            }
        }

        /// <summary>
        /// Same dispatch as FireSubscribedMoveUpdate. There is no listOfArgs parameter, so callers
        /// add the argument to their list themselves.
        /// </summary>
        internal void FireSubscribedObjectUpdate(ObjectUpdateArgs args, SubscribedObjectUpdateEvent eventToFire)
        {
            try
            {
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var sendCallback = new SendOrPostCallback(a => eventToFire.Invoke(this, args));
                        _session?.SendCallback(sendCallback);
                    }
                    else
                    {
                        eventToFire.Invoke(this, args);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, exc);
            }
        }

        /// <summary>
        /// Unlike the move, object and swap helpers, this one can append the argument to
        /// listOfArgs. ProcessUpdateSubscriptionsPackets passes null and adds the argument itself,
        /// so on that path each argument lands in the list once.
        /// </summary>
        internal void FireSubscribedPropertyUpdate(PropertyUpdateArgs updateArgs,
            SubscribedPropertyUpdateEvent eventToFire,
            List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                listOfArgs?.Add(updateArgs);
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var sendCallback = new SendOrPostCallback(a => eventToFire.Invoke(this, updateArgs));
                        _session?.SendCallback(sendCallback);
                    }
                    else
                    {
                        eventToFire.Invoke(this, updateArgs);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, exc);
            }
        }

        /// <summary>
        /// Same dispatch as FireSubscribedMoveUpdate, for swap arguments, and the same
        /// catch-and-log rule for handler exceptions.
        /// </summary>
        internal void FireSubscribedSwapUpdate(SwapUpdateArgs args, SubscribedSwapUpdateEvent eventToFire)
        {
            try
            {
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var sendCallback = new SendOrPostCallback(a => eventToFire.Invoke(this, args));
                        _session?.SendCallback(sendCallback);
                    }
                    else
                    {
                        eventToFire.Invoke(this, args);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, exc);
            }
        }

        /// <summary>
        /// Raises either TransactionCompletedLocal or TransactionCompletedRemote, never both, and
        /// passes the argument list collected while the transaction was processed. In the marshaled
        /// branch the lambda reads the event field again at the moment it runs, not the delegate
        /// checked here.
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
                            var sendCallback = new SendOrPostCallback(a => TransactionCompletedLocal.Invoke(this, args));
                            _session?.SendCallback(sendCallback);
                        }
                        else
                        {
                            TransactionCompletedLocal.Invoke(this, args);
                        }
                    }
                }
                else
                {
                    if (TransactionCompletedRemote != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            var sendCallback = new SendOrPostCallback(a => TransactionCompletedRemote.Invoke(this, args));
                            _session?.SendCallback(sendCallback);
                        }
                        else
                        {
                            TransactionCompletedRemote.Invoke(this, args);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // The exception is only logged, so a failing handler does not reach the code that
                // completes the transaction.
                Logger.DoLog("TransactionCompleted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same Local or Remote choice, for the start of a transaction. Handlers receive only the
        /// sender and no arguments.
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
                            var sendCallback = new SendOrPostCallback(a => TransactionStartedLocal.Invoke(this));
                            _session?.SendCallback(sendCallback);
                        }
                        else
                        {
                            TransactionStartedLocal.Invoke(this);
                        }
                    }
                }
                else
                {
                    if (TransactionStartedRemote != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            var sendCallback = new SendOrPostCallback(a => TransactionStartedRemote.Invoke(this));
                            _session?.SendCallback(sendCallback);
                        }
                        else
                        {
                            TransactionStartedRemote.Invoke(this);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("TransactionStarted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Handles a sub-object creation in two steps: association-update arguments first, then
        /// object-update arguments. Each argument is appended to listOfArgs and raised on the
        /// general event and then on the Local or Remote twin. The int ids carried by the
        /// notification are cast to AssociationId and ObjectType here or inside the helpers.
        /// </summary>
        internal void ProcessCreateSubObjectSubscriptions(NotificationCreateSubObject notificationCreate, bool bLocal,
            List<UpdateEventArgs> listOfArgs, int transactionNumber)
        {
            // This bit is for the Assoc Update
            var associationUpdateArgs = GetAssociationUpdateArgsIfSubscribed(notificationCreate.AID_Int,
                notificationCreate.RemodeledNotificationCreateSubObjects,
                notificationCreate.ServerId_Long, notificationCreate.OID_Long, notificationCreate.ObjectType_Int,
                bLocal, transactionNumber);
            // Arguments come back in order: the notification's own association first, if it is
            // subscribed, then one for each subscribed remodeled element.
            foreach (var associationUpdateArg in associationUpdateArgs)
            {
                Logger.DoLog("ProcessCreateSubObjecSubscriptions() firing AssociationUpdate events for {0}",
                    associationUpdateArg);
                // The argument is added to listOfArgs here once; both fire calls pass null so
                // they add nothing more.
                listOfArgs.Add(associationUpdateArg);
                FireSubscribedAssociationUpdate(associationUpdateArg, SubscribedAssociationUpdate,
                    null);
                FireSubscribedAssociationUpdate(associationUpdateArg,
                    bLocal ? SubscribedAssociationUpdateLocal : SubscribedAssociationUpdateRemote,
                    null);
            }

            // This bit is for the Object Update
            var ot = (ObjectType)notificationCreate.ObjectType_Int;
            // The overload taking RemodeledNotificationCreateSubObject lists is chosen by element
            // type. It matches the notification's own type and then each remodeled element's type.
            var objectUpdateArgs = GetObjectUpdateArgsIfSubscribed(ot,
                notificationCreate.RemodeledNotificationCreateSubObjects,
                notificationCreate.ServerId_Long, bLocal, transactionNumber);
            foreach (var objectUpdateArg in objectUpdateArgs)
            {
                listOfArgs.Add(objectUpdateArg);
                Logger.DoLog("ProcessCreateSubObjecSubscriptions() firing ObjectUpdate events for {0}",
                    objectUpdateArg);
                FireSubscribedObjectUpdate(objectUpdateArg, SubscribedObjectUpdate);
                FireSubscribedObjectUpdate(objectUpdateArg, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
            }
        }

        /// <summary>
        /// Delete notifications arrive already split into ids. The delete helper matches aid
        /// against both the delete and the update lists, and object updates build their tree from
        /// the same remodeled list.
        /// </summary>
        internal void ProcessDeleteSubscriptions(long nServerObjId, long nSubObjectId, AssociationId aid,
            ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs,
            List<RemodeledNotificationDeleteSubObject> remodeledExtensions, int transactionNumber)
        {
            // The remodeled delete elements are passed as-is; both helpers read AID_Int and
            // ObjectType_Int from them, and the delete helper also reads OID_Long.
            var associationDeleteArgs = GetAssociationDeleteArgsArgsIfSubscribed(aid, remodeledExtensions, nServerObjId,
                nSubObjectId, objectType,
                bLocal, transactionNumber);
            foreach (var associationDeleteArg in associationDeleteArgs)
            {
                // The argument goes into listOfArgs before either event is raised, so the list
                // holds it even if a handler throws.
                listOfArgs.Add(associationDeleteArg);
                Logger.DoLog("ProcessDeleteSubscriptions() firing AssociationDelete events for {0}",
                    associationDeleteArg);
                // Both delete calls pass null, so the argument is not added again.
                FireSubscribedAssociationDelete(associationDeleteArg, SubscribedAssociationDelete, null);
                FireSubscribedAssociationDelete(associationDeleteArg,
                    bLocal ? SubscribedAssociationDeleteLocal : SubscribedAssociationDeleteRemote, null);
            }

            // The object-update overload for delete elements is chosen by the remodeled list's
            // element type.
            var objectUpdateArgs = GetObjectUpdateArgsIfSubscribed(objectType, remodeledExtensions, nServerObjId, bLocal,
                transactionNumber);
            foreach (var objectUpdateArg in objectUpdateArgs)
            {
                listOfArgs.Add(objectUpdateArg);
                Logger.DoLog("ProcessDeleteSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArg);
                FireSubscribedObjectUpdate(objectUpdateArg, SubscribedObjectUpdate);
                FireSubscribedObjectUpdate(objectUpdateArg, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
            }
        }

        /// <summary>
        /// Nothing at all is raised unless the session can resolve the server object's identity.
        /// The helpers then resolve it again for each argument they build.
        /// </summary>
        internal void ProcessMoveSubscriptions(NotificationMoveSubObject move, AssociationId nAid, ObjectType objectType,
            bool bLocal, List<UpdateEventArgs> listOfArgs,
            List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects, int transactionNumber)
        {
            // The second argument of GetIdentityNoRetry is true in every call in this class.
            if (_session.GetIdentityNoRetry(move.ServerId_Long, true) != null)
            {
                // move.KeyTo becomes the key of the argument for the notification's own
                // association; remodeled elements supply their own KeyTo.
                var lMoveUpdateArgs = GetMoveUpdateArgsIfSubscribed(nAid, remodeledNotificationMoveSubObjects,
                    move.ServerId_Long, move.OID_Long,
                    objectType,
                    bLocal, move.KeyTo, transactionNumber);
                foreach (var moveUpdateArg in lMoveUpdateArgs)
                {
                    Logger.DoLog("ProcessMoveSubscriptions() firing MoveUpdate events for {0}", moveUpdateArg);
                    listOfArgs.Add(moveUpdateArg);
                    // Every move argument is raised twice: once on the general move event and once
                    // on the Local or Remote twin that bLocal selects.
                    FireSubscribedMoveUpdate(moveUpdateArg, SubscribedMoveUpdate);
                    FireSubscribedMoveUpdate(moveUpdateArg, bLocal ? SubscribedMoveUpdateLocal : SubscribedMoveUpdateRemote);
                }

                //objectUpdateArgs
                var objectUpdateArgs = GetObjectUpdateArgsIfSubscribed(objectType, remodeledNotificationMoveSubObjects,
                    move.ServerId_Long, bLocal, transactionNumber);
                foreach (var objectUpdateArg in objectUpdateArgs)
                {
                    listOfArgs.Add(objectUpdateArg);
                    Logger.DoLog("ProcessMoveSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArg);
                    FireSubscribedObjectUpdate(objectUpdateArg, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(objectUpdateArg, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Swap counterpart of ProcessMoveSubscriptions, gated by the same identity check on the
        /// server id.
        /// </summary>
        internal void ProcessSwapSubscriptions(NotificationSwapSubObject swap, AssociationId nAid,
            ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs,
            List<RemodeledNotificationSwapSubObject> remodeledExtensions, int transactionNumber)
        {
            if (_session.GetIdentityNoRetry(swap.ServerId_Long, true) != null)
            {
                // swap.OID2_Long is passed in the parameter named nKeyTo, so the argument for the
                // notification's own association carries the second object's id in that slot.
                // Remodeled elements supply their own OID2_Long.
                var swapUpdateArgs = GetSwapUpdateArgsIfSubscribed(nAid, remodeledExtensions, swap.ServerId_Long,
                    swap.OID_Long,
                    objectType,
                    bLocal, swap.OID2_Long, transactionNumber);
                foreach (var swapUpdateArg in swapUpdateArgs)
                {
                    listOfArgs.Add(swapUpdateArg);
                    Logger.DoLog("ProcessSwapSubscriptions() firing SwapUpdate events for {0}", swapUpdateArg);
                    FireSubscribedSwapUpdate(swapUpdateArg, SubscribedSwapUpdate);
                    FireSubscribedSwapUpdate(swapUpdateArg, bLocal ? SubscribedSwapUpdateLocal : SubscribedSwapUpdateRemote);
                }

                //objectUpdateArgs
                var objectUpdateArgs = GetObjectUpdateArgsIfSubscribed(objectType, remodeledExtensions,
                    swap.ServerId_Long, bLocal, transactionNumber);
                // Each object-update argument is appended to listOfArgs and raised on the general
                // event and then on the Local or Remote twin.
                foreach (var objectUpdateArg in objectUpdateArgs)
                {
                    listOfArgs.Add(objectUpdateArg);
                    Logger.DoLog("ProcessSwapSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArg);
                    FireSubscribedObjectUpdate(objectUpdateArg, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(objectUpdateArg, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Entry point for a property-update notification. It looks up the server object in the
        /// session's object cache, seeds a dictionary that lives only for this notification with
        /// it, and processes the packets with version handling switched on. If the cache has no
        /// such object, version numbers are skipped, but property and object events are still
        /// raised.
        /// </summary>
        internal void ProcessUpdateSubscriptions(NotificationUpdate notificationUpdate, bool bLocal,
            List<UpdateEventArgs> listOfArgs, int transactionNumber)
        {
            var dictObjectCache = new Dictionary<long, ObjectBase>();
            var serverObjectId = notificationUpdate.ServerId_Long;
            // The result is passed on as the NamedObjectBase that version handling searches for
            // sub-objects.
            var serverObject = _session.ObjectCache.GetServerObject(serverObjectId);
            if (serverObject != null)
                dictObjectCache.Add(serverObjectId, serverObject);

            // Passing true together with a non-null dictionary meets the precondition
            // ProcessVersionNumberUpdates has for its dictionary.
            ProcessUpdateSubscriptionsPackets(notificationUpdate, bLocal, listOfArgs, transactionNumber, true,
                dictObjectCache, serverObject);
        }

        // This function will process INDIVIDUAL packets in an update notification
        internal void ProcessUpdateSubscriptionsPackets(NotificationUpdate notificationUpdate, bool bLocal,
            List<UpdateEventArgs> listOfArgs, int transactionNumber, bool bProcessVersionNumbers = false,
            Dictionary<long, ObjectBase> dictObjectCache = null, NamedObjectBase namedObjectBase = null)
        {
            // Each packet is handled completely, version update first, then property events, then
            // object events, before the next packet starts, so event order follows packet order.
            foreach (
                var notificationUpdatePacket in notificationUpdate.Packets)
            {
                // Iterate through each property change related to a server object and process any version number updates in the update notification
                if (bProcessVersionNumbers)
                    if (namedObjectBase != null)
                        ProcessVersionNumberUpdates(dictObjectCache, namedObjectBase, notificationUpdatePacket);

                // Handle PropertyUpdated messages
                var propertyId = (PropertyId)notificationUpdatePacket.PropertyId_Int;
                // The object type comes from the notification and not from the packet, so every
                // packet of one notification uses the same type for its own arguments.
                var ot = (ObjectType)notificationUpdate.ObjectType_Int;
                // The packet's NewValue becomes the value of the argument for its own property;
                // remodeled packets carry their own NewValue.
                var propertyUpdateArgs = GetPropertyUpdateArgsIfSubscribed(propertyId,
                    notificationUpdatePacket.NewValue,
                    notificationUpdatePacket.RemodeledNotificationUpdatePackets,
                    notificationUpdate.ServerId_Long,
                    notificationUpdate.OID_Long, ot, bLocal, transactionNumber);
                // Each argument is added to listOfArgs once here, and both fire calls pass null,
                // so no second copy is added.
                foreach (var propertyUpdateArg in propertyUpdateArgs)
                {
                    listOfArgs.Add(propertyUpdateArg);
                    Logger.DoLog("ProcessUpdateSubscriptions() firing events for {0}", propertyUpdateArg);
                    FireSubscribedPropertyUpdate(propertyUpdateArg, SubscribedPropertyUpdate, null);
                    FireSubscribedPropertyUpdate(propertyUpdateArg,
                        bLocal ? SubscribedPropertyUpdateLocal : SubscribedPropertyUpdateRemote, null);
                }

                // Handle Object Update messages
                var objectUpdateArgs = GetObjectUpdateArgsIfSubscribed(ot,
                    notificationUpdatePacket.RemodeledNotificationUpdatePackets,
                    notificationUpdate.ServerId_Long, bLocal, transactionNumber);
                // These arguments come from the RemodeledNotificationUpdatePacket overload, whose
                // tree holds property ids and not association ids.
                foreach (var objectUpdateArg in objectUpdateArgs)
                {
                    listOfArgs.Add(objectUpdateArg);
                    Logger.DoLog("ProcessUpdateSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArg);
                    FireSubscribedObjectUpdate(objectUpdateArg, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(objectUpdateArg, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Applies only the version numbers of a notification and raises no event. If the object
        /// cache has no server object for the id, nothing changes.
        /// </summary>
        internal void ProcessVersionNumberUpdates(NotificationUpdate notificationUpdate, bool bLocal,
            List<UpdateEventArgs> listOfArgs)
        {
            var dictObjectCache = new Dictionary<long, ObjectBase>();
            var serverObjectId = notificationUpdate.ServerId_Long;
            var serverObjectUpdated = _session.ObjectCache.GetServerObject(serverObjectId);
            if (serverObjectUpdated != null)
            {
                // The server object is stored under its own server id, so a packet whose OID
                // equals that id resolves without a sub-object search.
                dictObjectCache.Add(serverObjectId, serverObjectUpdated);
                foreach (
                    var notificationUpdatePacket in notificationUpdate.Packets)
                    ProcessVersionNumberUpdates(dictObjectCache, serverObjectUpdated, notificationUpdatePacket);
            }
        }

        /// <summary>
        /// Finds the object a packet refers to and stamps the packet's version on that property.
        /// The dictionary is checked first; otherwise InternalFindSubObject searches the server
        /// object, and only hits that are ObjectBase are cached. Misses are not cached and are
        /// searched again for each later packet with the same OID. Example: packets for OIDs 7, 9,
        /// 7 where 7 is a sub-object and 9 is unknown; 7 is searched once, served from the
        /// dictionary the second time, and 9 is searched each time.
        /// </summary>
        internal void ProcessVersionNumberUpdates(
            Dictionary<long, ObjectBase> dictObjectCache,
            NamedObjectBase serverObjectUpdated,
            NotificationUpdatePacket packet)
        {
            var oid = packet.OID_Long;
            ObjectBase objectBase = null;
            // The dictionary must be non-null; ContainsKey on a null dictionary would throw before
            // any lookup.
            if (dictObjectCache.ContainsKey(oid))
            {
                objectBase = dictObjectCache[oid];
            }
            else
            {
                var iObject = serverObjectUpdated.InternalFindSubObject(oid);
                if (iObject != null)
                {
                    // The as-cast yields null for a found object that is not an ObjectBase, and
                    // such an object gets no version update.
                    objectBase = iObject as ObjectBase;
                    if (objectBase != null)
                        dictObjectCache.Add(oid, objectBase);
                }
            }

            // When no object was found, the packet's version is not applied anywhere.
            objectBase?.UpdateVersion((PropertyId)packet.PropertyId_Int, packet.Version);
        }

        // Used internally
        private void FireSubscribedAssociationDelete(AssociationDeleteArgs deleteArgs,
            SubscribedAssociationDeleteEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                // Appends to listOfArgs only when a list is passed; ProcessDeleteSubscriptions
                // passes null because it has already added the argument.
                listOfArgs?.Add(deleteArgs);
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var args = deleteArgs;
                        var sendCallback = new SendOrPostCallback(a => eventToFire.Invoke(this, args));
                        _session?.SendCallback(sendCallback);
                    }
                    else
                    {
                        eventToFire.Invoke(this, deleteArgs);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, exc);
            }
        }

        // Used internally
        private void FireSubscribedAssociationUpdate(AssociationUpdateArgs updateArgs,
            SubscribedAssociationUpdateEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                // Appends only for a non-null list; ProcessCreateSubObjectSubscriptions passes
                // null after adding the argument itself.
                listOfArgs?.Add(updateArgs);
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var sendCallback = new SendOrPostCallback(a => eventToFire.Invoke(this, updateArgs));
                        _session?.SendCallback(sendCallback);
                    }
                    else
                    {
                        eventToFire.Invoke(this, updateArgs);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, exc);
            }
        }

        // Used internally
        private List<AssociationDeleteArgs> GetAssociationDeleteArgsArgsIfSubscribed(AssociationId aid,
            List<RemodeledNotificationDeleteSubObject> remodeledNotificationCreateSubObjects, long serverId, long oid,
            ObjectType ot, bool bLocal, int transactionNumber)
        {
            // Builds the delete arguments. The tree starts as the remodeled elements' association
            // ids in list order, which the code treats as parent to child. Example: aid C with
            // elements A and B. If C is in either list, an argument for C receives the tree list
            // while it holds [A, B]. C is then appended, and each subscribed element gets its own
            // copy without its own id, so B gets [A, C].
            var listDeleteArgs = new List<AssociationDeleteArgs>();
            var associationTree = new List<AssociationId>();

            // Create an assocation tree in an ordered manner from parent to child
            // Add all parent down to direct parent
            foreach (var remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
                associationTree.Add((AssociationId)remodeledNotificationCreateSubObject.AID_Int);

            // Add the original association associating direct parent
            if (_associationDeleteSubscriptions.Contains(aid) || _associationUpdateSubscriptions.Contains(aid))
            {
                // A null identity drops this argument without notice. The lookup is repeated for
                // every argument, although serverId stays the same.
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    // The session, bLocal, identity and transaction number go into every argument
                    // unchanged from the notification.
                    listDeleteArgs.Add(new AssociationDeleteArgs(aid, oid, ot, _session, associationTree,
                        bLocal, identity, transactionNumber));
                }
            }

            // Add the original association associating OID to the assoc tree
            associationTree.Add(aid);

            // Add the association identified by each remodeled element = this identifies all the subobject creations
            foreach (var remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                // An element matches if its id is in either the delete or the update list, the
                // same rule as for the notification's own aid.
                if (_associationDeleteSubscriptions.Contains((AssociationId)remodeledNotificationCreateSubObject.AID_Int)
                    || _associationUpdateSubscriptions.Contains(
                        (AssociationId)remodeledNotificationCreateSubObject.AID_Int))
                {
                    // A fresh copy for each element keeps one element's removal from affecting the
                    // next. List.Remove drops only the first occurrence, so an id that appears
                    // twice in the tree stays once.
                    var associationTreeCopy = new List<AssociationId>(associationTree);
                    associationTreeCopy.Remove(
                        (AssociationId)remodeledNotificationCreateSubObject.AID_Int); // remove redundant association

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        listDeleteArgs.Add(new AssociationDeleteArgs(
                            (AssociationId)remodeledNotificationCreateSubObject.AID_Int,
                            remodeledNotificationCreateSubObject.OID_Long,
                            (ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int,
                            _session, associationTreeCopy,
                            bLocal, identity, transactionNumber));
                    }
                }
            }

            return listDeleteArgs;
        }

        // Used internally
        private List<AssociationUpdateArgs> GetAssociationUpdateArgsIfSubscribed(int originalAid,
            List<RemodeledNotificationCreateSubObject> remodeledNotificationCreateSubObjects, long serverId, long oid,
            int ot, bool bLocal, int transactionNumber)
        {
            // Uses the same tree scheme as the delete helper, with three differences: only the
            // update list is consulted, the original id is appended only when the tree lacks it,
            // and an element identical to the original is skipped.
            var listUpdateArgs = new List<AssociationUpdateArgs>();
            var tAid = (AssociationId)originalAid;
            var associationTree = new List<AssociationId>(); // Create an assocation tree in an ordered manner from parent to child

            // Add all parent down to direct parent
            foreach (var remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
                associationTree.Add((AssociationId)remodeledNotificationCreateSubObject.AID_Int);

            // Add the original association associating direct parent
            if (_associationUpdateSubscriptions.Contains(tAid))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    listUpdateArgs.Add(new AssociationUpdateArgs(tAid, oid, (ObjectType)ot, _session,
                        associationTree,
                        bLocal, identity, transactionNumber));
                }
            }

            // Add the original association associating OID to the assoc tree
            if (!associationTree.Contains(tAid))
                associationTree.Add(tAid);

            // Add the association identified by each remodeled element = this identifies all the subobject creations
            foreach (var remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                if (_associationUpdateSubscriptions.Contains(
                    (AssociationId)remodeledNotificationCreateSubObject.AID_Int))
                {
                    // An element is skipped only when aid, oid and type all equal the
                    // notification's own. Example: original (aid 5, oid 10, type 3) and element
                    // (5, 10, 3) give no second argument; element (5, 11, 3) gives one.
                    if (originalAid != remodeledNotificationCreateSubObject.AID_Int
                        || oid != remodeledNotificationCreateSubObject.OID_Long
                        || ot != remodeledNotificationCreateSubObject.ObjectType_Int)
                    {
                        // Because the original id was appended only if absent, removing an
                        // element's id can leave the tree without that id at all. Example: tree
                        // [A, B], original A; element B gets [A], and element A gets [B].
                        var associationTreeCopy = new List<AssociationId>(associationTree);
                        associationTreeCopy.Remove(
                            (AssociationId)
                            remodeledNotificationCreateSubObject.AID_Int); // remove redundant association

                        var identity = _session.GetIdentityNoRetry(serverId, true);
                        if (identity != null)
                        {
                            var associationUpdateArgs = new AssociationUpdateArgs(
                                (AssociationId)remodeledNotificationCreateSubObject.AID_Int,
                                remodeledNotificationCreateSubObject.OID_Long,
                                (ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int,
                                _session, associationTreeCopy,
                                bLocal, identity, transactionNumber);
                            // Contains relies on AssociationUpdateArgs equality to keep an equal
                            // argument from being added twice.
                            if (!listUpdateArgs.Contains(associationUpdateArgs))
                                listUpdateArgs.Add(associationUpdateArgs);
                        }
                    }
                }
            }

            return listUpdateArgs;
        }

        // Used internally
        private List<MoveUpdateArgs> GetMoveUpdateArgsIfSubscribed(AssociationId aid,
            List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects, long serverId, long oid,
            ObjectType ot, bool bLocal,
            int nKeyTo, int transactionNumber)
        {
            // Matches when the move all-flag is set or when the association id is in the update
            // list. With the flag set, the notification's own association and every remodeled
            // element each yield an argument.
            var listMoveUpdateArgs = new List<MoveUpdateArgs>();
            var associationTree = new List<AssociationId>(); // Create an assocation tree in an ordered manner from parent to child

            foreach (var remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
                associationTree.Add((AssociationId)remodeledNotificationMoveSubObject.AID_Int);
            // Add all parent down to direct parent

            // Add the original association associating direct parent
            if (_bSubscribeToMoveUpdateAll || _associationUpdateSubscriptions.Contains(aid))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    // nKeyTo is taken from the notification's KeyTo; the tree list passed here
                    // holds only the remodeled elements' ids at this point.
                    listMoveUpdateArgs.Add(new MoveUpdateArgs(aid, oid, nKeyTo, ot, _session, associationTree, bLocal,
                        identity, transactionNumber));
                }
            }

            // Add the original association associating OID to the assoc tree
            associationTree.Add(aid);

            // Add the association identified by each remodeled element = this identifies all the subobject creations
            foreach (var remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                if (_bSubscribeToMoveUpdateAll ||
                    _associationUpdateSubscriptions.Contains(
                        (AssociationId)remodeledNotificationMoveSubObject.AID_Int))
                {
                    // Each element gets its own copy of the tree with its own id removed. Example:
                    // elements A and B, aid C; B gets [A, C].
                    var associationTreeCopy = new List<AssociationId>(associationTree);
                    associationTreeCopy.Remove(
                        (AssociationId)remodeledNotificationMoveSubObject.AID_Int); // remove redundant association

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        // Remodeled elements supply their own OID, KeyTo and object type, so each
                        // argument describes that element and not the notification's object.
                        listMoveUpdateArgs.Add(new MoveUpdateArgs(
                            (AssociationId)remodeledNotificationMoveSubObject.AID_Int,
                            remodeledNotificationMoveSubObject.OID_Long,
                            remodeledNotificationMoveSubObject.KeyTo,
                            (ObjectType)remodeledNotificationMoveSubObject.ObjectType_Int,
                            _session, associationTreeCopy,
                            bLocal, identity, transactionNumber));
                    }
                }
            }

            return listMoveUpdateArgs;
        }

        // Used internally
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationCreateSubObject> remodeledNotificationCreateSubObjects, long serverId, bool bLocal,
            int transactionNumber)
        {
            // Produces one argument for the notification's own type and one for each remodeled
            // element whose type matches. Every argument receives the same tree list, holding only
            // the remodeled elements' association ids, with no copy per element and no original id
            // appended. Example: type T subscribed, elements of types T and U: two arguments, both
            // for T.
            var listObjectUpdateArgs = new List<ObjectUpdateArgs>();
            var associationTree = new List<AssociationId>(); // Create an assocation tree in an ordered manner from parent to child

            foreach (var remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
                associationTree.Add((AssociationId)remodeledNotificationCreateSubObject.AID_Int);
            // Add all parent down to direct parent

            // Add update for association we are watching
            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                // The identity is looked up again for every matching argument; a null result drops
                // only that argument.
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                        originalOt, _session, associationTree,
                        bLocal, identity, transactionNumber));
                }
            }

            // Matching here looks only at object types, never at association ids, so the
            // association lists have no effect.
            foreach (var remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                            (ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int,
                            _session, associationTree,
                            bLocal, identity, transactionNumber));
                    }
                }
            }

            return listObjectUpdateArgs;
        }

        // Used internally
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationDeleteSubObject> remodeledNotificationDeleteSubObjects, long serverId, bool bLocal,
            int transactionNumber)
        {
            // Same matching and shared tree as the create overload, for
            // RemodeledNotificationDeleteSubObject elements.
            var listObjectUpdateArgs = new List<ObjectUpdateArgs>();
            var associationTree = new List<AssociationId>(); // Create an assocation tree in an ordered manner from parent to child

            foreach (var remodeledNotificationDeleteSubObject in remodeledNotificationDeleteSubObjects)
                associationTree.Add((AssociationId)remodeledNotificationDeleteSubObject.AID_Int);
            // Add all parent down to direct parent

            // Add update for association we are watching
            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                        originalOt, _session, associationTree,
                        bLocal, identity, transactionNumber));
                }
            }

            foreach (var remodeledNotificationDeleteSubObject in remodeledNotificationDeleteSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationDeleteSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                            (ObjectType)remodeledNotificationDeleteSubObject.ObjectType_Int,
                            _session, associationTree,
                            bLocal, identity, transactionNumber));
                    }
                }
            }

            return listObjectUpdateArgs;
        }

        // Used internally
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects, long serverId, bool bLocal,
            int transactionNumber)
        {
            // Same matching and shared tree as the create overload, for
            // RemodeledNotificationMoveSubObject elements.
            var listObjectUpdateArgs = new List<ObjectUpdateArgs>();
            var associationTree = new List<AssociationId>(); // Create an assocation tree in an ordered manner from parent to child

            foreach (var remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
                associationTree.Add((AssociationId)remodeledNotificationMoveSubObject.AID_Int);
            // Add all parent down to direct parent

            // Add update for association we are watching
            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                        originalOt, _session, associationTree,
                        bLocal, identity, transactionNumber));
                }
            }

            foreach (var remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationMoveSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                            (ObjectType)remodeledNotificationMoveSubObject.ObjectType_Int,
                            _session, associationTree,
                            bLocal, identity, transactionNumber));
                    }
                }
            }

            return listObjectUpdateArgs;
        }

        // Used internally
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationSwapSubObject> remodeledNotificationSwapSubObjects, long serverId, bool bLocal,
            int transactionNumber)
        {
            // Same matching and shared tree as the create overload, for
            // RemodeledNotificationSwapSubObject elements.
            var listObjectUpdateArgs = new List<ObjectUpdateArgs>();
            var associationTree = new List<AssociationId>(); // Create an assocation tree in an ordered manner from parent to child

            foreach (var remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
                associationTree.Add((AssociationId)remodeledNotificationSwapSubObject.AID_Int);
            // Add all parent down to direct parent

            // Add update for association we are watching
            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                        originalOt, _session, associationTree,
                        bLocal, identity, transactionNumber));
                }
            }

            foreach (var remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationSwapSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                            (ObjectType)remodeledNotificationSwapSubObject.ObjectType_Int,
                            _session, associationTree,
                            bLocal, identity, transactionNumber));
                    }
                }
            }

            return listObjectUpdateArgs;
        }

        // Used internally
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt,
            List<RemodeledNotificationUpdatePacket> remodeledNotificationUpdatePackets, long serverId, bool bLocal,
            int transactionNumber)
        {
            // Variant for update packets. The tree is built from the remodeled packets' property
            // ids, and element types come from each packet's ObjectType_Int.
            var listObjectUpdateArgs = new List<ObjectUpdateArgs>();
            var associationTree = new List<PropertyId>(); // Create an assocation tree in an ordered manner from parent to child

            foreach (var remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
                associationTree.Add((PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int);
            // Add all parent down to direct parent

            // Add update for association we are watching
            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                        originalOt, _session, associationTree,
                        bLocal, identity, transactionNumber));
                }
            }

            foreach (var remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                // With the all-flag set, every remodeled packet yields an argument, so a packet
                // with three remodeled entries gives up to four object-update arguments.
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationUpdatePacket.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        listObjectUpdateArgs.Add(new ObjectUpdateArgs(
                            (ObjectType)remodeledNotificationUpdatePacket.ObjectType_Int,
                            _session, associationTree,
                            bLocal, identity, transactionNumber));
                    }
                }
            }

            return listObjectUpdateArgs;
        }

        // Used Internally
        private List<PropertyUpdateArgs> GetPropertyUpdateArgsIfSubscribed(PropertyId propertyId, object objValue,
            List<RemodeledNotificationUpdatePacket> remodeledNotificationUpdatePackets, long serverId, long oid,
            ObjectType ot, bool bLocal, int transactionNumber)
        {
            // Same tree scheme, keyed by property ids. For property P with remodeled packets Q and
            // R, P's argument receives the tree list while it holds [Q, R]. P is then appended,
            // and a subscribed R gets its own copy, [Q, P].
            var listPropertyUpdateArgs = new List<PropertyUpdateArgs>();
            var associationTree = new List<PropertyId>(); // Create an assocation tree in an ordered manner from parent to child

            // Add all parent down to direct parent
            foreach (var remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
                associationTree.Add((PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int);

            // Add the original association associating direct parent
            if (_setPropertyUpdateSubscriptions.Contains(propertyId))
            {
                // The argument for the notification's own property uses the notification's object
                // type, OID and new value passed in by the caller.
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    listPropertyUpdateArgs.Add(new PropertyUpdateArgs(ot, propertyId, objValue, oid, _session,
                        associationTree,
                        bLocal, identity, transactionNumber));
                }
            }

            // Add the original association associating OID to the assoc tree
            associationTree.Add(propertyId);

            // Add the association identified by each remodeled element = this identifies all the subobject creations
            foreach (var remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                // Only the property id is matched here; the packet's object type is not consulted.
                if (_setPropertyUpdateSubscriptions.Contains(
                    (PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int))
                {
                    var associationTreeCopy = new List<PropertyId>(associationTree);
                    associationTreeCopy.Remove(
                        (PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int); // remove redundant association

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        // Each remodeled packet's argument carries that packet's own object type,
                        // new value and OID instead of the notification's.
                        listPropertyUpdateArgs.Add(new PropertyUpdateArgs(
                            (ObjectType)remodeledNotificationUpdatePacket.ObjectType_Int,
                            (PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int,
                            remodeledNotificationUpdatePacket.NewValue,
                            remodeledNotificationUpdatePacket.OID_Long,
                            _session, associationTreeCopy,
                            bLocal, identity, transactionNumber));
                    }
                }
            }

            return listPropertyUpdateArgs;
        }

        // Used internally
        object IProxy.GetProxy()
        {
            // The explicit IProxy implementation returns null in every case, so this service hands
            // out no proxy object.
            return null;
        }

        /// <summary>
        /// Swap counterpart of the move helper, gated by the swap all-flag or the association
        /// update list. nKeyTo is a long here and receives the second OID.
        /// </summary>
        private List<SwapUpdateArgs> GetSwapUpdateArgsIfSubscribed(AssociationId aid,
            List<RemodeledNotificationSwapSubObject> remodeledNotificationSwapSubObjects, long serverId, long oid,
            ObjectType ot, bool bLocal,
            long nKeyTo, int transactionNumber)
        {
            // This bit is for the Swap Update
            var listSwapUpdateArgs = new List<SwapUpdateArgs>();
            var associationTree = new List<AssociationId>(); // Create an assocation tree in an ordered manner from parent to child

            // Add each parent
            foreach (var remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
                associationTree.Add((AssociationId)remodeledNotificationSwapSubObject.AID_Int);
            // Add all parent down to direct parent

            // Add update for association we are watching
            if (_bSubscribeToSwapUpdateAll || _associationUpdateSubscriptions.Contains(aid))
            {
                // A null identity drops the argument for the notification's own association;
                // remodeled elements are still checked afterwards.
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    listSwapUpdateArgs.Add(new SwapUpdateArgs(aid, oid, nKeyTo, ot, _session, associationTree, bLocal,
                        identity, transactionNumber));
                }
            }

            // Add the original association associating OID to the assoc tree
            associationTree.Add(aid);

            foreach (var remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                if (_bSubscribeToSwapUpdateAll ||
                    _associationUpdateSubscriptions.Contains(
                        (AssociationId)remodeledNotificationSwapSubObject.AID_Int))
                {
                    // Each subscribed element gets its own tree copy without its own id. Example:
                    // elements A and B, aid C; A gets [B, C].
                    var associationTreeCopy = new List<AssociationId>(associationTree);
                    associationTreeCopy.Remove(
                        (AssociationId)remodeledNotificationSwapSubObject.AID_Int); // remove redundant association

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        // Each remodeled element supplies both of its own OIDs and its own object
                        // type.
                        listSwapUpdateArgs.Add(new SwapUpdateArgs(
                            (AssociationId)remodeledNotificationSwapSubObject.AID_Int,
                            remodeledNotificationSwapSubObject.OID_Long,
                            remodeledNotificationSwapSubObject.OID2_Long,
                            (ObjectType)remodeledNotificationSwapSubObject.ObjectType_Int,
                            _session, associationTreeCopy,
                            bLocal, identity, transactionNumber));
                    }
                }
            }

            return listSwapUpdateArgs;
        }

        #endregion -- Methods --
    }
}
