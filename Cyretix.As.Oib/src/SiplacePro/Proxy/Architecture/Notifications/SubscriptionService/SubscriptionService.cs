/*
 * Keeps per-session subscription sets and turns incoming server notifications into events for
 * them. It tracks association deletes, association updates, object-type updates and property
 * updates, plus catch-all flags for moves, swaps and object updates. Each Process method takes one
 * notification and asks the matching Get…IfSubscribed helper to build args for the primary change
 * and for each subscribed remodeled entry. It appends those args to the caller's list, then raises
 * the general event and the Local or Remote variant chosen by bLocal. The Fire methods either
 * invoke handlers directly or hand a SendOrPostCallback to the session when it asks for one, and
 * they log and swallow handler exceptions. Update notifications also push per-property version
 * numbers into cached objects, and no args are created unless the session resolves an identity for
 * the notification's server id.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService
{
    /// <summary>
    /// Instances are created only from inside the assembly with a session, and that session is
    /// handed into every args object the class builds.
    /// </summary>
    public class SubscriptionService : IDisposable, IProxy
    {
        /// <summary>
        /// Association ids whose deletions are reported. GetAssociationDeleteArgsArgsIfSubscribed
        /// also accepts ids from _associationUpdateSubscriptions, so an entry here matters only for
        /// delete-only interest. SubscribeToAssociationDelete keeps this list free of duplicates.
        /// </summary>
        private readonly List<AssociationId> _associationDeleteSubscriptions = new List<AssociationId>();
        /// <summary>
        /// Association ids checked by four paths: creates (association update), deletes, moves and
        /// swaps. SubscribeToAssociationUpdate never stores duplicates, so a single Remove in
        /// UnsubscribeToAssociationUpdate clears an id.
        /// </summary>
        private readonly List<AssociationId> _associationUpdateSubscriptions = new List<AssociationId>();
        /// <summary>
        /// Object types whose changes raise object-update events. Unlike the other lists,
        /// duplicates are kept: subscribing the same type twice adds two entries, and two
        /// unsubscribes are needed before the type stops matching.
        /// </summary>
        private readonly List<ObjectType> _objectUpdateSubscriptions = new List<ObjectType>();
        /// <summary>
        /// Property ids that raise property-update events; the Contains check in
        /// SubscribeToPropertyUpdate keeps it duplicate-free.
        /// </summary>
        private readonly List<PropertyId> _setPropertyUpdateSubscriptions = new List<PropertyId>();
        /// <summary>
        /// Used for identity lookups, the object cache and callback marshalling, and passed into
        /// every args object.
        /// </summary>
        private readonly Session _session;
        /// <summary>
        /// Move and swap have no per-type list. These two flags, set only by ObjectType.All, and
        /// _associationUpdateSubscriptions are the only triggers for move and swap args.
        /// </summary>
        private bool _bSubscribeToMoveUpdateAll;
        /// <summary>
        /// When set, every object type matches on top of whatever is in _objectUpdateSubscriptions;
        /// clearing it leaves the listed types active.
        /// </summary>
        private bool _bSubscribeToObjectUpdateAll;
        private bool _bSubscribeToSwapUpdateAll;

        /// <summary>
        /// Stores the session as given. The Fire methods check it for null and then invoke handlers
        /// directly.
        /// </summary>
        internal SubscriptionService(Session session)
        {
            _session = session;
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Empties the four id lists only. The three catch-all flags and any attached event
        /// handlers stay as they are, so after Dispose moves, swaps or objects still match if those
        /// flags were set.
        /// </summary>
        public void Dispose()
        {
            _setPropertyUpdateSubscriptions?.Clear();
            _associationUpdateSubscriptions?.Clear();
            _objectUpdateSubscriptions?.Clear();
            _associationDeleteSubscriptions?.Clear();
        }

        #endregion

        /// <summary>
        /// Returns true for every id, independent of the property subscriptions held here.
        /// </summary>
        public bool IsValidPropertyUpdate(PropertyId id)
        {
            return true;
        }

        #region Functions

        /// <summary>
        /// Marked obsolete and has an empty body; the AssociationId overload is the one that
        /// records a subscription.
        /// </summary>
        [Obsolete("This method makes no sense and has no effect.")]
        public void SubscribeToAssociationDelete(ObjectServerType id)
        {
            //nop
        }

        /// <summary>
        /// Adds the id once, so repeated calls leave a single entry. Like every subscribe and
        /// unsubscribe method here, any exception is logged and then rethrown with throw;, which
        /// keeps the original stack trace.
        /// </summary>
        public void SubscribeToAssociationDelete(AssociationId associationId)
        {
            try
            {
                if (!_associationDeleteSubscriptions.Contains(associationId))
                {
                    _associationDeleteSubscriptions.Add(associationId);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToAssociationDelete got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Registers interest in creates of this association. The same list also makes deletes,
        /// moves and swaps of the id produce args. Duplicate calls keep a single entry.
        /// </summary>
        public void SubscribeToAssociationUpdate(AssociationId id)
        {
            try
            {
                if (!_associationUpdateSubscriptions.Contains(id))
                {
                    _associationUpdateSubscriptions.Add(id);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToAssociationUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Only ObjectType.All has an effect, setting the catch-all flag; any other type is ignored
        /// without error. Per-association move interest comes from SubscribeToAssociationUpdate
        /// instead.
        /// </summary>
        public void SubscribeToMoveUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                {
                    _bSubscribeToMoveUpdateAll = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToMoveUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// ObjectType.All sets the flag without touching the list. Any other type is appended
        /// without a duplicate check, so two calls with the same type leave two entries.
        /// </summary>
        public void SubscribeToObjectUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                {
                    _bSubscribeToObjectUpdateAll = true;
                }
                else
                {
                    _objectUpdateSubscriptions.Add(id);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToObjectUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Adds the id once. GetPropertyUpdateArgsIfSubscribed checks the list for every packet,
        /// against both the packet's own property and each remodeled packet's property.
        /// </summary>
        public void SubscribeToPropertyUpdate(PropertyId id)
        {
            try
            {
                if (!_setPropertyUpdateSubscriptions.Contains(id))
                {
                    _setPropertyUpdateSubscriptions.Add(id);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToPropertyUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Mirrors SubscribeToMoveUpdate: only ObjectType.All sets the swap flag, and other types
        /// are ignored.
        /// </summary>
        public void SubscribeToSwapUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                {
                    _bSubscribeToSwapUpdateAll = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:SubscribeToSwapUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Empty counterpart of the obsolete subscribe overload.
        /// </summary>
        [Obsolete("This method makes no sense and has no effect.")]
        public void UnsubscribeToAssociationDelete(ObjectServerType id)
        {
            //nop
        }

        /// <summary>
        /// Removes the id if present; an absent id is ignored. The id can still match deletes if it
        /// is also in the association update list.
        /// </summary>
        public void UnsubscribeToAssociationDelete(AssociationId associationId)
        {
            try
            {
                if (_associationDeleteSubscriptions.Contains(associationId))
                {
                    _associationDeleteSubscriptions.Remove(associationId);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToAssociationDelete got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Remove does nothing for an absent id, and one call suffices because subscribing never
        /// stores duplicates. Afterwards the id no longer matches creates, moves or swaps, and
        /// matches deletes only if a delete subscription remains.
        /// </summary>
        public void UnsubscribeToAssociationUpdate(AssociationId id)
        {
            try
            {
                _associationUpdateSubscriptions.Remove(id);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToAssociationUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Only ObjectType.All clears the move flag; other values are ignored, matching the
        /// subscribe side.
        /// </summary>
        public void UnsubscribeToMoveUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                {
                    _bSubscribeToMoveUpdateAll = false;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToMoveUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// ObjectType.All clears only the flag and leaves listed types active. Any other type loses
        /// one entry per call, so a type added twice needs two calls.
        /// </summary>
        public void UnsubscribeToObjectUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                {
                    _bSubscribeToObjectUpdateAll = false;
                }
                else
                {
                    _objectUpdateSubscriptions.Remove(id);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToObjectUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Removes the property id; absent ids are ignored.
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
        /// Only ObjectType.All clears the swap flag; other values are ignored.
        /// </summary>
        public void UnsubscribeToSwapUpdate(ObjectType id)
        {
            try
            {
                if (id == ObjectType.All)
                {
                    _bSubscribeToSwapUpdateAll = false;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToSwapUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }

        /// <summary>
        /// Raises the given move event; every Fire method follows this pattern. A null delegate
        /// does nothing. When the session reports NeedSendOrPostCallback, the invocation is wrapped
        /// in a SendOrPostCallback and passed to SendCallback; otherwise handlers run on the
        /// caller's thread. An exception escaping the invocation is logged, not rethrown, so the
        /// caller's second Fire call and later notifications still run. Handlers after the throwing
        /// one in the same delegate do not run for that call.
        /// </summary>
        internal void FireSubscribedMoveUpdate(MoveUpdateArgs args, SubscribedMoveUpdateEvent eventToFire)
        {
            try
            {
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        // The closure captures eventToFire and args as they are now. Delegates are
                        // immutable, so handlers added or removed after this point do not change
                        // which ones the callback invokes.
                        var d = new System.Threading.SendOrPostCallback(delegate (object state)
                        {
                            eventToFire.Invoke(this, args);
                        });
                        _session?.SendCallback(d);
                    }
                    else
                    {
                        eventToFire.Invoke(this, args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Same dispatch as FireSubscribedMoveUpdate. Object-update args take no list parameter
        /// because each Process method appends them to its list before calling.
        /// </summary>
        internal void FireSubscribedObjectUpdate(ObjectUpdateArgs args, SubscribedObjectUpdateEvent eventToFire)
        {
            try
            {
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var d = new System.Threading.SendOrPostCallback(delegate (object state)
                        {
                            eventToFire.Invoke(this, args);
                        });
                        _session?.SendCallback(d);
                    }
                    else
                    {
                        eventToFire.Invoke(this, args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Appends updateArgs to listOfArgs only when the list is non-null, then dispatches.
        /// ProcessUpdateSubscriptionsPackets passes null because it has already appended the args
        /// itself.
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
                        var d = new System.Threading.SendOrPostCallback(delegate (object state)
                        {
                            eventToFire.Invoke(this, updateArgs);
                        });
                        _session?.SendCallback(d);
                    }
                    else
                    {
                        eventToFire.Invoke(this, updateArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        internal void FireSubscribedSwapUpdate(SwapUpdateArgs args, SubscribedSwapUpdateEvent eventToFire)
        {
            try
            {
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var d = new System.Threading.SendOrPostCallback(delegate (object state)
                        {
                            eventToFire.Invoke(this, args);
                        });
                        _session?.SendCallback(d);
                    }
                    else
                    {
                        eventToFire.Invoke(this, args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Picks TransactionCompletedLocal or TransactionCompletedRemote by bLocal and hands the
        /// args list to the handlers unchanged. There is no general transaction event, so a
        /// listener that wants both sides attaches to both. Exceptions are logged with a fixed
        /// message and swallowed.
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
                            var d = new System.Threading.SendOrPostCallback(delegate (object state)
                            {
                                TransactionCompletedLocal.Invoke(this, args);
                            });
                            _session?.SendCallback(d);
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
                            var d = new System.Threading.SendOrPostCallback(delegate (object state)
                            {
                                TransactionCompletedRemote.Invoke(this, args);
                            });
                            _session?.SendCallback(d);
                        }
                        else
                        {
                            TransactionCompletedRemote.Invoke(this, args);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("TransactionCompleted callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same Local or Remote selection as FireTransactionCommit, but handlers receive only the
        /// sender and no args.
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
                            var d = new System.Threading.SendOrPostCallback(delegate (object state)
                            {
                                TransactionStartedLocal.Invoke(this);
                            });
                            _session?.SendCallback(d);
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
                            var d = new System.Threading.SendOrPostCallback(delegate (object state)
                            {
                                TransactionStartedRemote.Invoke(this);
                            });
                            _session?.SendCallback(d);
                        }
                        else
                        {
                            TransactionStartedRemote.Invoke(this);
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
        /// Builds association-update args for the created sub-object and its remodeled entries,
        /// then object-update args for its type. Association args are appended before object args,
        /// so the collecting list keeps that order for each notification.
        /// </summary>
        internal void ProcessCreateSubObjectSubscriptions(NotificationCreateSubObject notificationCreate, bool bLocal, List<UpdateEventArgs> listOfArgs, int transactionNumber)
        {
            foreach (var updateArgs in GetAssociationUpdateArgsIfSubscribed(notificationCreate.AID_Int, notificationCreate.RemodeledNotificationCreateSubObjects, notificationCreate.ServerId_Long, notificationCreate.OID_Long, notificationCreate.ObjectType_Int, bLocal, transactionNumber))
            {
                Logger.DoLog("ProcessCreateSubObjectSubscriptions() firing AssociationUpdate events for {0}", updateArgs);
                listOfArgs.Add(updateArgs);

                // The args are already in the collecting list, so both events receive null. The
                // Fire method adds to the list only when it is non-null, so passing null keeps
                // either fire from adding the args again.
                FireSubscribedAssociationUpdate(updateArgs, SubscribedAssociationUpdate, null);
                FireSubscribedAssociationUpdate(updateArgs, bLocal ? SubscribedAssociationUpdateLocal : SubscribedAssociationUpdateRemote, null);
            }
            {
                // ObjectType_Int is cast directly to the enum. A number with no named member only
                // matches if it is in the list or the All flag is set.
                var originalObjectType = (ObjectType)notificationCreate.ObjectType_Int;
                // The overload is chosen by the element type of the remodeled list passed in.
                foreach (var updateArgs in GetObjectUpdateArgsIfSubscribed(originalObjectType, notificationCreate.RemodeledNotificationCreateSubObjects, notificationCreate.ServerId_Long, bLocal, transactionNumber))
                {
                    listOfArgs.Add(updateArgs);

                    Logger.DoLog("ProcessCreateSubObjectSubscriptions() firing ObjectUpdate events for {0}", updateArgs);
                    FireSubscribedObjectUpdate(updateArgs, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(updateArgs, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Handles a sub-object delete: association-delete args come first, then object-update args
        /// for objectType. deletedObject is handed into each AssociationDeleteArgs as given.
        /// </summary>
        internal void ProcessDeleteSubscriptions(long nServerObjId, long nSubObjectId, AssociationId aid, ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs, List<RemodeledNotificationDeleteSubObject> remodeledExtensions, int transactionNumber, IObject deletedObject)
        {
            foreach (var updateArgs in GetAssociationDeleteArgsArgsIfSubscribed(aid, remodeledExtensions, nServerObjId, nSubObjectId, objectType, bLocal, transactionNumber, deletedObject))
            {
                listOfArgs.Add(updateArgs);
                Logger.DoLog("ProcessDeleteSubscriptions() firing AssociationDelete events for {0}", updateArgs);
                // null list, because the args were appended just above.
                FireSubscribedAssociationDelete(updateArgs, SubscribedAssociationDelete, null);
                FireSubscribedAssociationDelete(updateArgs, bLocal ? SubscribedAssociationDeleteLocal : SubscribedAssociationDeleteRemote, null);
            }
            // Uses the delete-entry overload, because remodeledExtensions holds
            // RemodeledNotificationDeleteSubObject items.
            foreach (var updateArgs in GetObjectUpdateArgsIfSubscribed(objectType, remodeledExtensions, nServerObjId, bLocal, transactionNumber))
            {
                listOfArgs.Add(updateArgs);

                Logger.DoLog("ProcessDeleteSubscriptions() firing ObjectUpdate events for {0}", updateArgs);
                FireSubscribedObjectUpdate(updateArgs, SubscribedObjectUpdate);
                FireSubscribedObjectUpdate(updateArgs, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
            }
        }

        /// <summary>
        /// Nothing is produced, not even object updates, unless the session resolves an identity
        /// for the move's server id. The Get helpers repeat that lookup for every args they build.
        /// </summary>
        internal void ProcessMoveSubscriptions(NotificationMoveSubObject move, AssociationId nAid, ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs, List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects, int transactionNumber)
        {
            if (_session.GetIdentityNoRetry(move.ServerId_Long, true) != null)
            {
                // move.KeyTo becomes the nKeyTo of the primary args; remodeled entries use their
                // own KeyTo.
                foreach (var updateArgs in GetMoveUpdateArgsIfSubscribed(nAid, remodeledNotificationMoveSubObjects, move.ServerId_Long, move.OID_Long, objectType, bLocal, move.KeyTo, transactionNumber))
                {
                    Logger.DoLog("ProcessMoveSubscriptions() firing MoveUpdate events for {0}", updateArgs);
                    listOfArgs.Add(updateArgs);
                    FireSubscribedMoveUpdate(updateArgs, SubscribedMoveUpdate);
                    FireSubscribedMoveUpdate(updateArgs, bLocal ? SubscribedMoveUpdateLocal : SubscribedMoveUpdateRemote);
                }
                foreach (var updateArgs in GetObjectUpdateArgsIfSubscribed(objectType, remodeledNotificationMoveSubObjects, move.ServerId_Long, bLocal, transactionNumber))
                {
                    listOfArgs.Add(updateArgs);
                    Logger.DoLog("ProcessMoveSubscriptions() firing ObjectUpdate events for {0}", updateArgs);
                    FireSubscribedObjectUpdate(updateArgs, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(updateArgs, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Same identity gate as moves. swap.OID2_Long is passed in the nKeyTo slot, and remodeled
        /// entries supply their OID2_Long there too.
        /// </summary>
        internal void ProcessSwapSubscriptions(NotificationSwapSubObject swap, AssociationId nAid, ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs, List<RemodeledNotificationSwapSubObject> remodeledExtensions, int transactionNumber)
        {
            if (_session.GetIdentityNoRetry(swap.ServerId_Long, true) != null)
            {
                foreach (var updateArgs in GetSwapUpdateArgsIfSubscribed(nAid, remodeledExtensions, swap.ServerId_Long, swap.OID_Long, objectType, bLocal, swap.OID2_Long, transactionNumber))
                {
                    listOfArgs.Add(updateArgs);
                    Logger.DoLog("ProcessSwapSubscriptions() firing SwapUpdate events for {0}", updateArgs);
                    FireSubscribedSwapUpdate(updateArgs, SubscribedSwapUpdate);
                    FireSubscribedSwapUpdate(updateArgs, bLocal ? SubscribedSwapUpdateLocal : SubscribedSwapUpdateRemote);
                }
                foreach (var updateArgs in GetObjectUpdateArgsIfSubscribed(objectType, remodeledExtensions, swap.ServerId_Long, bLocal, transactionNumber))
                {
                    listOfArgs.Add(updateArgs);
                    Logger.DoLog("ProcessSwapSubscriptions() firing ObjectUpdate events for {0}", updateArgs);
                    FireSubscribedObjectUpdate(updateArgs, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(updateArgs, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Seeds a per-notification cache with the updated server object under its own id, then
        /// processes every packet with version handling on. If the cache returns null, the packets
        /// still raise property and object events, but versions are skipped because the packet loop
        /// checks namedObjectBase for null.
        /// </summary>
        internal void ProcessUpdateSubscriptions(NotificationUpdate notificationUpdate, bool bLocal, List<UpdateEventArgs> listOfArgs, int transactionNumber)
        {
            var dictObjectCache = new Dictionary<long, ObjectBase>();
            var serverObjectId = notificationUpdate.ServerId_Long;
            var serverObjectUpdated = _session.ObjectCache.GetServerObject(serverObjectId);
            if (serverObjectUpdated != null)
            {
                dictObjectCache.Add(serverObjectId, serverObjectUpdated);
            }
            ProcessUpdateSubscriptionsPackets(notificationUpdate, bLocal, listOfArgs, transactionNumber, true, dictObjectCache, serverObjectUpdated);
        }

        /// <summary>
        /// Handles each packet in order: first its version (when requested and a server object is
        /// known), then property-update args, then object-update args for the notification's type.
        /// Object-update args are built per packet. With the All flag set, a notification with 3
        /// packets and no remodeled entries yields 3 ObjectUpdateArgs for the same type.
        /// </summary>
        internal void ProcessUpdateSubscriptionsPackets(NotificationUpdate notificationUpdate, bool bLocal, List<UpdateEventArgs> listOfArgs, int transactionNumber, bool bProcessVersionNumbers = false, Dictionary<long, ObjectBase> dictObjectCache = null /*only passed if bProcessVersionNumbers == true*/, NamedObjectBase namedObjectBase = null /*only passed if bProcessVersionNumbers == true*/)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                // The version is applied before args are built, so a handler invoked for this
                // packet runs after its version update.
                if (bProcessVersionNumbers && namedObjectBase != null)
                {
                    ProcessVersionNumberUpdates(dictObjectCache, namedObjectBase, packet);
                }
                var nPropId = (PropertyId)packet.PropertyId_Int;
                var originalObjectType = (ObjectType)notificationUpdate.ObjectType_Int;
                foreach (var updateArgs in GetPropertyUpdateArgsIfSubscribed(nPropId, packet.NewValue, packet.RemodeledNotificationUpdatePackets, notificationUpdate.ServerId_Long, notificationUpdate.OID_Long, originalObjectType, bLocal, transactionNumber))
                {
                    listOfArgs.Add(updateArgs);
                    Logger.DoLog("ProcessUpdateSubscriptions() firing events for {0}", updateArgs);
                    // Both fires get null for the list because the args were appended just above.
                    FireSubscribedPropertyUpdate(updateArgs, SubscribedPropertyUpdate, null);
                    FireSubscribedPropertyUpdate(updateArgs, bLocal ? SubscribedPropertyUpdateLocal : SubscribedPropertyUpdateRemote, null);
                }
                foreach (var updateArgs in GetObjectUpdateArgsIfSubscribed(originalObjectType, packet.RemodeledNotificationUpdatePackets, notificationUpdate.ServerId_Long, bLocal, transactionNumber))
                {
                    listOfArgs.Add(updateArgs);

                    Logger.DoLog("ProcessUpdateSubscriptions() firing ObjectUpdate events for {0}", updateArgs);
                    FireSubscribedObjectUpdate(updateArgs, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(updateArgs, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        /// Applies only the version numbers of each packet and raises no events. If the object
        /// cache has no server object for the id, nothing is applied.
        /// </summary>
        internal void ProcessVersionNumberUpdates(NotificationUpdate notificationUpdate, bool bLocal, List<UpdateEventArgs> listOfArgs)
        {
            var dictObjectCache = new Dictionary<long, ObjectBase>();
            var serverObjectId = notificationUpdate.ServerId_Long;
            var serverObjectUpdated = _session.ObjectCache.GetServerObject(serverObjectId);
            if (serverObjectUpdated != null)
            {
                dictObjectCache.Add(serverObjectId, serverObjectUpdated);
                foreach (var packet in notificationUpdate.Packets)
                {
                    ProcessVersionNumberUpdates(dictObjectCache, serverObjectUpdated, packet);
                }
            }
        }

        #endregion Functions

        #region Implementation of IProxy

        /// <summary>
        /// Returns null; this type exposes no underlying object through IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return null;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Resolves the packet's OID to an object and applies the packet's version to its property.
        /// Lookups try the shared dictionary first, then InternalFindSubObject on the server
        /// object. Found ObjectBase results are cached, but misses are not. E.g. packets for OID 5,
        /// OID 5 and the server id: the first 5 searches and caches, the second 5 hits the cache,
        /// and the server id hits the seeded entry.
        /// </summary>
        internal void ProcessVersionNumberUpdates(Dictionary<long, ObjectBase> dictObjectCache, NamedObjectBase serverObjectUpdated, NotificationUpdatePacket packet)
        {
            var oid = packet.OID_Long;
            ObjectBase objectBase = null;
            if (dictObjectCache.ContainsKey(oid))
            {
                objectBase = dictObjectCache[oid];
            }
            else
            {
                // A found object that is not an ObjectBase is treated like a miss: no version
                // update and no cache entry.
                var objectTo = serverObjectUpdated.InternalFindSubObject(oid);
                if (objectTo != null)
                {
                    objectBase = objectTo as ObjectBase;
                    if (objectBase != null)
                    {
                        dictObjectCache.Add(oid, objectBase);
                    }
                }
            }
            // Nothing is updated when no ObjectBase was found for the OID.
            objectBase?.UpdateVersion((PropertyId)packet.PropertyId_Int, packet.Version);
        }

        /// <summary>
        /// Association-delete counterpart of the Fire pattern; it appends to listOfArgs only when
        /// the list is non-null.
        /// </summary>
        private void FireSubscribedAssociationDelete(AssociationDeleteArgs deleteArgs, SubscribedAssociationDeleteEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                listOfArgs?.Add(deleteArgs);

                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var args = deleteArgs;
                        var d = new System.Threading.SendOrPostCallback(delegate (object state)
                        {
                            eventToFire.Invoke(this, args);
                        });
                        _session?.SendCallback(d);
                    }
                    else
                    {
                        eventToFire.Invoke(this, deleteArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Dispatch for association-update args, with the same null-list handling as the delete
        /// variant.
        /// </summary>
        private void FireSubscribedAssociationUpdate(AssociationUpdateArgs updateArgs, SubscribedAssociationUpdateEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                listOfArgs?.Add(updateArgs);

                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        var d = new System.Threading.SendOrPostCallback(delegate (object state)
                        {
                            eventToFire.Invoke(this, updateArgs);
                        });
                        _session?.SendCallback(d);
                    }
                    else
                    {
                        eventToFire.Invoke(this, updateArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        /// Builds delete args for the primary association and for each remodeled entry; either a
        /// delete or an update subscription on the id qualifies. The primary's extra ids are the
        /// remodeled AIDs. Each remodeled entry's extras are all AIDs plus the primary, minus its
        /// own. E.g. aid A, remodeled [B, C], subscriptions {A, C}: A gets [B, C], B is skipped,
        /// and C gets [B, C, A] minus C, i.e. [B, A].
        /// </summary>
        private List<AssociationDeleteArgs> GetAssociationDeleteArgsArgsIfSubscribed(AssociationId aid, List<RemodeledNotificationDeleteSubObject> remodeledNotificationCreateSubObjects, long serverId, long oid, ObjectType ot, bool bLocal, int transactionNumber, IObject deletedObject)
        {
            var list = new List<AssociationDeleteArgs>();

            var dictAdditionalEvents = new List<AssociationId>();
            foreach (var remodeledNotificationDeleteSubObject in remodeledNotificationCreateSubObjects)
            {
                dictAdditionalEvents.Add((AssociationId)remodeledNotificationDeleteSubObject.AID_Int);
            }

            if (_associationDeleteSubscriptions.Contains(aid) ||
                _associationUpdateSubscriptions.Contains(aid))
            {
                // The identity is looked up once per qualifying args, always with the same
                // serverId; a null result drops that args with no log.
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new AssociationDeleteArgs(aid, oid, ot, _session,
                        dictAdditionalEvents, bLocal, identity, transactionNumber, deletedObject));
                }
            }

            // Appended after the primary args are constructed. Each remodeled entry then works
            // from a copy that includes it.
            dictAdditionalEvents.Add(aid);

            foreach (var remodeledNotificationDeleteSubObject in remodeledNotificationCreateSubObjects)
            {
                if (_associationDeleteSubscriptions.Contains((AssociationId)remodeledNotificationDeleteSubObject.AID_Int) ||
                    _associationUpdateSubscriptions.Contains((AssociationId)remodeledNotificationDeleteSubObject.AID_Int))
                {
                    var listTempEvents = new List<AssociationId>(dictAdditionalEvents);
                    // Remove drops only the first match. E.g. aid A with remodeled [A] gives [A,
                    // A], and one A remains after the removal.
                    listTempEvents.Remove((AssociationId)remodeledNotificationDeleteSubObject.AID_Int);

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        list.Add(new AssociationDeleteArgs((AssociationId)remodeledNotificationDeleteSubObject.AID_Int
                            , remodeledNotificationDeleteSubObject.OID_Long, (ObjectType)remodeledNotificationDeleteSubObject.ObjectType_Int, _session
                            , listTempEvents, bLocal, identity, transactionNumber, deletedObject));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Create counterpart, where only _associationUpdateSubscriptions counts. The primary aid
        /// is added to the extras only if no remodeled entry already has it. E.g. A/10/3 with
        /// remodeled [A/10/3, B/11/4] and subscriptions {A, B}: A gets extras [A, B], the first
        /// entry is skipped, and B gets [A, B] minus B, i.e. [A], because A was not appended again.
        /// </summary>
        private List<AssociationUpdateArgs> GetAssociationUpdateArgsIfSubscribed(int originalAid, List<RemodeledNotificationCreateSubObject> remodeledNotificationCreateSubObjects, long serverId, long oid, int ot, bool bLocal, int transactionNumber)
        {
            var list = new List<AssociationUpdateArgs>();

            var aid = (AssociationId)originalAid;

            var dictAdditionalEvents = new List<AssociationId>();
            foreach (var remodeledNotificationDeleteSubObject in remodeledNotificationCreateSubObjects)
            {
                dictAdditionalEvents.Add((AssociationId)remodeledNotificationDeleteSubObject.AID_Int);
            }

            if (_associationUpdateSubscriptions.Contains(aid))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new AssociationUpdateArgs(aid, oid, (ObjectType)ot, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                }
            }

            if (!dictAdditionalEvents.Contains(aid))
            {
                dictAdditionalEvents.Add(aid);
            }

            foreach (var remodeledNotificationDeleteSubObject in remodeledNotificationCreateSubObjects)
            {
                if (_associationUpdateSubscriptions.Contains((AssociationId)remodeledNotificationDeleteSubObject.AID_Int))
                {
                    // Skips an entry that describes the created object itself (same AID, OID and
                    // type), so the primary is not reported twice.
                    if (originalAid != remodeledNotificationDeleteSubObject.AID_Int ||
                        oid != remodeledNotificationDeleteSubObject.OID_Long ||
                        ot != remodeledNotificationDeleteSubObject.ObjectType_Int)
                    {
                        var listTempEvents = new List<AssociationId>(dictAdditionalEvents);
                        listTempEvents.Remove((AssociationId)remodeledNotificationDeleteSubObject.AID_Int);

                        var identity = _session.GetIdentityNoRetry(serverId, true);
                        if (identity != null)
                        {
                            var args = new AssociationUpdateArgs((AssociationId)remodeledNotificationDeleteSubObject.AID_Int, remodeledNotificationDeleteSubObject.OID_Long, (ObjectType)remodeledNotificationDeleteSubObject.ObjectType_Int, _session, listTempEvents, bLocal, identity, transactionNumber);
                            // Skips args that the list already reports as contained, judged by the
                            // args type's own equality.
                            if (!list.Contains(args))
                            {
                                list.Add(args);
                            }
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Builds move args for the primary and for remodeled entries; the catch-all move flag or
        /// an association update subscription qualifies each one. Extras follow the delete pattern:
        /// the primary gets the remodeled AIDs, and each entry gets all AIDs plus the primary,
        /// minus its own.
        /// </summary>
        private List<MoveUpdateArgs> GetMoveUpdateArgsIfSubscribed(AssociationId aid, List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects, long serverId, long oid, ObjectType ot, bool bLocal, int nKeyTo, int transactionNumber)
        {
            var list = new List<MoveUpdateArgs>();

            var dictAdditionalEvents = new List<AssociationId>();
            foreach (var remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                dictAdditionalEvents.Add((AssociationId)remodeledNotificationMoveSubObject.AID_Int);
            }

            // With the flag set, every move produces primary args regardless of aid.
            if (_bSubscribeToMoveUpdateAll || _associationUpdateSubscriptions.Contains(aid))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new MoveUpdateArgs(aid, oid, nKeyTo, ot, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                }
            }

            dictAdditionalEvents.Add(aid);

            foreach (var remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                if (_bSubscribeToMoveUpdateAll || _associationUpdateSubscriptions.Contains((AssociationId)remodeledNotificationMoveSubObject.AID_Int))
                {
                    var listTempEvents = new List<AssociationId>(dictAdditionalEvents);
                    listTempEvents.Remove((AssociationId)remodeledNotificationMoveSubObject.AID_Int);

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        list.Add(new MoveUpdateArgs((AssociationId)remodeledNotificationMoveSubObject.AID_Int, remodeledNotificationMoveSubObject.OID_Long, remodeledNotificationMoveSubObject.KeyTo, (ObjectType)remodeledNotificationMoveSubObject.ObjectType_Int, _session, listTempEvents, bLocal, identity, transactionNumber));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Object-update args for create entries. Every args shares one extras list made of all
        /// remodeled AIDs; neither the primary's id nor an entry's own id is removed. Each
        /// remodeled entry whose type matches yields its own args, so original type T with
        /// remodeled [T, U] and subscription {T} yields two args for T.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt, List<RemodeledNotificationCreateSubObject> remodeledNotificationCreateSubObjects, long serverId, bool bLocal, int transactionNumber)
        {
            var list = new List<ObjectUpdateArgs>();

            var dictAdditionalEvents = new List<AssociationId>();
            foreach (var updatePacket in remodeledNotificationCreateSubObjects)
            {
                dictAdditionalEvents.Add((AssociationId)updatePacket.AID_Int);
            }

            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new ObjectUpdateArgs(originalOt, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                }
            }

            foreach (var remodeledNotificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        list.Add(new ObjectUpdateArgs((ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Same logic as the create-entry overload, applied to delete entries.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt, List<RemodeledNotificationDeleteSubObject> remodeledNotificationDeleteSubObjects, long serverId, bool bLocal, int transactionNumber)
        {
            var list = new List<ObjectUpdateArgs>();

            var dictAdditionalEvents = new List<AssociationId>();
            foreach (var updatePacket in remodeledNotificationDeleteSubObjects)
            {
                dictAdditionalEvents.Add((AssociationId)updatePacket.AID_Int);
            }

            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new ObjectUpdateArgs(originalOt, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                }
            }

            foreach (var remodeledNotificationCreateSubObject in remodeledNotificationDeleteSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        list.Add(new ObjectUpdateArgs((ObjectType)remodeledNotificationCreateSubObject.ObjectType_Int, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Same logic, applied to move entries.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt, List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects, long serverId, bool bLocal, int transactionNumber)
        {
            var list = new List<ObjectUpdateArgs>();

            var dictAdditionalEvents = new List<AssociationId>();
            foreach (var remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                dictAdditionalEvents.Add((AssociationId)remodeledNotificationMoveSubObject.AID_Int);
            }

            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new ObjectUpdateArgs(originalOt, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                }
            }

            foreach (var remodeledNotificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationMoveSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        list.Add(new ObjectUpdateArgs((ObjectType)remodeledNotificationMoveSubObject.ObjectType_Int, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Same logic, applied to swap entries.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt, List<RemodeledNotificationSwapSubObject> remodeledNotificationSwapSubObjects, long serverId, bool bLocal, int transactionNumber)
        {
            var list = new List<ObjectUpdateArgs>();

            var dictAdditionalEvents = new List<AssociationId>();
            foreach (var remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                dictAdditionalEvents.Add((AssociationId)remodeledNotificationSwapSubObject.AID_Int);
            }

            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new ObjectUpdateArgs(originalOt, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                }
            }

            foreach (var remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains((ObjectType)remodeledNotificationSwapSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        list.Add(new ObjectUpdateArgs((ObjectType)remodeledNotificationSwapSubObject.ObjectType_Int, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Update-packet variant. The extras hold the remodeled packets' property ids instead of
        /// AIDs, and each remodeled args takes its type from its packet.
        /// </summary>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt, List<RemodeledNotificationUpdatePacket> remodeledNotificationUpdatePackets, long serverId, bool bLocal, int transactionNumber)
        {
            var list = new List<ObjectUpdateArgs>();

            var dictAdditionalEvents = new List<PropertyId>();
            foreach (var updatePacket in remodeledNotificationUpdatePackets)
            {
                dictAdditionalEvents.Add((PropertyId)updatePacket.PropertyId_Int);
            }

            if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new ObjectUpdateArgs(originalOt, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                }
            }

            foreach (var updatePacket in remodeledNotificationUpdatePackets)
            {
                if (_bSubscribeToObjectUpdateAll || _objectUpdateSubscriptions.Contains((ObjectType)updatePacket.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        list.Add(new ObjectUpdateArgs((ObjectType)updatePacket.ObjectType_Int, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Builds property args for the packet's property and for each subscribed remodeled packet,
        /// which carries its own type, property, value and OID. E.g. property P, remodeled [Q, R],
        /// subscriptions {P, R}: P gets extras [Q, R], and R gets [Q, R, P] minus R, i.e. [Q, P].
        /// </summary>
        private List<PropertyUpdateArgs> GetPropertyUpdateArgsIfSubscribed(PropertyId propertyId, object objValue, List<RemodeledNotificationUpdatePacket> remodeledNotificationUpdatePackets, long serverId, long oid, ObjectType ot, bool bLocal, int transactionNumber)
        {
            var list = new List<PropertyUpdateArgs>();

            var dictAdditionalEvents = new List<PropertyId>();
            foreach (var remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                dictAdditionalEvents.Add((PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int);
            }

            // Only the property id decides the match; the object type plays no part here.
            if (_setPropertyUpdateSubscriptions.Contains(propertyId))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new PropertyUpdateArgs(ot, propertyId, objValue, oid, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                }
            }

            dictAdditionalEvents.Add(propertyId);

            foreach (var remodeledNotificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                if (_setPropertyUpdateSubscriptions.Contains((PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int))
                {
                    var listTempEvents = new List<PropertyId>(dictAdditionalEvents);
                    listTempEvents.Remove((PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int);

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        list.Add(new PropertyUpdateArgs((ObjectType)remodeledNotificationUpdatePacket.ObjectType_Int, (PropertyId)remodeledNotificationUpdatePacket.PropertyId_Int, remodeledNotificationUpdatePacket.NewValue, remodeledNotificationUpdatePacket.OID_Long, _session, listTempEvents, bLocal, identity, transactionNumber));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Swap counterpart of the move helper. nKeyTo carries the second OID for the primary, and
        /// each remodeled entry supplies its OID2_Long in that position.
        /// </summary>
        private List<SwapUpdateArgs> GetSwapUpdateArgsIfSubscribed(AssociationId aid, List<RemodeledNotificationSwapSubObject> remodeledNotificationSwapSubObjects, long serverId, long oid, ObjectType ot, bool bLocal, long nKeyTo, int transactionNumber)
        {
            var list = new List<SwapUpdateArgs>();

            var dictAdditionalEvents = new List<AssociationId>();
            foreach (var remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                dictAdditionalEvents.Add((AssociationId)remodeledNotificationSwapSubObject.AID_Int);
            }

            if (_bSubscribeToSwapUpdateAll || _associationUpdateSubscriptions.Contains(aid))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    list.Add(new SwapUpdateArgs(aid, oid, nKeyTo, ot, _session, dictAdditionalEvents, bLocal, identity, transactionNumber));
                }
            }

            dictAdditionalEvents.Add(aid);

            foreach (var remodeledNotificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                if (_bSubscribeToSwapUpdateAll || _associationUpdateSubscriptions.Contains((AssociationId)remodeledNotificationSwapSubObject.AID_Int))
                {
                    var listTempEvents = new List<AssociationId>(dictAdditionalEvents);
                    listTempEvents.Remove((AssociationId)remodeledNotificationSwapSubObject.AID_Int);

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        list.Add(new SwapUpdateArgs((AssociationId)remodeledNotificationSwapSubObject.AID_Int, remodeledNotificationSwapSubObject.OID_Long, remodeledNotificationSwapSubObject.OID2_Long, (ObjectType)remodeledNotificationSwapSubObject.ObjectType_Int, _session, listTempEvents, bLocal, identity, transactionNumber));
                    }
                }
            }

            return list;
        }

        #endregion Internal methods

        #region Events

        /// <summary>
        /// General events fire for every matching change. The Local and Remote variants fire in
        /// addition, chosen by bLocal in each Process method.
        /// </summary>
        public event SubscribedAssociationDeleteEvent SubscribedAssociationDelete;

        public event SubscribedAssociationUpdateEvent SubscribedAssociationUpdate;

        public event SubscribedObjectUpdateEvent SubscribedObjectUpdate;

        public event SubscribedPropertyUpdateEvent SubscribedPropertyUpdate;

        public event SubscribedSwapUpdateEvent SubscribedSwapUpdate;

        public event SubscribedMoveUpdateEvent SubscribedMoveUpdate;

        public event SubscribedAssociationDeleteEvent SubscribedAssociationDeleteRemote;

        public event SubscribedAssociationUpdateEvent SubscribedAssociationUpdateRemote;

        public event SubscribedPropertyUpdateEvent SubscribedPropertyUpdateRemote;

        public event SubscribedSwapUpdateEvent SubscribedSwapUpdateRemote;

        public event SubscribedMoveUpdateEvent SubscribedMoveUpdateRemote;

        public event SubscribedObjectUpdateEvent SubscribedObjectUpdateRemote;

        /// <summary>
        /// Transaction events exist only as Local and Remote pairs, raised by FireTransactionStart
        /// and FireTransactionCommit.
        /// </summary>
        public event TransactionCompleteEvent TransactionCompletedRemote;

        public event TransactionStartedEvent TransactionStartedRemote;

        public event SubscribedAssociationDeleteEvent SubscribedAssociationDeleteLocal;

        public event SubscribedAssociationUpdateEvent SubscribedAssociationUpdateLocal;

        public event SubscribedPropertyUpdateEvent SubscribedPropertyUpdateLocal;

        public event SubscribedSwapUpdateEvent SubscribedSwapUpdateLocal;

        public event SubscribedMoveUpdateEvent SubscribedMoveUpdateLocal;

        public event SubscribedObjectUpdateEvent SubscribedObjectUpdateLocal;

        public event TransactionCompleteEvent TransactionCompletedLocal;

        public event TransactionStartedEvent TransactionStartedLocal;
        #endregion Events
    }
}
